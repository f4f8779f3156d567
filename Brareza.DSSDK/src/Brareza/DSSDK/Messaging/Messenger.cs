using System;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Text;

using Brareza.DSSDK.Tools;

namespace Brareza.DSSDK.Messaging
{
	/// <summary>
	/// Base of the messengers: sends a request, "Key=Value" lines, over TCP to an engine or to a
	/// message manager listed in the database.
	/// </summary>
	public abstract class Messenger
	{
		protected SqlConnection Connection = null;
		protected string errorMessage = "";
		protected DMLog dmlog = DMLog.Instance;
		protected ResourceManager resources = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());

		/// <summary>
		/// The error message of the last failed request.
		/// </summary>
		public string ErrorMessage
		{
			get { return errorMessage; }
		}

		/// <summary>
		/// Sends the message to the engine at address:port. True when the whole message was sent.
		/// </summary>
		protected bool SendRequest(string address, int port, string message)
		{
			return Send(address, port, message);
		}

		/// <summary>
		/// Sends the message to the message manager at address:port, which passes a Broadcast on
		/// to its Group. True when the whole message was sent.
		/// </summary>
		protected bool SendRequestToMM(string address, int port, string message)
		{
			return Send(address, port, message);
		}

		private bool Send(string address, int port, string message)
		{
			try
			{
				using (TcpClient client = new TcpClient(address, port))
				{
					// The receiver reads the text as a zero-terminated string.
					byte[] bytes = Encoding.Default.GetBytes(message + '\0');
					NetworkStream stream = client.GetStream();
					stream.Write(bytes, 0, bytes.Length);
					stream.Flush();
				}
				return true;
			}
			catch (Exception e)
			{
				errorMessage = e.Message;
				dmlog.LogEvent(DMLogLevel.Error, "DataManager", "Request to " + address + ":" + port + " failed: " + errorMessage);
				return false;
			}
		}

		/// <summary>
		/// Method stores the error message for retrieval by the calling program.
		/// </summary>
		protected void StoreErrorMessage(ref SqlException exception)
		{
			errorMessage = string.Format(resources.GetString("GenericError"), exception.Number, exception.Message);
			dmlog.LogEvent(DMLogLevel.Error, "DataManager", errorMessage);
		}
	}
}
