/*
 * Holds a fixed system-information query: its name, its query text, and a flag that picks which
 * result field is displayed.
 */
namespace ExceptionReporting.SystemInfo
{
    public class SysInfoQuery
    {
        private readonly string _name;
        private readonly bool _useNameAsDisplayField;
        private readonly string _queryText;

        public SysInfoQuery(string name, string query, bool useNameAsDisplayField)
        {
            _name = name;
            _useNameAsDisplayField = useNameAsDisplayField;
            _queryText = query;
        }

        public string QueryText
        {
            get { return _queryText; }
        }

        public string DisplayField
        {
            // When the flag is set, the "Name" field is shown; otherwise the "Caption" field is
            // used.
            get { return _useNameAsDisplayField ? "Name" : "Caption"; }
        }

        public string Name
        {
            get { return _name; }
        }
    }
}
