/*
 * Holds a user account definition as a serializable object: name, full name, encrypted password,
 * group list and password policy. The password can only be set through SetPassword, which encrypts
 * it, and nothing in the class reads the password back.
 */
using System;
using System.Resources;
using System.Collections;
using Brareza.DSSDK;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Database;
using System.Security.Principal;

namespace Brareza.DSSDK
{
	/// <summary>
	/// Summary description for UserAccount.
	/// </summary>

	[Serializable()]
	public class UserAccount
	{
		/// <summary>
		/// The numeric values are explicit, so code that stores or compares these as ints depends
		/// on them; the default is None, which is 4.
		/// </summary>
		public enum UserPasswordSetting
		{
			CannotChange				=	0,
			NeverExpires				=	1,
			MustChange					=	2,
			CannotChangeNeverExpires	=	3,
			None						=	4
		}


		internal string username = "";
		private string fullName = "";
		/// <summary>
		/// Internal, so other code in the assembly can read the ciphertext directly.
		/// </summary>
		internal string password = "";

		private ArrayList groups = new ArrayList();

		private UserPasswordSetting passwordSetting = UserPasswordSetting.None;


		public UserAccount()
		{


		}

		public string Username
		{
			get
			{
				return(username);
			}
			
			set
			{
				username = value;
			}
		}


		public string FullName
		{
			get
			{
				return(fullName);
			}
			
			set
			{
				fullName = value;
			}
		}


		public void SetPassword(string password)
		{
			// This uses Password.Encrypt, not the AESPassword used for task users.
			this.password = Brareza.DSSDK.Security.Password.Encrypt(password);
		}



		/// <summary>
		/// The getter returns the live list, so changes made by callers change the account; the
		/// setter replaces the list reference, and null is not rejected.
		/// </summary>
		public ArrayList Groups
		{
			get 
			{
				return groups;
			}
			
			set 
			{
				groups = value;
			}
		}


		public UserPasswordSetting PasswordSetting
		{
			get
			{
				return(passwordSetting);
			}
			
			set
			{
				passwordSetting = value;
			}
		}

	}
}
