/*
 * Defines a typed data set with one table, Location_Table, whose object is made by the readonly
 * field initializer and then handed to Build from the constructor. The row class adds no typed
 * getters, so columns are read by name through the DataRow indexer.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ComputerLocationInfo.xsd.</summary>
    public class ComputerLocationInfo : TypedDataSet
    {
        public readonly Location_TableDataTable Location_Table = new Location_TableDataTable();

        public ComputerLocationInfo()
        {
            Build(Location_Table);
        }

        public class Location_TableDataTable : TypedTable<Location_TableRow>
        {
            public Location_TableDataTable() : base("Location_Table") { }
            public void AddLocation_TableRow(Location_TableRow row) { Rows.Add(row); }
        }

        public class Location_TableRow : DataRow
        {
            internal Location_TableRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
