// Stand-in for the DevExpress XtraReport report engine: a plain stand-in holding a report's title and its data table.
using System.Data;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report: DisplayName is its title, DataSource its rows (a DataTable whose column names are the headings).</summary>
    public class XtraReport
    {
        public XtraReport() { DisplayName = ""; }

        public string DisplayName { get; set; }
        public object DataSource { get; set; }
        public string Name { get; set; }

        /// <summary>The rows as a table (a DataSet gives its first table).</summary>
        public DataTable GetTable()
        {
            var table = DataSource as DataTable;
            if (table != null) return table;
            var set = DataSource as DataSet;
            return set != null && set.Tables.Count > 0 ? set.Tables[0] : null;
        }
    }
}
