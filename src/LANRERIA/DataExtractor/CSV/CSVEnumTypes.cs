/*
 * Four option sets for CSV data: a character set, date-time pattern codes, the record layout
 * (delimited variants or fixed length) and a value type (text, long, double, boolean, date-time).
 */
namespace LANRERIA.DataExtractor.CSV
{
    public enum CSVCharacterSetEnum
    {
        ANSI,
        OEM
    };

    public enum CSVDateTimeFormatEnum
    {
        dmyp,
        dmyyp,
        ymdp,
        yymsp,
        mdym,
        mdyym,
        mdys,
        mdyys
    };

    public enum CSVFormatEnum
    {
        CSVDelimited,
        TabDelimited,
        Delimited,
        FixedLength
    };

    public enum CSVRowTypeEnum
    {
        Text,
        Long,
        Double,
        Boolean,
        DateTime
    };
}
