/*
 * Checks the rules the main window's tasks depend on. History is a ten-slot ring in which the next
 * free slot wraps to 0. ListViewColumnSorter compares time texts as times and other texts as text,
 * in either order. RandomNumber still returns values when its bounds are reversed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace N_Vision.Tests
{
    /// <summary>
    /// The rules the main window's tasks rest on: the history ring, the history list's ordering and the random ranges.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void HistoryRingOfTenWrapsToSlotZero()
        {
            History hS = new History();
            // Eleven additions fill slots 0 to 9, then wrap and overwrite slot 0 with file10,
            // leaving slot 1 as the next free one.
            for (int i = 0; i < 11; i++)
            {
                hS.addtoHistory("file" + i, "", "", "", 0, 0, "", System.Drawing.Color.Black, 0, 0, 0, "", System.Drawing.Color.Black, 0, 0, 0, "",
                    System.Drawing.Color.Black, 0, 0, 0, "", "", "", false, false, false, 0, 0, 0, false, false, 0, 0, 0, 0, System.Drawing.Color.Black,
                    600, 800, DateTime.Now, 0, 0, 0, true);
            }
            Assert.Equal(1, hS.availableHistorySlot);
            Assert.Equal("file10", hS.historyItems[0, 0]);
            Assert.Equal("file9", hS.historyItems[9, 0]);
            // The argument 800, second of the 600 and 800 pair, is stored as text in column 37.
            Assert.Equal("800", hS.historyItems[0, 37]);
        }

        /// <summary>
        /// Compared as text, "10:00:00 AM" would sort before "9:00:00 AM"; compared as times, 9 AM
        /// comes first. Descending flips the sign.
        /// </summary>
        [Theory]
        [InlineData("9:00:00 AM", "10:00:00 AM", SortOrder.Ascending, -1)]
        [InlineData("9:00:00 AM", "10:00:00 AM", SortOrder.Descending, 1)]
        [InlineData("banana", "apple", SortOrder.Ascending, 1)]
        [InlineData("banana", "apple", SortOrder.Descending, -1)]
        public void SorterOrdersDatesAsDatesAndOtherTextAsText(string x, string y, SortOrder order, int sign)
        {
            ListViewColumnSorter sorter = new ListViewColumnSorter();
            sorter.Order = order;
            Assert.Equal(sign, Math.Sign(sorter.Compare(new ListViewItem(x), new ListViewItem(y))));
        }

        [Fact]
        public void RandomNumberWidensARangeWhoseUpperBoundIsBelowTheLower()
        {
            using (frmMain form = new frmMain())
            {
                MethodInfo random = typeof(frmMain).GetMethod("RandomNumber", BindingFlags.NonPublic | BindingFlags.Instance);
                // Each draw has one of six values from 10 to 15, so in 300 draws missing either
                // end is very unlikely, and the minimum and maximum are expected to be exactly 10
                // and 15.
                int[] draws = Enumerable.Range(0, 300).Select(i => (int)random.Invoke(form, new object[] { 10, 5 })).ToArray();
                Assert.Equal(10, draws.Min());
                Assert.Equal(15, draws.Max());
            }
        }
    }
}
