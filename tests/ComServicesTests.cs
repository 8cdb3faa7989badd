/*
 * Exercises the ComServices helpers and string extensions: the async delay, hex and decimal
 * parsing that falls back to zero, throwing versus null- and default-returning conversions, the
 * windowed averaging filter with its progress callback, and copying a DataTable column into an
 * array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using UtilLib;
using Xunit;

namespace Tests
{
    public class ComServicesTests
    {
        [Fact]
        public async Task AsyncDelayWaitsAtLeastTheGivenTime()
        {
            var sw = Stopwatch.StartNew();
            await ComServices.asyncDelay(100);
            // The bound is 90 ms, leaving 10 ms of slack below the requested 100 ms.
            Assert.True(sw.ElapsedMilliseconds >= 90, sw.ElapsedMilliseconds.ToString());
        }

        [Fact]
        public void TextToNumberParsesHexAndDecimal()
        {
            Assert.Equal(26, ComServices.StrHexToInt("1A"));
            // Eight F digits parse as the 32-bit pattern read signed, giving -1 rather than an
            // overflow.
            Assert.Equal(-1, ComServices.StrHexToInt("FFFFFFFF"));
            Assert.Equal(-12, ComServices.StrDecToInt("-12"));
            // The input comes from the current culture's ToString, so the check holds whatever
            // decimal separator that culture uses.
            Assert.Equal(2.5, ComServices.StrDecToDouble(2.5.ToString()));
        }

        [Fact]
        public void TextThatDoesNotParseGivesZero()
        {
            // Text that does not parse, including a 0x prefix, yields 0, so a result of 0 cannot
            // tell bad input from a real zero.
            Assert.Equal(0, ComServices.StrHexToInt("0x1A"));
            Assert.Equal(0, ComServices.StrDecToInt("12a"));
            Assert.Equal(0.0, ComServices.StrDecToDouble("abc"));
        }

        [Fact]
        public void StringExtensionsConvertGoodText()
        {
            Assert.Equal(12, "12".ToInt32());
            Assert.Equal(255, "ff".ToInt32(NumberStyles.HexNumber));
            Assert.Equal(-7, "-7".ToInt32(CultureInfo.InvariantCulture));
            Assert.Equal(16, "10".ToInt32(NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            Assert.Equal(3, "3".ToInt32OrNull());
            Assert.Equal(31, "1f".ToInt32OrNull(NumberStyles.HexNumber));
            Assert.Equal(4, "4".ToInt32OrDefault(9));
            Assert.Equal(1.5, 1.5.ToString().ToDoubleOrNull());
        }

        [Fact]
        public void BadTextThrowsFromToInt32AndFallsBackInTheOtherForms()
        {
            // Plain ToInt32 throws for bad format, overflow and null, while the OrNull forms
            // return null and the OrDefault forms return the given default, or 0 when none is
            // given.
            Assert.Throws<FormatException>(() => "x".ToInt32());
            Assert.Throws<FormatException>(() => "zz".ToInt32(NumberStyles.HexNumber));
            Assert.Throws<OverflowException>(() => "99999999999".ToInt32(CultureInfo.InvariantCulture));
            Assert.Throws<ArgumentNullException>(() => ((string)null).ToInt32());
            Assert.Null("x".ToInt32OrNull());
            Assert.Null("zz".ToInt32OrNull(NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            Assert.Null("x".ToDoubleOrNull());
            Assert.Equal(0, "x".ToInt32OrDefault());
            Assert.Equal(7, "x".ToInt32OrDefault(7));
            Assert.Equal(5, "zz".ToInt32OrDefault(NumberStyles.HexNumber, 5));
            Assert.Equal(6, "zz".ToInt32OrDefault(NumberStyles.HexNumber, CultureInfo.InvariantCulture, 6));
        }

        [Fact]
        public void FIRFilterAveragesACentredWindowInPlace()
        {
            // spl = 4: one sample before i and two after; 2.5 rounds to even, 4.75 to 5, 5.75 to 6.
            var data = new double[] { 1, 2, 3, 4, 10, 6 };
            var progress = new List<int>();
            ComServices.FIRFilter(ref data, 4, p => progress.Add(p));
            // Only indices 1 to 3 have a full window; index 0 and the last two are set to 0.
            Assert.Equal(new double[] { 0, 2, 5, 6, 0, 0 }, data);
            // These match 1, 2 and 3 times 100 divided by 6, truncated, for the three filtered
            // indices, followed by a final 100.
            Assert.Equal(new[] { 16, 33, 50, 100 }, progress);
        }

        [Fact]
        public void FIRFilterWithMaxMinDropsOneMaximumAndOneMinimum()
        {
            // Windows {1,2,3,4}, {2,3,4,10}, {3,4,10,6} keep {2,3}, {3,4}, {4,6}.
            var data = new double[] { 1, 2, 3, 4, 10, 6 };
            var progress = new List<int>();
            ComServices.FIRFilter(ref data, 4, p => progress.Add(p), 1);
            // The kept pairs average 2.5, 3.5 and 5; rounding to even turns 2.5 into 2 and 3.5
            // into 4.
            Assert.Equal(new double[] { 0, 2, 4, 5, 0, 0 }, data);
            Assert.Equal(100, progress[progress.Count - 1]);
        }

        [Fact]
        public void FIRFilterOnAnArrayShorterThanTheWindowReportsOnlyTheEnd()
        {
            var data = new double[] { 5, 7 };
            var progress = new List<int>();
            // With 2 samples and a window of 3 no index is filtered, so every value becomes 0 and
            // only the final 100 is reported.
            ComServices.FIRFilter(ref data, 3, p => progress.Add(p));
            Assert.Equal(new double[] { 0, 0 }, data);
            Assert.Equal(new[] { 100 }, progress);
        }

        [Fact]
        public void DtToArrayCopiesColumnZero()
        {
            var dt = new DataTable();
            dt.Columns.Add("v", typeof(double));
            dt.Columns.Add("other", typeof(string));
            dt.Rows.Add(1.5, "a");
            dt.Rows.Add(-2.0, "b");
            var array = new double[3];
            // Only column 0 is copied, row by row; the slot past the last row keeps its 0.
            ComServices.DtToArray(dt, ref array);
            Assert.Equal(new double[] { 1.5, -2.0, 0 }, array);
        }

        [Fact]
        public void DtToArrayThrowsOnAColumnThatDoesNotHoldDoubles()
        {
            var dt = new DataTable();
            dt.Columns.Add("v", typeof(int));
            dt.Rows.Add(1);
            var array = new double[1];
            // An int column is not widened: the copy throws InvalidCastException.
            Assert.Throws<InvalidCastException>(() => ComServices.DtToArray(dt, ref array));
        }
    }
}
