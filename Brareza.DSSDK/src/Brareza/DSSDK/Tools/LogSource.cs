namespace Brareza.DSSDK.Tools
{
	/// <summary>
	/// Event ids that Log.LogEvent writes to the Application event log, one per source.
	/// </summary>
	public class LogSource
	{
		public const int DMLoginWizard = 1;
	}
}
