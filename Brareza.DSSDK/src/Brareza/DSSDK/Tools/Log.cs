/*
 * Writes error entries to the Windows Application event log, but only when a debug level read from
 * the registry is above 10. The level is read once, in the constructor, so a registry change
 * affects only Log instances created afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Win32; 
using System.Diagnostics;


namespace Brareza.DSSDK.Tools
{
	public class Log
	{
		private const string m_logRegRoot = @"HKEY_LOCAL_MACHINE\SOFTWARE\Brareza\Brareza eXpress\Options";

		private bool m_useEventLogging = false;

		public Log()
		{
			//Check the eventlogging level of the application
			m_useEventLogging = CheckEventLogging();
		}

		/// <summary>
		/// When logging is off or the source is missing, nothing is written and true is still
		/// returned. False means only that WriteEntry threw.
		/// </summary>
		public bool LogEvent( string message, int event_id )
		{
			// verify the current event logging level
			if( m_useEventLogging && EventLog.SourceExists("Application") ) 
			{
				try 
				{
					EventLog.WriteEntry("Application", "DataManager Service failure: " + message + "\n", EventLogEntryType.Error, event_id);  
				}
				catch ( Exception )
				{		
					return false;
				}
			}

			return true;
		}

		private bool CheckEventLogging()
		{
			Registry reg = new Registry();

			object debugLoggingValue = reg.GetRegistryValue( m_logRegRoot, "DebugLogging" );
			try
			{
				// A value of 11 enables logging and 10 does not. A value that cannot convert to an
				// int lands in the catch and leaves logging off.
				Int32 logLevel= Convert.ToInt32( debugLoggingValue );

				if( logLevel > 10 )
				{	
					return true;
				}	
				return false;
			}
			catch( Exception )
			{
				return false;
			}
		}
	}
}
