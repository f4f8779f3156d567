/*
 * Reads the first row returned by wc_sel_database_info: GetPrimaryLookup returns its
 * primary_lookup column or -1, and GetPollingInterval copies its vc_interval column into the
 * caller's variable.
 */
using System.Data;
using Brareza.DSSDK.Database;

namespace Brareza.VMwareIntegration
{
	/// <summary>
	/// Summary description for DatabaseHelper.
	/// </summary>
    internal class DatabaseHelper
	{
        /// <summary>
        /// Members take the default values 0 to 3 in declaration order; GetPrimaryLookup returns a
        /// plain int, not this type.
        /// </summary>
        public enum PRIMARY_LOOKUP 
		{
			LOOKUP_SERIAL,
            LOOKUP_ASSET,
			LOOKUP_UUID,
			LOOKUP_MAC
		};

		public static int GetPrimaryLookup()
		{
			ExpressDatabase DB = new ExpressDatabase();
			DataSet ds=new DataSet();
			
			DB.GetDataSet("wc_sel_database_info", null, null, ref ds, "DatabaseInfo");
			// Rows[0] throws if the procedure yields no rows, so an empty result never reaches the
			// -1 or false path.
			DataRow dr = ds.Tables["DatabaseInfo"].Rows[0];
			if (!dr.HasErrors)
			{
				return ExpressDatabase.ConvertInt(dr["primary_lookup"]);
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// On a row error the caller's value is left untouched and false is returned, so callers
		/// should pre-set a default.
		/// </summary>
		public static bool GetPollingInterval(ref int pollingInterval)
		{
			ExpressDatabase DB = new ExpressDatabase();
			DataSet ds=new DataSet();
			
			DB.GetDataSet("wc_sel_database_info", null, null, ref ds, "DatabaseInfo");
			DataRow dr = ds.Tables["DatabaseInfo"].Rows[0];
			if (!dr.HasErrors)
			{
				pollingInterval = ExpressDatabase.ConvertInt(dr["vc_interval"]);
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
