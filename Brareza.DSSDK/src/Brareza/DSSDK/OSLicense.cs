using System;

namespace Brareza.DSSDK
{
	/// <summary>
	/// Holds reported Operating System license information.
	/// </summary>
	/// <remarks>Inheritance:: None</remarks>
	[Serializable]
	public class OSLicense
	{
		/// <summary>
		/// The fields start empty rather than null, so an unreported license reads as empty strings
		/// unless a setter assigns null.
		/// </summary>
		private string user = "";
		private string organization = "";
		private string key = "";

		/// <summary>
		/// User
		/// </summary>
		public string User
		{
			get { return user; }
			set { user = value; }
		}

		/// <summary>
		/// Organization
		/// </summary>
		public string Organization
		{
			get { return organization; }
			set { organization = value; }
		}

		/// <summary>
		/// Key
		/// </summary>
		public string Key
		{
			get { return key; }
			set { key = value; }
		}
	}
}
