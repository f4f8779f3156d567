/*
 * Typed DataSet holding one table, General_Table, which the constructor passes to the base class's
 * Build. Rows are added through AddGeneral_TableRow.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerGeneralInfo.xsd.</summary>
    public class ComputerGeneralInfo : TypedDataSet
    {
        public readonly General_TableDataTable General_Table = new General_TableDataTable();

        public ComputerGeneralInfo()
        {
            // The field initializer has already run at this point, so General_Table is constructed
            // when it is passed.
            Build(General_Table);
        }

        public class General_TableDataTable : TypedTable<General_TableRow>
        {
            public General_TableDataTable() : base("General_Table") { }
            public void AddGeneral_TableRow(General_TableRow row) { Rows.Add(row); }
        }

        public class General_TableRow : DataRow
        {
            internal General_TableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
