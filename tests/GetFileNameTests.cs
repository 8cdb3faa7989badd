/*
 * Checks the CSV writer's exact output and the default file name built from a timestamp and a
 * per-instance counter.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using ImmunochromatoReaderPro;
using Xunit;

namespace Tests
{
    public class GetFileNameTests
    {
        [Fact]
        public void DataTableToCsvWritesQuotedShiftJisWithHeaderAndPlaceholders()
        {
            var dt = new DataTable();
            dt.Columns.Add("名前", typeof(string));
            dt.Columns.Add("値", typeof(double));
            dt.Columns.Add("画像", typeof(byte[]));
            dt.Rows.Add("試料 \"A\", 1", 12.0, new byte[] { 1, 2 });
            string path = Path.GetTempFileName();
            try
            {
                GetFileName.DataTableToCsv(dt, path, true);
                string text = File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS"));
                // Every field is quoted, embedded quotes are doubled, 12.0 is written as 12, the
                // byte array becomes the [データ] placeholder and each line ends with
                // Environment.NewLine.
                Assert.Equal("\"名前\",\"値\",\"画像\"" + Environment.NewLine +
                             "\"試料 \"\"A\"\", 1\",\"12\",\"[データ]\"" + Environment.NewLine, text);

                // With false the header is left out and the file is overwritten, so it starts with
                // the first data row.
                GetFileName.DataTableToCsv(dt, path, false);
                Assert.StartsWith("\"試料", File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS")));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DefaultNameIsTheTimestampWithARunningSuffix()
        {
            var getFileName = new GetFileName();
            string stamp = GetFileName.DateTimeToString();
            DateTime parsed = DateTime.ParseExact(stamp, "yyyy_MMdd_HHmmss", CultureInfo.InvariantCulture);
            Assert.True((DateTime.Now - parsed).TotalSeconds < 5);
            // The suffix counter belongs to the instance and rises across different bases, so
            // other gets _1, while a new instance starts again at _0.
            Assert.Equal(stamp + "_0", getFileName.GetNextFileName(stamp));
            Assert.Equal("other_1", getFileName.GetNextFileName("other"));
            Assert.Equal("x_0", new GetFileName().GetNextFileName("x"));
        }
    }
}
