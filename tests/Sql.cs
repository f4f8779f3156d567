using System.Data.SqlClient;
using System.Reflection;
using Brareza.DSSDK.Database;

namespace Brareza.Tests
{
    // What an agent or a virtual center would have recorded, written straight into the database the code uses,
    // with the values as parameters (@p0, @p1, ...).
    internal static class Sql
    {
        internal static void Execute(string sql, params object[] values)
        {
            SqlConnection connection = (SqlConnection)typeof(ExpressDatabase)
                .GetField("Connection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new ExpressDatabase());
            using (connection)
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
            }
        }
    }
}
