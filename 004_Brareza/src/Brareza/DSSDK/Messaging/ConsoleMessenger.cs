using System;
using System.Collections;
using System.Data.SqlClient;

using Brareza.DSSDK.Database;

namespace Brareza.DSSDK.Messaging
{
	/// <summary>
	/// Used to send notices to the consoles, as broadcasts through the message managers.
	/// </summary>
	public class ConsoleMessenger : Messenger
	{
		/// <summary>
		/// Tells the consoles to refresh their views. True means the mmsettings table was read,
		/// not that any entry accepted the message.
		/// </summary>
		public bool RefreshNotify()
		{
			string message = "Broadcast=RefreshNotify\nGroup=consoles\n";
			bool success = false;
			try
			{
				Connection = new SqlConnection(ExpressDatabase.ConnectionString);
				Connection.Open();

				SqlCommand cmd = new SqlCommand("select mm_id, address, port from mmsettings", Connection);
				SqlDataReader reader = cmd.ExecuteReader();

				ArrayList mmIds = new ArrayList();
				while (reader.Read())
				{
					int mmId = ExpressDatabase.ConvertInt(reader["mm_id"]);
					if (!mmIds.Contains(mmId)
						&& SendRequestToMM(ExpressDatabase.ConvertString(reader["address"]), ExpressDatabase.ConvertInt(reader["port"]), message))
					{
						mmIds.Add(mmId);
					}
				}
				reader.Close();
				success = true;
			}
			catch (SqlException exception)
			{
				this.StoreErrorMessage(ref exception);
			}
			finally
			{
				Connection.Close();
			}
			return success;
		}
	}
}
