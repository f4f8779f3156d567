/*
 * Defines a typed data set with one table whose name, passed to the base constructor, is
 * Nic_Info_table with a lowercase final word. The table is created by its field initializer and
 * then given to Build, and its rows have no typed getters.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerTCPIPInfo.xsd.</summary>
    public class ComputerTCPIPInfo : TypedDataSet
    {
        public readonly Nic_Info_tableDataTable Nic_Info_table = new Nic_Info_tableDataTable();

        public ComputerTCPIPInfo()
        {
            Build(Nic_Info_table);
        }

        public class Nic_Info_tableDataTable : TypedTable<Nic_Info_tableRow>
        {
            public Nic_Info_tableDataTable() : base("Nic_Info_table") { }
            public void AddNic_Info_tableRow(Nic_Info_tableRow row) { Rows.Add(row); }
        }

        public class Nic_Info_tableRow : DataRow
        {
            internal Nic_Info_tableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
