/*
 * Typed DataSet holding one table, Application_Table. The constructor passes that table to the
 * base class's Build, and rows of the nested Application_TableRow type are added through
 * AddApplication_TableRow.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerApplicationInfo.xsd.</summary>
    public class ComputerApplicationInfo : TypedDataSet
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the table already exists when
        /// Build receives it.
        /// </summary>
        public readonly Application_TableDataTable Application_Table = new Application_TableDataTable();

        public ComputerApplicationInfo()
        {
            Build(Application_Table);
        }

        public class Application_TableDataTable : TypedTable<Application_TableRow>
        {
            public Application_TableDataTable() : base("Application_Table") { }
            public void AddApplication_TableRow(Application_TableRow row) { Rows.Add(row); }
        }

        public class Application_TableRow : DataRow
        {
            internal Application_TableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
