/*
 * Maintains master return-code rows through four stored procedures: insert, update, delete and
 * select. Each method builds matching arrays of parameter names and values for Database. A zero
 * count or a failed fetch is treated as an error, and Database.ErrorMessage is then copied into
 * the inherited errorMessage.
 */
using System.Data;
using System.Data.SqlClient;

using Brareza.DSSDK.Remoting;


namespace Brareza.DSSDK.Task
{
public class MasterReturnCode : RemotedObject
{
	public MasterReturnCode()
	{
	}

#region Master Return code maintenance
	public int Add( int code, int handler, int status, string message)
	{	int id	= 0;
		
		// Names and values pair by position, so status is sent as result and message as status.
		// Reordering either array changes what the procedure receives.
		string[] paramName	= { "code", "handler", "result", "status" };
		object[] paramValue	= { code , handler , status , message};
		
		id = Database.ExecuteNonQuery( "wc_ins_master_return_codes", paramName, paramValue ); 

		// Whatever ExecuteNonQuery returns is handed back as the id, and only zero is treated as
		// failure.
		if( id == 0) errorMessage = Database.ErrorMessage;
		
		return id;
	}

	public	bool	Update(	int id
						,	int code
						,	int handler
						,	int status
						, string message
						)
	{	int rows = 0;
		
		string[] paramName	= { "id", "code", "handler", "result", "status" };
		object[] paramValue	= { id , code , handler , status , message };
		
		rows = Database.ExecuteNonQuery( "wc_upd_master_return_codes", paramName, paramValue ); 

		if( rows == 0) errorMessage = Database.ErrorMessage;

		// Success means at least one row changed, so an id that matches no row returns false and
		// sets errorMessage.
		return rows > 0;
	}
	public	bool	Remove(	int id )
	{	bool removed;
		
		string[] paramName	= { "id" };
		object[] paramValue	= { id };

		removed = ( Database.ExecuteNonQuery( "wc_del_master_return_codes", paramName, paramValue ) > 0 );
		
		if( !removed) errorMessage = Database.ErrorMessage;

		return removed;
	}


	///<summary>
	///List Master Return code
	///</summary>
	public DataSet List()
	{	DataSet ds = new DataSet();
		// The result table is named MasterReturnCode. On failure the DataSet is still returned and
		// errorMessage is set.
		if(	!Database.GetDataSet( "wc_sel_master_return_codes", null, null, ref ds, "MasterReturnCode" ) ) errorMessage = Database.ErrorMessage;
		return ds;
	}
#endregion Master Return code maintenance

}
}
