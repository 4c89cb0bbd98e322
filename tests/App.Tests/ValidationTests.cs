using App.Resources;
using ValidationService;
using Xunit;

namespace App.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void PageIsCheckedByTheValidationService()
        {
            using (var service = new ValidationServer(Ports.Free()))
            {
                var validator = new WebFormSubmitter();
                validator.ServiceUrl = service.Address;
                validator.SetUserName("<!DOCTYPE html>\n<html><head><title>t</title></head>\n<body>\n<p>one</b></p>\n</body></html>");
                validator.Submit(string.Empty, "key");
                Assert.False(validator.Succeeded);
                ParseResult error = Assert.Single(validator.Errors);
                Assert.Equal(4, error.Line);
                Assert.Equal("</b>", error.Source);
                Assert.Empty(validator.Warnings);
                Assert.Equal("key", validator.Title);
            }
        }

        [Fact]
        public void WellFormedPageIsValid()
        {
            using (var service = new ValidationServer(Ports.Free()))
            {
                var validator = new WebFormSubmitter();
                validator.ServiceUrl = service.Address;
                validator.SetUserName("<!DOCTYPE html>\n<html><head><title>t</title></head><body><p>one</p></body></html>");
                validator.Submit("client", string.Empty);
                Assert.True(validator.Succeeded);
                Assert.Empty(validator.Errors);
            }
        }
    }
}
