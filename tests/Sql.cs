using System;
using System.Data.SqlClient;
using System.Reflection;
using Brareza.DSSDK.Database;

namespace Brareza.Tests
{
    // What an agent or a virtual center would have recorded, written straight into the database the code uses,
    // and what the code recorded there, read back, with the values as parameters (@p0, @p1, ...).
    internal static class Sql
    {
        internal static void Execute(string sql, params object[] values)
        {
            Run(sql, values, command => command.ExecuteNonQuery());
        }

        // The first column of the first row the query gives.
        internal static object Scalar(string sql, params object[] values)
        {
            return Run(sql, values, command => command.ExecuteScalar());
        }

        static object Run(string sql, object[] values, Func<SqlCommand, object> run)
        {
            SqlConnection connection = (SqlConnection)typeof(ExpressDatabase)
                .GetField("Connection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new ExpressDatabase());
            using (connection)
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return run(command);
            }
        }
    }
}
