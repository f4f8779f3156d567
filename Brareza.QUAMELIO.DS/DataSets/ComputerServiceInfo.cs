/*
 * Defines a typed data set with one table, Service_Table, created by its field initializer and
 * passed to Build by the constructor. The row class exposes no column getters, so values are read
 * through the DataRow string indexer.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerServiceInfo.xsd.</summary>
    public class ComputerServiceInfo : TypedDataSet
    {
        public readonly Service_TableDataTable Service_Table = new Service_TableDataTable();

        public ComputerServiceInfo()
        {
            Build(Service_Table);
        }

        public class Service_TableDataTable : TypedTable<Service_TableRow>
        {
            public Service_TableDataTable() : base("Service_Table") { }
            public void AddService_TableRow(Service_TableRow row) { Rows.Add(row); }
        }

        public class Service_TableRow : DataRow
        {
            internal Service_TableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
