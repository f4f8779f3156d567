/*
 * Keeps one process-wide log whose listeners are added through AddListener and read by LogEvent
 * under the same lock.
 */
using System;
using System.Collections;

namespace Brareza.DSSDK.Tools
{
	/// <summary>
	/// The process-wide log: every event goes to each registered ILoggingListener; with none
	/// registered it goes to System.Diagnostics.Trace.
	/// </summary>
	public sealed class DMLog
	{
		private static readonly DMLog instance = new DMLog();
		private ArrayList listeners = new ArrayList();

		private DMLog()
		{
		}

		public static DMLog Instance
		{
			get { return instance; }
		}

		public void AddListener(ILoggingListener listener)
		{
			lock (listeners)
			{
				// An instance added twice is still called only once per event.
				if (!listeners.Contains(listener))
				{
					listeners.Add(listener);
				}
			}
		}

		public void LogEvent(DMLogLevel level, string category, string message)
		{
			ILoggingListener[] current;
			lock (listeners)
			{
				// Copies under the lock and calls the listeners outside it, so a listener added
				// meanwhile gets only later events.
				current = (ILoggingListener[])listeners.ToArray(typeof(ILoggingListener));
			}
			if (current.Length == 0)
			{
				System.Diagnostics.Trace.WriteLine(level.ToString() + ": " + message, category);
				return;
			}
			foreach (ILoggingListener listener in current)
			{
				listener.LogEvent(level, category, message, null);
			}
		}
	}
}
