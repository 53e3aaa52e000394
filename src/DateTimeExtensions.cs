/*
 * Formats dates as display text, file-name stamps and a year-first string. The two fixed formats
 * build every part by hand, and PadZero puts "0" in front of single-digit values.
 * ToShortDateAndTime alone follows the culture's date patterns.
 */
using System;

namespace SQA_Vision_Restore
{   
    public static class DateTimeExtensions
    {
        public static string ToShortDateAndTime(this DateTime date)
        {
            return date.ToShortDateString() + " " + date.ToShortTimeString();
        }

        public static string ToDateTimeStringFileNameFormat(this DateTime currentDateTime)
        {
            // Gives day, month, year, an underscore, then 24-hour time: day 5, month 3, 14:07:09
            // gives 0503, then the year, then _140709.
            return PadZero(currentDateTime.Day) + currentDateTime.Day.ToString() +
                   PadZero(currentDateTime.Month) + currentDateTime.Month.ToString() +
                   currentDateTime.Year.ToString() + "_" +
                   PadZero(currentDateTime.Hour) + currentDateTime.Hour.ToString() +
                   PadZero(currentDateTime.Minute) + currentDateTime.Minute.ToString() +
                   PadZero(currentDateTime.Second) + currentDateTime.Second.ToString();
        }


        public static string ToUniformFormat(this DateTime currentDateTime)
        {
            // Seconds are always written as 00, so two times in the same minute give the same
            // string; the year is not padded.
            return string.Format("{0}-{1}-{2} {3}:{4}:00",
                                 currentDateTime.Year,
                                 PadZero(currentDateTime.Month) + currentDateTime.Month.ToString(),
                                 PadZero(currentDateTime.Day) + currentDateTime.Day.ToString(),
                                 PadZero(currentDateTime.Hour) + currentDateTime.Hour.ToString(),
                                 PadZero(currentDateTime.Minute) + currentDateTime.Minute.ToString());
        }

        private static string PadZero(int num)
        {
            return num < 10 ? "0" : string.Empty;
        }
    }
}
