/*
 * Checks the TOLdata tables by looking up cells the way MainWindow does: Search finds the size
 * step and Cell finds the column for a letter and grade. One test takes a size inside each step,
 * walks every letter and grade ListData offers there, and collects any pick whose cell reads 9999.
 * The other test pins a few known cells.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace ToleranceFit.Tests
{
    public class TOLdataTests
    {
        // The step index as MainWindow.Search finds it.
        static int Search(double s, int[] a)
        {
            // Returns the first index whose bound is at least s, or a.Length if s exceeds them
            // all; with a = {3, 6, 10}, s = 6 gives 1 and s = 11 gives 3.
            int i = 0;
            while (i < a.Length && s > a[i]) i++;
            return i;
        }

        // The table value HoleDeviation or ShaftDeviation reads for a letter and grade, as they find its column.
        static double Cell(string[,] sy, double[,] pc, string letter, string grade, double size)
        {
            int g = Convert.ToInt16(grade);
            for (int i = 0; i < sy.GetLength(1); i++) {
                // Rows 1 and 2 of sy hold the inclusive range of grades a column covers, and the
                // first matching column wins.
                if (letter == sy[0, i] && g >= Convert.ToInt16(sy[1, i]) && g <= Convert.ToInt16(sy[2, i])) {
                    return pc[Search(size, TOLdata.Pcc), i];
                }
            }
            throw new Exception("no column for " + letter + grade);
        }

        [Fact]
        public void EveryOfferedPickHasAValue()
        {
            var missing = new List<string>();
            for (int step = 0; step < TOLdata.Pcc.Length; step++) {
                // The midpoint of each step's bounds puts the size strictly inside that step; step
                // 0 uses 2.
                double size = step == 0 ? 2 : (TOLdata.Pcc[step - 1] + TOLdata.Pcc[step]) / 2.0;
                foreach (string letter in ListData.HoleLetterList(size)) {
                    if (letter == "H" || letter == "JS") continue;
                    foreach (string grade in ListData.Mnumberlist(letter, size)) {
                        if (Cell(TOLdata.Ksy, TOLdata.Kpc, letter, grade, size) == 9999) missing.Add(size + letter + grade);
                    }
                }
                foreach (string letter in ListData.ShaftLetterList(size)) {
                    if (letter == "h" || letter == "js") continue;
                    foreach (string grade in ListData.Mnumberlist(letter, size)) {
                        if (Cell(TOLdata.Zsy, TOLdata.Zpc, letter, grade, size) == 9999) missing.Add(size + letter + grade);
                    }
                }
            }
            Assert.Empty(missing);
        }

        [Fact]
        public void CellsOfWellKnownFits()
        {
            // GC is read at column grade plus one.
            Assert.Equal(35, TOLdata.GC[Search(100, TOLdata.Gcc), 7 + 1]);
            Assert.Equal(22, TOLdata.GC[Search(100, TOLdata.Gcc), 6 + 1]);
            Assert.Equal(-3, Cell(TOLdata.Ksy, TOLdata.Kpc, "K", "7", 100));
            Assert.Equal(-78, Cell(TOLdata.Ksy, TOLdata.Kpc, "P", "7", 600));
        }
    }
}
