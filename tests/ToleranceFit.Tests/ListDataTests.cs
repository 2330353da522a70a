/*
 * Checks ListData's pick lists against fixed expectations. Basis lists are paired with the index
 * that ShaftNoBaseList or HoleNoBasisList returns into a list they fill by reference, and letter
 * lists are checked at size limits and grade lists per letter. Name turns a list item into the
 * letters-and-grade string these methods take.
 */
using System.Collections;
using System.Text.RegularExpressions;
using Xunit;

namespace ToleranceFit.Tests
{
    public class ListDataTests
    {
        // Letters and grade of a list item, joined as ListHole_SelectionChanged does ("H7*" gives "H7").
        static string Name(string item)
        {
            // Only the first run of non-digits and the first run of digits are kept, so a mark
            // after the grade is dropped.
            return Regex.Match(item, @"\D+").Value + Regex.Match(item, @"\d+").Value;
        }

        [Fact]
        public void HoleBasisSelectsTheBasisShaft()
        {
            // MainWindow selects item 1 of the basis list, then the index ShaftNoBaseList returns.
            ArrayList list = new ArrayList();
            // The returned n indexes into the list this same call just filled.
            int n = ListData.ShaftNoBaseList(ref list, Name((string)ListData.HoleBasisList()[1]), 100);
            Assert.Equal("h6*", list[n]);
        }

        /// <summary>
        /// Each hole gives the same shaft at sizes 1, 30 and 600, so the index must hold at both
        /// ends of the size range as well as in the middle.
        /// </summary>
        [Theory]
        [InlineData("H10", 30, "h9*")]
        [InlineData("H10", 1, "h9*")]
        [InlineData("H10", 600, "h9*")]
        [InlineData("H11", 30, "h10")]
        [InlineData("H11", 1, "h10")]
        [InlineData("H11", 600, "h10")]
        public void ShaftIndexFollowsSizeLimitedZones(string hole, double size, string shaft)
        {
            ArrayList list = new ArrayList();
            int n = ListData.ShaftNoBaseList(ref list, hole, size);
            Assert.Equal(shaft, list[n]);
        }

        [Theory]
        [InlineData(1, "H7*")]
        [InlineData(4, "H9*")]
        public void ShaftBasisSelectsTheBasisHole(int item, string hole)
        {
            ArrayList list = new ArrayList();
            int n = ListData.HoleNoBasisList(ref list, Name((string)ListData.ShaftBasisList()[item]), 100);
            Assert.Equal(hole, list[n]);
        }

        [Fact]
        public void LetterListsFollowSizeLimits()
        {
            Assert.Equal("C", ListData.HoleLetterList(1)[0]);
            Assert.Equal("D", ListData.HoleLetterList(600)[0]);
            Assert.DoesNotContain("J", ListData.HoleLetterList(600).ToArray());
            // Size 24 lacks t and size 25 has it, which pins the limit between them.
            Assert.DoesNotContain("t", ListData.ShaftLetterList(24).ToArray());
            Assert.Contains("t", ListData.ShaftLetterList(25).ToArray());
        }

        [Fact]
        public void GradeListsFollowLetterRules()
        {
            Assert.Equal(new object[] { "6", "7", "8" }, ListData.Mnumberlist("J", 10).ToArray());
            Assert.Equal(new object[] { "5", "6", "7" }, ListData.Mnumberlist("j", 10).ToArray());
            // At size 3 the j list runs to at least four grades, with 8 fourth, unlike the three
            // grades at size 10.
            Assert.Equal("8", ListData.Mnumberlist("j", 3)[3]);
            // ^1 reads the last grade, so these lines check where the list ends at each size.
            Assert.Equal("8", ListData.Mnumberlist("K", 10)[^1]);
            Assert.Equal("18", ListData.Mnumberlist("K", 2)[^1]);
            Assert.Equal("8", ListData.Mnumberlist("N", 1)[^1]);
            Assert.Equal("18", ListData.Mnumberlist("N", 2)[^1]);
        }
    }
}
