using System;
using App.Resources;
using Xunit;

namespace App.Tests
{
    /// <summary>Subscribes the program's blank string table once, exactly as Program.Main does.</summary>
    internal static class BlankStringTable
    {
        static BlankStringTable() { AppDomain.CurrentDomain.ResourceResolve += Program.ServeBlankStringTable; }

        internal static void Hook() { }
    }

    public class StringTableTests
    {
        [Fact]
        public void HiddenStringsReadEmptyThroughTheProgramsBlankTable()
        {
            BlankStringTable.Hook();
            foreach (int offset in new[] { 0, 9484, 69520, 190740, Program.HighestStringOffset })
            {
                Assert.Equal(string.Empty, StringTable.ReadString(offset));
            }
        }
    }
}
