/*
 * Checks the helpers of HELPER, Global, OutgoingListAPI and AccountInfoAPI with fixed inputs and
 * no gateway call. Some tests overwrite Global's character sets and length rules; as members of
 * the "AddIn" collection they run one at a time with the other classes, and tests that need the
 * gateway's values reload them through a login.
 */
using System.Collections.Generic;
using ValdaVan.Api;
using ValdaVan.Helper;
using ValdaVan.Model;
using Xunit;

namespace ValdaVan.Tests
{
    [Collection("AddIn")]
    public class HelperTests
    {
        /// <summary>
        /// Each row is a cell text and what numberControl yields, "-1" meaning rejected: the
        /// country code in any form (90, 090, 0090, +90) is stripped to ten digits, a leading 0
        /// before ten digits stays, a foreign 00 number is kept whole, and nine digits, nineteen
        /// digits, letters or an empty cell give -1.
        /// </summary>
        [Theory]
        [InlineData("5551234567", "5551234567")]
        [InlineData("905551234567", "5551234567")]
        [InlineData("0905551234567", "5551234567")]
        [InlineData("00905551234567", "5551234567")]
        [InlineData("+90 (555) 123-45 67", "5551234567")]
        [InlineData(" 0555 123 45 67 ", "05551234567")]
        [InlineData("004915112345678", "004915112345678")]
        [InlineData("555123456", "-1")]
        [InlineData("1234567890123456789", "-1")]
        [InlineData("555ABC4567", "-1")]
        [InlineData("", "-1")]
        public void NumberControlNormalizesOrRejects(string cell, string expected)
        {
            Assert.Equal(expected, HELPER.numberControl(cell));
        }

        [Fact]
        public void StringToNumberStripsFormattingAndMarksText()
        {
            // A plus sign becomes 00 and spaces, brackets and dashes are dropped; any letter, or
            // an empty input, gives -1.
            Assert.Equal("0090555", HELPER.stringToNumber("+90 555"));
            Assert.Equal("5551234567", HELPER.stringToNumber("(555) 123-4567"));
            Assert.Equal("-1", HELPER.stringToNumber("5a5"));
            Assert.Equal("-1", HELPER.stringToNumber(""));
        }

        [Fact]
        public void MessageFilterAndCharSizeFollowTheLanguage()
        {
            // The character sets are fixed here rather than taken from the gateway; each Turkish
            // letter maps to the letter at the same position in the replace string.
            Global.ALLOWEDCHARACTERS = "abcdefghijklmnopqrstuvwxyz " + "çğıöşü";
            Global.TURKISHCHARACTERS = "çğıöşü";
            Global.TURKISHCHARACTERSREPLACE = "cgiosu";

            // Language 0 swaps Turkish letters for plain ones and language 11 keeps them; both
            // drop characters outside the allowed set, such as the euro sign.
            Assert.Equal("gunaydin dunya", HELPER.messageFilter("günaydın€ dünya", 0));
            Assert.Equal("günaydın dünya", HELPER.messageFilter("günaydın€ dünya", 11));
            // "günaydın" has 8 letters, two of them Turkish; in language 11 each of those counts
            // as two, giving 10.
            Assert.Equal(8, HELPER.messageCalcCharSize("günaydın", 0));
            Assert.Equal(10, HELPER.messageCalcCharSize("günaydın", 11));
        }

        [Fact]
        public void LengthRulesPickPartsAndLimits()
        {
            // A rule is picked by language, channel and the range holding the length, and
            // MESSAGEORDER is the number of parts.
            Global.MESSAGELENGTH = new List<MessageLengthItem>
            {
                new MessageLengthItem { STARTCHARACTER = 1, STOPCHARACTER = 160, CHANNEL = 70, LANGUAGE = 0, MESSAGEORDER = 1 },
                new MessageLengthItem { STARTCHARACTER = 161, STOPCHARACTER = 306, CHANNEL = 70, LANGUAGE = 0, MESSAGEORDER = 2 },
                new MessageLengthItem { STARTCHARACTER = 1, STOPCHARACTER = 155, CHANNEL = 60, LANGUAGE = 0, MESSAGEORDER = 1 },
                new MessageLengthItem { STARTCHARACTER = 1, STOPCHARACTER = 150, CHANNEL = 60, LANGUAGE = 11, MESSAGEORDER = 1 },
            };

            // 160 falls in 1–160, giving 1 part; 161 falls in 161–306, giving 2; 156 on channel 60
            // is past 155, giving 0; language 11 has no rule on channel 70, giving 0.
            Assert.Equal(1, HELPER.messageCalcLength(160, 0, 70));
            Assert.Equal(2, HELPER.messageCalcLength(161, 0, 70));
            Assert.Equal(0, HELPER.messageCalcLength(156, 0, 60));
            Assert.Equal(0, HELPER.messageCalcLength(10, 11, 70));
            // maxLength is the highest STOPCHARACTER for the language and channel, or 0 where no
            // rule matches.
            Assert.Equal(306, HELPER.maxLength(0, 70));
            Assert.Equal(150, HELPER.maxLength(11, 60));
            Assert.Equal(0, HELPER.maxLength(11, 70));
        }

        [Fact]
        public void AllIndexesOfFindsNonOverlappingMatches()
        {
            // After a match the search resumes past it, so "aa" in "aaaa" is found at 0 and 2 but
            // not at 1.
            Assert.Equal(new[] { 0, 2 }, HELPER.AllIndexesOf("aaaa", "aa"));
            Assert.Equal(new[] { 7 }, HELPER.AllIndexesOf("Merhaba{B}", "{B}"));
            Assert.Empty(HELPER.AllIndexesOf("Merhaba", "{B}"));
        }

        [Fact]
        public void ProgramCodeOfKnownAndUnknownVersions()
        {
            // Known version strings map to codes from a table; a string not in it, even with a
            // known prefix, gives 0.
            Assert.Equal(2, Global.getProgramCode("2.1.0"));
            Assert.Equal(9, Global.getProgramCode("2.1.7"));
            Assert.Equal(0, Global.getProgramCode("2.1.7+abc"));
        }

        [Fact]
        public void JobStatusTextsAndDates()
        {
            var api = new OutgoingListAPI();
            // Codes 60 and 70 read as scheduled, 7 as cancelled and 3 as failed, while 0 shows the
            // count passed in; buttonDetail offers cancel for 60, detail for 0 and no detail for 7
            // or an unlisted code.
            Assert.Equal("İleri Tarihli", api.situation("60", "5"));
            Assert.Equal("İleri Tarihli", api.situation("70", "5"));
            Assert.Equal("5", api.situation("0", "5").Trim());
            Assert.Equal("İptal Edildi", api.situation("7", "5"));
            Assert.Equal("Başarısız", api.situation("3", "5"));
            Assert.Equal("İptal Et", api.buttonDetail("60"));
            Assert.Equal("Detay", api.buttonDetail("0"));
            Assert.Equal("Detay Yok", api.buttonDetail("7"));
            Assert.Equal("Detay Yok", api.buttonDetail("9"));

            // unixtimeToTime reads Unix seconds and prints local start and end on two lines; the
            // expected text uses ToLocalTime as well, so the test holds in any time zone.
            var start = new System.DateTime(2024, 3, 15, 14, 30, 0, System.DateTimeKind.Utc);
            long seconds = (long)(start - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalSeconds;
            string shown = api.unixtimeToTime(seconds.ToString(), (seconds + 3600).ToString());
            Assert.Equal(start.ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss") + System.Environment.NewLine
                + start.AddHours(1).ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss"), shown);
        }

        [Fact]
        public void SetNameKeepsThreeWordsInTurkishUpperCase()
        {
            var api = new AccountInfoAPI();
            // Only the first three words are kept, each upper-cased by Turkish rules (i to İ, ı to
            // I) and followed by a space.
            Assert.Equal("ALİ VELİ CAN ", api.setName("ali veli can deniz"));
            Assert.Equal("IŞIL ", api.setName("ışıl"));
        }
    }
}
