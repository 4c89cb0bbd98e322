using App.Resources;
using Xunit;

namespace App.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void NoBomEncodingWritesNoPreamble() { Assert.Empty(new NoBomUtf8Encoding().GetPreamble()); }
    }
}
