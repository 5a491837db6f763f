/*
 * xUnit tests fixing the expected output of Utility's letter numbering, text-to-HTML and
 * date-string helpers.
 */
using System;
using Dradefen.MindMap.Component;
using Xunit;

namespace Tests
{
    public class UtilityTests
    {
        [Fact]
        public void AlphaNumberingCountsLikeColumnNames()
        {
            Assert.Equal("A", Utility.GetAlphaNumberUpper(1));
            Assert.Equal("Z", Utility.GetAlphaNumberUpper(26));
            // After Z the count rolls over to two letters, so 27 gives AA and there is no zero
            // digit.
            Assert.Equal("AA", Utility.GetAlphaNumberUpper(27));
            Assert.Equal("AB", Utility.GetAlphaNumberUpper(28));
        }

        [Fact]
        public void PlainTextBecomesEncodedParagraphs()
        {
            Assert.Equal("<p>a &lt; b &amp; c</p><p>d</p>", Utility.GetHtmlLoadText("a < b & c\r\n\r\nd"));
        }

        [Fact]
        public void DateTimeStringReadsBackAnAfternoonTime()
        {
            DateTime afternoon = new DateTime(2024, 3, 5, 14, 5, 9, 123);

            // Equality fails if the string form loses the afternoon hour or the milliseconds.
            Assert.True(Utility.GetDateTimeFromString(Utility.GetDateTimeString(afternoon, false), out DateTime back));
            Assert.Equal(afternoon, back);
            // Unparsable input is reported through the false return rather than an exception.
            Assert.False(Utility.GetDateTimeFromString("no date", out back));
        }
    }
}
