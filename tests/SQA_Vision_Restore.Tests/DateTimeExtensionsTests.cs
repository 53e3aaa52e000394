/*
 * Pins the exact text of the three date stamps: the file-name stamp, the SQL-style uniform stamp,
 * and the culture-dependent list label.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace SQA_Vision_Restore.Tests
{
    /// <summary>
    /// The date stamps for backup file names, SQL and the backup list.
    /// </summary>
    public class DateTimeExtensionsTests
    {
        [Fact]
        public void FileNameStampPadsOnlyValuesBelowTen()
        {
            // Day, month, four-digit year, underscore, then hours, minutes and seconds, so 5 March
            // 9:07:04 becomes 05032021_090704.
            Assert.Equal("05032021_090704", new DateTime(2021, 3, 5, 9, 7, 4).ToDateTimeStringFileNameFormat());
            // Two-digit values pass through unpadded.
            Assert.Equal("25122021_235958", new DateTime(2021, 12, 25, 23, 59, 58).ToDateTimeStringFileNameFormat());
        }

        [Fact]
        public void UniformFormatWritesSecondsAsZero()
        {
            // Seconds of 45 are written as 00, so the stamp keeps only minute precision.
            Assert.Equal("2021-03-05 09:07:00", new DateTime(2021, 3, 5, 9, 7, 45).ToUniformFormat());
        }

        [Fact]
        public void ShortDateAndTimeFollowsCurrentCulture()
        {
            // The thread culture is saved here and restored in finally, so later tests on the
            // thread keep their culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // en-GB puts the day before the month, which gives 05/03 for 5 March.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                Assert.Equal("05/03/2021 09:07", new DateTime(2021, 3, 5, 9, 7, 45).ToShortDateAndTime());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
