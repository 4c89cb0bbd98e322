using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using branolix.Common.Gui;

namespace branolix.Common
{
    /// <summary>
    /// General helpers of the common library: paths, files, web access, encryption and a few
    /// control helpers. This is the only class named Helper, so files that import both
    /// branolix.Common and branolix.Common.Gui reach it by its bare name.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The user interface language: with the country, the culture name ("it-IT"), else the
        /// two-letter language code ("it").
        /// </summary>
        public static string GetLanguage(bool withCountry)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            return withCountry ? culture.Name : culture.TwoLetterISOLanguageName;
        }

        /// <summary>
        /// Turns all slashes forward (for URLs) or into this system's directory separator.
        /// </summary>
        public static string CorrectSlashes(string path, bool forward)
        {
            if (forward)
                return path.Replace('\\', '/');
            return path.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The path of a file relative to a directory, such as "../images/a.png". A path on
        /// another root, or one that is not rooted, is returned as it is.
        /// </summary>
        public static string EvaluateRelativePath(string mainDirPath, string absoluteFilePath)
        {
            if (!Path.IsPathRooted(absoluteFilePath))
                return absoluteFilePath;
            char[] separators = new char[] { '/', '\\' };
            string[] dir = mainDirPath.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            string[] file = absoluteFilePath.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            StringComparison comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            int common = 0;
            while (common < dir.Length && common < file.Length && string.Equals(dir[common], file[common], comparison))
                common++;
            if (common == 0 && Path.DirectorySeparatorChar == '\\')
                return absoluteFilePath;
            List<string> parts = new List<string>();
            for (int i = common; i < dir.Length; i++)
                parts.Add("..");
            for (int i = common; i < file.Length; i++)
                parts.Add(file[i]);
            return string.Join(Path.DirectorySeparatorChar.ToString(), parts.ToArray());
        }

        /// <summary>Opens a page or file with the system's default program.</summary>
        public static bool OpenWebPage(string url)
        {
            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Copies a folder with its subfolders; existing files are kept.</summary>
        public static void CopyFolder(string sourceFolder, string destinationFolder)
        {
            CopyFolder(sourceFolder, destinationFolder, false, null);
        }

        public static void CopyFolder(string sourceFolder, string destinationFolder, bool overwrite)
        {
            CopyFolder(sourceFolder, destinationFolder, overwrite, null);
        }

        /// <summary>Copies a folder, leaving out every file and folder with the excluded name.</summary>
        public static void CopyFolder(string sourceFolder, string destinationFolder, string excludedName)
        {
            CopyFolder(sourceFolder, destinationFolder, false, excludedName);
        }

        private static void CopyFolder(string sourceFolder, string destinationFolder, bool overwrite, string excludedName)
        {
            Directory.CreateDirectory(destinationFolder);
            foreach (string file in Directory.GetFiles(sourceFolder))
            {
                string name = Path.GetFileName(file);
                string target = Path.Combine(destinationFolder, name);
                if (IsExcluded(name, excludedName) || (!overwrite && File.Exists(target)))
                    continue;
                File.Copy(file, target, true);
            }
            foreach (string folder in Directory.GetDirectories(sourceFolder))
            {
                string name = Path.GetFileName(folder);
                if (!IsExcluded(name, excludedName))
                    CopyFolder(folder, Path.Combine(destinationFolder, name), overwrite, excludedName);
            }
        }

        private static bool IsExcluded(string name, string excludedName)
        {
            return !string.IsNullOrEmpty(excludedName) && string.Equals(name, excludedName, StringComparison.OrdinalIgnoreCase);
        }

        public static int CountOccurencesOfChar(string text, char c)
        {
            int count = 0;
            foreach (char current in text)
            {
                if (current == c)
                    count++;
            }
            return count;
        }

        /// <summary>Seconds since 1970-01-01 UTC.</summary>
        public static long DateTimeToUnix(DateTime value)
        {
            return (long)(value.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// Orders by the key, largest first, so that text positions can be replaced from the end
        /// of a text without moving the ones still to come.
        /// </summary>
        public static Dictionary<int, string> SortDictionary(Dictionary<int, string> dictionary)
        {
            return dictionary.OrderByDescending(pair => pair.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>Orders by the count, largest first (for example the most frequent words).</summary>
        public static Dictionary<string, int> SortDictionary(Dictionary<string, int> dictionary)
        {
            return dictionary.OrderByDescending(pair => pair.Value).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>Encrypts with AES; the key is derived from the password and the salt text.</summary>
        public static string Encrypt(string plainText, string password, string salt)
        {
            using (Aes aes = CreateAes(password, salt))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>Reverses Encrypt; an empty text stays empty.</summary>
        public static string Decrypt(string cipherText, string password, string salt)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;
            using (Aes aes = CreateAes(password, salt))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes(string password, string salt)
        {
            byte[] saltBytes;
            using (SHA256 sha = SHA256.Create())
                saltBytes = sha.ComputeHash(Encoding.UTF8.GetBytes(salt ?? string.Empty));
            using (Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(password ?? string.Empty, saltBytes, 1000))
            {
                Aes aes = Aes.Create();
                aes.Key = derived.GetBytes(32);
                aes.IV = derived.GetBytes(16);
                return aes;
            }
        }

        /// <summary>Downloads a text file.</summary>
        public static string DownloadFileFromUrl(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        /// <summary>The MD5 hash as lower-case hex digits.</summary>
        public static string GetMD5Hash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }

        /// <summary>
        /// Requests the URL and tells whether it answered; the result can be shown to the user.
        /// </summary>
        public static bool IsUrlAccessable(string url, bool showSuccess, bool showFailure)
        {
            string error = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 10000;
                using (request.GetResponse()) { }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            if (error == null && showSuccess)
                TaskDialog.MessageBox(Application.ProductName, clsLocaleResources.strUrlAccessible, url, eTaskDialogButtons.OK, eSysIcons.Information);
            if (error != null && showFailure)
                TaskDialog.MessageBox(Application.ProductName, clsLocaleResources.strUrlNotAccessible, url + Environment.NewLine + error, eTaskDialogButtons.OK, eSysIcons.Warning);
            return error == null;
        }

        /// <summary>The drop-down width that shows the widest item in full.</summary>
        public static int CalcComboBoxDropDownWidth(ComboBox comboBox)
        {
            int width = comboBox.Width;
            foreach (object item in comboBox.Items)
                width = Math.Max(width, TextRenderer.MeasureText(comboBox.GetItemText(item), comboBox.Font).Width + SystemInformation.VerticalScrollBarWidth);
            return width;
        }

        /// <summary>Moves the selected item one place up or down.</summary>
        public static void MoveListViewItem<T>(ref T listView, bool up) where T : ListView
        {
            if (listView.SelectedItems.Count == 0)
                return;
            ListViewItem item = listView.SelectedItems[0];
            int index = item.Index + (up ? -1 : 1);
            if (index < 0 || index >= listView.Items.Count)
                return;
            listView.BeginUpdate();
            listView.Items.Remove(item);
            listView.Items.Insert(index, item);
            item.Selected = true;
            item.Focused = true;
            listView.EndUpdate();
        }

        /// <summary>Gives the ribbon the height its content asks for.</summary>
        public static void CalcDefaultRibbonHeight(Control ribbon)
        {
            ribbon.Height = ribbon.GetPreferredSize(new Size(ribbon.Width, 0)).Height;
        }
    }
}
