using System;

namespace LANRERIA.DataExtractor
{
    public class DateTimeUtil
    {
        /// <summary>
        /// Returns a Long value specifying the number of time intervals between two Date values.
        /// </summary>
        /// <param name="interval">Time interval you use to calculate the difference between date1 and date2.</param>
        /// <param name="date1">Date expression. First date to use in the calculation.</param>
        /// <param name="date2">Date expression. Second date to use in the calculation.</param>
        /// <returns>Long value specifying the number of time intervals between two Date values.</returns>
        public static long DateDiff(DateInterval interval, DateTime date1, DateTime date2)
        {
            // Calculate the time span
            TimeSpan span = date2.Subtract(date1);

            // Calculate the number of intervals between the two dates
            switch (interval)
            {
                // Year and Month count the calendar boundaries crossed and ignore day and time.
                // For example, 31 Dec 2020 to 1 Jan 2021 gives 1 for both.
                case DateInterval.Year:
                    return date2.Year - date1.Year;
                case DateInterval.Month:
                    return (date2.Month - date1.Month) + (12 * (date2.Year - date1.Year));
                case DateInterval.Weekday:
                    // Whole days are divided by 7 with integer division, so 20 days gives 2.
                    return (Fix(span.TotalDays) / 7);
                case DateInterval.Day:
                    return Fix(span.TotalDays);
                case DateInterval.Hour:
                    return Fix(span.TotalHours);
                case DateInterval.Minute:
                    return Fix(span.TotalMinutes);
                // Covers seconds and any interval not listed above.
                default:
                    return Fix(span.TotalSeconds);
            }
        }

        /// <summary>
        /// Truncates toward zero, so 2.7 gives 2 and -2.7 gives -2. An earlier date2 therefore
        /// yields a negative count of the same size.
        /// </summary>
        private static long Fix(double Number)
        {
            if (Number >= 0)
                return (long)Math.Floor(Number);

            return (long)Math.Ceiling(Number);
        }
    }
}
