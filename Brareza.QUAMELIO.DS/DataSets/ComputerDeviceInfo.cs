/*
 * Typed DataSet holding one table, Device_Table, which the constructor passes to the base class's
 * Build. Rows are added through AddDevice_TableRow.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerDeviceInfo.xsd.</summary>
    public class ComputerDeviceInfo : TypedDataSet
    {
        public readonly Device_TableDataTable Device_Table = new Device_TableDataTable();

        public ComputerDeviceInfo()
        {
            Build(Device_Table);
        }

        public class Device_TableDataTable : TypedTable<Device_TableRow>
        {
            public Device_TableDataTable() : base("Device_Table") { }
            public void AddDevice_TableRow(Device_TableRow row) { Rows.Add(row); }
        }

        public class Device_TableRow : DataRow
        {
            /// <summary>
            /// DataRowBuilder instances are only created inside System.Data. Rows of this type
            /// therefore come from the table's row-creation path, not from new in caller code.
            /// </summary>
            internal Device_TableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
