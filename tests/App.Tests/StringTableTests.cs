using System;
using App.Resources;
using Xunit;

namespace App.Tests
{
    public class StringTableTests
    {
        [Fact]
        public void HiddenStringsReadEmptyThroughTheProgramsBlankTable()
        {
            // Subscribed exactly as Program.Main does, before the table is first read.
            AppDomain.CurrentDomain.ResourceResolve += Program.ServeBlankStringTable;
            foreach (int offset in new[] { 0, 9484, 69520, 190740, Program.HighestStringOffset })
            {
                Assert.Equal(string.Empty, StringTable.ReadString(offset));
            }
        }
    }
}
