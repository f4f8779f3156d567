/*
 * Gives typed access to the one table of the ScheduleAttributes.xsd schema. Each row property
 * reads one column by name and has a matching Is…Null check.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of ScheduleAttributes.xsd.</summary>
    public class ScheduleAttributes : TypedDataSet
    {
        public readonly Schedule_Attribute_TableDataTable Schedule_Attribute_Table = new Schedule_Attribute_TableDataTable();

        public ScheduleAttributes()
        {
            // Build finds the embedded schema by this class's name and adds this table's columns
            // from it. The table starts with no columns until this call.
            Build(Schedule_Attribute_Table);
        }

        public class Schedule_Attribute_TableDataTable : TypedTable<Schedule_Attribute_TableRow>
        {
            /// <summary>
            /// Build looks up the table's columns by this name, so it must match a table in
            /// ScheduleAttributes.xsd.
            /// </summary>
            public Schedule_Attribute_TableDataTable() : base("Schedule_Attribute_Table") { }
        }

        public class Schedule_Attribute_TableRow : DataRow
        {
            /// <summary>
            /// This constructor is internal, yet TypedTable reaches it through non-public
            /// reflection whenever a row is created.
            /// </summary>
            internal Schedule_Attribute_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each getter casts the stored value directly, so a DBNull column throws
            /// InvalidCastException; call the matching Is…Null method first.
            /// </summary>
            public string start_time { get { return (string)this["start_time"]; } }
            public bool Isstart_timeNull() { return IsNull("start_time"); }
            public int defer_time { get { return (int)this["defer_time"]; } }
            public bool Isdefer_timeNull() { return IsNull("defer_time"); }
            public int recurrence_value { get { return (int)this["recurrence_value"]; } }
            public bool Isrecurrence_valueNull() { return IsNull("recurrence_value"); }
            public string recurrence_type { get { return (string)this["recurrence_type"]; } }
            public bool Isrecurrence_typeNull() { return IsNull("recurrence_type"); }
            public int batch_size { get { return (int)this["batch_size"]; } }
            public bool Isbatch_sizeNull() { return IsNull("batch_size"); }
            public int batch_interval { get { return (int)this["batch_interval"]; } }
            public bool Isbatch_intervalNull() { return IsNull("batch_interval"); }
        }
    }
}
