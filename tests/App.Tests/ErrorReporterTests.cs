using System;
using System.IO;
using App.Resources;
using Xunit;

namespace App.Tests
{
    public class ErrorReporterTests
    {
        [Fact]
        public void FailureIsLoggedWithTheCallersValuesAndStillThrown()
        {
            long marker = DateTime.Now.Ticks;
            // The decoder reports a failure with its arguments, then rethrows it.
            Assert.Throws<NullReferenceException>(() => ResourceDecoder.DecodeResource(marker, null));
            string log = File.ReadAllText(ErrorReporter.LogFilePath);
            string entry = log.Substring(log.LastIndexOf("System.NullReferenceException", StringComparison.Ordinal));
            Assert.Contains("System.Int64: " + marker, entry);
        }
    }
}
