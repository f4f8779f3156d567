/*
 * Typed DataSet holding two tables, Hardware_Table and Nic_Table, both handed to the base class's
 * Build in a single call from the constructor. Each table has its own row type and Add method, so
 * Hardware_Table rows and Nic_Table rows are added separately.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerHardwareInfo.xsd.</summary>
    public class ComputerHardwareInfo : TypedDataSet
    {
        public readonly Hardware_TableDataTable Hardware_Table = new Hardware_TableDataTable();
        public readonly Nic_TableDataTable Nic_Table = new Nic_TableDataTable();

        public ComputerHardwareInfo()
        {
            // Both tables go into one Build call, Hardware_Table first. Their field initializers
            // have already run, so neither argument is null here.
            Build(Hardware_Table, Nic_Table);
        }

        public class Hardware_TableDataTable : TypedTable<Hardware_TableRow>
        {
            public Hardware_TableDataTable() : base("Hardware_Table") { }
            public void AddHardware_TableRow(Hardware_TableRow row) { Rows.Add(row); }
        }

        public class Hardware_TableRow : DataRow
        {
            internal Hardware_TableRow(DataRowBuilder builder) : base(builder) { }
        }

        public class Nic_TableDataTable : TypedTable<Nic_TableRow>
        {
            public Nic_TableDataTable() : base("Nic_Table") { }
            public void AddNic_TableRow(Nic_TableRow row) { Rows.Add(row); }
        }

        public class Nic_TableRow : DataRow
        {
            internal Nic_TableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
