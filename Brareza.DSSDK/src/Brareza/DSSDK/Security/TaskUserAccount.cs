/*
 * Checks and changes task user passwords through stored procedures. Each method first demands a
 * deployment server right and encrypts the given passwords with AESPassword, so they are compared
 * against stored ciphertext rather than plain text. Each then returns the integer the procedure
 * produces, and a negative result records the database error message.
 */
using Brareza.DSSDK;
using Brareza.DSSDK.Task;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.FileSystem;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;


using System.Security.Principal;
using System.Resources;

namespace Brareza.DSSDK.Security
{
	/// <summary>
	/// Summary description for TaskUserAccount.
	/// </summary>
	public class TaskUserAccount : RemotedObject
	{
		public TaskUserAccount()
		{


		}

		public int ChangePassword(string username, string oldPassword, string newPassword)
		{
			// Changing a password needs the GlobalOptions right, while GetMatchCount needs only
			// TaskPasswordOptions.
			DeploymentServerRight.Demand(Identity, 
				DeploymentServerRight.RightType.GlobalOptions);

			int rowsAffected = -1;

		
			oldPassword = AESPassword.Encrypt(oldPassword);
			newPassword = AESPassword.Encrypt(newPassword);

			string[] names = {"userName","oldPassword","newPassword"};
		
			object[] vals = {username,oldPassword,newPassword};

			// The scalar is unboxed straight to int, so a null or non-integer result throws rather
			// than producing -1.
			rowsAffected = (int)Database.ExecuteScalar("wc_upd_taskusers", names, vals);

			if(rowsAffected < 0)
			{
				errorMessage = Database.ErrorMessage;
			}		
		

			return(rowsAffected);


		}


		public int GetMatchCount(string username,string password)
		{
			DeploymentServerRight.Demand(Identity,
				DeploymentServerRight.RightType.TaskPasswordOptions);

			int rowsAffected = -1;

		
			password = AESPassword.Encrypt(password);

			string[] names = {"userName","password"};
			object[] vals = {username,password};

			// The count of matching user and password rows is returned, so a result of 0 means the
			// pair did not match.
			rowsAffected = (int)Database.ExecuteScalar("wc_sel_taskusers_count", names, vals);
		
			if(rowsAffected < 0)
			{
				errorMessage = Database.ErrorMessage;
			}		
		

			return(rowsAffected);


		}






	}
}
