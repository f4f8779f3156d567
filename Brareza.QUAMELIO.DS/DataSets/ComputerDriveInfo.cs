/*
 * Typed DataSet holding one table, Drive_Table, which the constructor passes to the base class's
 * Build. Rows go in through AddDrive_TableRow.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerDriveInfo.xsd.</summary>
    public class ComputerDriveInfo : TypedDataSet
    {
        public readonly Drive_TableDataTable Drive_Table = new Drive_TableDataTable();

        public ComputerDriveInfo()
        {
            Build(Drive_Table);
        }

        public class Drive_TableDataTable : TypedTable<Drive_TableRow>
        {
            public Drive_TableDataTable() : base("Drive_Table") { }
            /// <summary>
            /// Rows.Add throws ArgumentException when the row already belongs to this or another
            /// table, so each row can be added only once.
            /// </summary>
            public void AddDrive_TableRow(Drive_TableRow row) { Rows.Add(row); }
        }

        public class Drive_TableRow : DataRow
        {
            internal Drive_TableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
