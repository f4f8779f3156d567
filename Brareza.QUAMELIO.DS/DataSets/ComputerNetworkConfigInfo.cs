/*
 * Defines a typed data set with one table, Network_Configuration_Table. Field initializers run
 * before the constructor body, so the table already exists when the constructor passes it to
 * Build. Its row class adds no typed getters, so columns are read by name through the DataRow
 * indexer.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerNetworkConfigInfo.xsd.</summary>
    public class ComputerNetworkConfigInfo : TypedDataSet
    {
        public readonly Network_Configuration_TableDataTable Network_Configuration_Table = new Network_Configuration_TableDataTable();

        public ComputerNetworkConfigInfo()
        {
            Build(Network_Configuration_Table);
        }

        public class Network_Configuration_TableDataTable : TypedTable<Network_Configuration_TableRow>
        {
            public Network_Configuration_TableDataTable() : base("Network_Configuration_Table") { }
            public void AddNetwork_Configuration_TableRow(Network_Configuration_TableRow row) { Rows.Add(row); }
        }

        public class Network_Configuration_TableRow : DataRow
        {
            internal Network_Configuration_TableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
