/*
 * Holds NetWare login preferences as a serializable set of plain get/set properties: preferred
 * server and tree, context, user name, login mode and a script flag. No setter checks its value.
 */
using System;

namespace Brareza.DSSDK
{
	#region NetwareSettings
	[Serializable]
	public class NetwareSettings
	{
		/// <summary>
		/// Login starts as Server because that member is the enum's zero value and the field is
		/// never assigned in the constructor.
		/// </summary>
		public enum LoginType { Server = 0, Tree = 1 };

		private LoginType login;
		
		/// <summary>
		/// The string settings start initialized, so their getters return null only if a caller
		/// assigns null.
		/// </summary>
		private string preferredServer="";
		private string preferredTree="";
		private string ndsContext="";
		private string username="";
		
		/// <summary>
		/// Starts false until a caller sets RunScripts.
		/// </summary>
		private bool runScripts;

		public NetwareSettings()
		{
		}
		
		public string PreferredServer 
		{
			get{ return preferredServer; }
			set{ preferredServer = value; }
		}
		
		public string PreferredTree 
		{
			get{ return preferredTree; }
			set{ preferredTree = value; }
		}

		public string NdsContext 
		{
			get{ return ndsContext; }
			set{ ndsContext = value; }
		}
		
		public string Username 
		{
			get{ return username; }
			set{ username = value; }
		}

		public LoginType Login
		{
			get{ return login; }
			set{ login = value; }
		}

		public bool RunScripts
		{
			get{ return runScripts; }
			set{ runScripts = value; }
		}
	}
	#endregion

}
