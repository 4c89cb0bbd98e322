using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>Draws the user's attention to a window (a second start handed its files to this one).</summary>
    internal static class FlashWindow
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>Flashes the window's caption and task bar button until it comes to the foreground; where user32 is missing (Mono), activates it instead.</summary>
        public static bool Flash(Form form)
        {
            FLASHWINFO info = new FLASHWINFO();
            info.cbSize = (uint)Marshal.SizeOf(info);
            info.hwnd = form.Handle;
            info.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            info.uCount = uint.MaxValue;
            try
            {
                return FlashWindowEx(ref info);
            }
            catch (DllNotFoundException)
            {
                form.Activate();
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                form.Activate();
                return false;
            }
        }
    }
}
