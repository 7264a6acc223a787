using System;
using ZedGraph;

namespace WorkBench
{
    /// <summary>
    /// This class contains conversion functions for going to/from ZedGraph.XDate and a .NET DateTime object.
    /// </summary>
    class MyConvert_ZedGraph
    {
        /// <summary>
        /// Converts from ZedGraph.XDate to .NET DateTime object.
        /// </summary>
        public static DateTime XDate_to_DateTime(double xDate)
        {
            int year;
            int month;
            int day;
            int hour;
            int minute;
            int second;
            int millisecond;
            XDate.XLDateToCalendarDate(xDate, out year, out month, out day, out hour, out minute, out second, out millisecond);
            return new DateTime(year, month, day, hour, minute, second, millisecond);
        }

        /// <summary>
        /// Converts from .NET DateTime object over to ZedGraph.XDate.
        /// </summary>
        public static XDate DateTime_to_XDate(DateTime dt)
        {
            // Only whole seconds are passed, so 12:00:05.750 becomes 12:00:05. A round trip
            // through XDate_to_DateTime loses the sub-second part.
            return new ZedGraph.XDate(ZedGraph.XDate.CalendarDateToXLDate(
                                                                                                                            dt.Year,
                                                                                                                            dt.Month,
                                                                                                                            dt.Day,
                                                                                                                            dt.Hour,
                                                                                                                            dt.Minute,
                                                                                                                            dt.Second));
        }
    }
}
