/*
 * Checks that EncodeBase64 returns the Base64 of the text's bytes in Encoding.Default, or in the
 * encoding passed as the second argument.
 */
using System;
using System.Text;
using Xunit;

namespace App.Tests
{
    public class WebScraperTests
    {
        [Fact]
        public void EncodeBase64EncodesTheTextBytesInTheDefaultOrGivenEncoding()
        {
            const string text = "카페 글쓰기";

            Assert.Equal(Convert.ToBase64String(Encoding.Default.GetBytes(text)), WebScraper.EncodeBase64(text));
            Assert.Equal(Convert.ToBase64String(Encoding.Unicode.GetBytes(text)), WebScraper.EncodeBase64(text, Encoding.Unicode));
        }
    }
}
