namespace Brareza.DSSDK.Messaging
{
	/// <summary>
	/// Used to send notices to the consoles, as broadcasts through the message managers.
	/// </summary>
	public class ConsoleMessenger : EngineMessenger
	{
		/// <summary>
		/// Tells the consoles to refresh their views. True means the mmsettings table was read,
		/// not that any entry accepted the message.
		/// </summary>
		public bool RefreshNotify()
		{
			return SendMMRequest("Broadcast=RefreshNotify\nGroup=consoles\n");
		}
	}
}
