using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>
    /// Base of the typed DataSets. Each one takes its name and the columns of its tables from the
    /// schema it ships with (&lt;class name&gt;.xsd, embedded in this assembly beside the class).
    /// </summary>
    public abstract class TypedDataSet : DataSet
    {
        protected void Build(params DataTable[] tables)
        {
            DataSet schema = new DataSet();
            using (Stream xsd = typeof(TypedDataSet).Assembly.GetManifestResourceStream(typeof(TypedDataSet).Namespace + "." + GetType().Name + ".xsd"))
            {
                schema.ReadXmlSchema(xsd);
            }
            DataSetName = schema.DataSetName;
            foreach (DataTable table in tables)
            {
                foreach (DataColumn column in schema.Tables[table.TableName].Columns)
                {
                    table.Columns.Add(column.ColumnName, column.DataType);
                }
                Tables.Add(table);
            }
        }
    }

    /// <summary>
    /// Typed table: its rows are created as TRow, so NewRow gives a TRow and Select returns a TRow[].
    /// </summary>
    public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
    {
        protected TypedTable(string tableName) : base(tableName) { }

        public TRow this[int index] { get { return (TRow)Rows[index]; } }

        protected override Type GetRowType() { return typeof(TRow); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { builder }, null);
        }
    }
}
