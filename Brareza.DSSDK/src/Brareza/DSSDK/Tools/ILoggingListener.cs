namespace Brareza.DSSDK.Tools
{
	// Logging levels...don't change these unless you update spLogEvent and spLogSettings.
	public enum DMLogLevel : int
	{
		Error	 = 0x01,
		Warning	 = 0x02,
		Comment	 = 0x04,
		Trace	 = 0x08
	}

	public interface ILoggingListener
	{
		/// <summary>
		/// rawData carries optional binary detail alongside the text message.
		/// </summary>
		void LogEvent( DMLogLevel level, string category, string message, byte[] rawData);
	}
}
