/*
 * Exposes license and maintenance figures from the native AppLic.dll to remote callers, plus a
 * database query for stored license info. Each figure method first calls Initilize, then returns
 * the native call's integer unchanged. Initilize resolves the executable path through DataStore
 * and passes it, with the embedded key and the fixed program and version constants, to the native
 * initializer. Load works without the native library: it fills a DataSet from a stored procedure
 * and leaves the error text in errorMessage when the fetch fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Tools;
using Brareza.DSSDK.FileSystem;


namespace Brareza.DSSDK.Security
{
/// <summary>
/// Managed wrapper around AppLic.dll
/// </summary>
[Guid("FD10B60A-F37A-4b21-9EDB-48B9D53BE518")]
public class LicenseInfo : RemotedObject
{
	/// <summary>
	/// Turned into a full path by DataStore.ResolvePath inside Initilize before it reaches the
	/// native initializer.
	/// </summary>
	protected	const	string	exeRelativePath	=	@".\eXpress.exe";
	protected	const	ulong	progId			=	15;
	protected	const	ulong	versMaj			=	6;
	protected	const	ulong	versMin			=	8;
	protected	const	ulong	month			=	9;
	protected	const	ulong	year			=	2006;

	/// <summary>
	/// Each extern binds by EntryPoint, so the managed names ending in Ex can be renamed without
	/// changing which export is loaded.
	/// </summary>
	[DllImport( "AppLic.dll"
		, EntryPoint="LicVerifier_Initialize" )]
	private static extern void InitilizeEx ( 
			 string  exeFileName  
			,byte [] publicKey
			,ulong	 progID
			,ulong	 versMaj
			,ulong	 versMin
			,ulong	 month
			,ulong	 year
			);

	[DllImport( "AppLic.dll"
		, EntryPoint="LicVerifier_IsValid" )]
	private static extern int IsValidEx (
					bool bExact
				);

	[DllImport( "AppLic.dll"
		, EntryPoint="LicVerifier_GetMaintenanceRemainingDays" )]
	private static extern int GetMaintenanceRemainingDaysEx ( );

	[DllImport( "AppLic.dll"
		, EntryPoint="LicVerifier_GetMaintenanceTotalDays" )]
	private static extern int GetMaintenanceTotalDaysEx ( );

	[DllImport( "AppLic.dll"
		, EntryPoint="LicVerifier_GetTotalDays" )]
	private static extern int GetTotalDaysEx ( );

	[DllImport( "AppLic.dll"
		, EntryPoint="LicVerifier_GetRemainDays" )]
	private static extern int GetRemainDaysEx ( );

	public LicenseInfo()
	{
	}
	///<summary>
	/// License Info
	///</summary>
	public DataSet Load()
	{	DataSet dataSet = new DataSet("LicenseInfo");
		// The DataSet is returned whether or not the fetch succeeded, so callers must check
		// errorMessage to tell.
		if(	!Database.GetDataSet( "wc_sel_license_info", null, null, ref dataSet ) ) 
		{	errorMessage = Database.ErrorMessage;
		}
		return dataSet;
	}

	/// <summary>
	/// Runs before every native query rather than once, so each call initializes the verifier again
	/// with the currently resolved path.
	/// </summary>
	private void Initilize() {
		byte[] publicKey = new byte[] {
			/* license verification public key */
		};

		DataStore ds = new DataStore();
		string fileName = ds.ResolvePath( exeRelativePath );
		InitilizeEx(fileName, publicKey,  progId , versMaj,  versMin ,  month , year );
	}
	public int GetLicenseValidity(){
		Initilize();
		// The native result is passed through as an int with no mapping to bool, and the
		// exact-match flag is always true here.
		return IsValidEx(true);
	}
	public int GetMaintenanceRemainingDays(){
		Initilize();		
		return GetMaintenanceRemainingDaysEx();
	}
	public int GetMaintenanceTotalDays(){
		Initilize();
		return GetMaintenanceTotalDaysEx();
	}
	public int GetTotalDays(){
		Initilize();
		return GetTotalDaysEx();
	}
	public int GetRemainDays(){
		Initilize();
		return GetRemainDaysEx();
	}
}
}
