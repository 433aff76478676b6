/*
 * Calendar and clock units from Year down to Second, including Weekday.
 */
using System.Windows.Forms;

namespace LANRERIA.DataExtractor
{
    public enum DateInterval
    {
        Year,
        Month,
        Weekday,
        Day,
        Hour,
        Minute,
        Second
    }
}
