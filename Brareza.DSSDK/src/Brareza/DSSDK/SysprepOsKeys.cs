/*
 * Loads, updates and clears sysprep OS product keys through stored procedures on the inherited
 * Database, and records the database's message in errorMessage when a write affects no rows.
 */
using System;
using System.Data;

using Brareza.DSSDK.Remoting;

namespace Brareza.DSSDK
{    
    /// <summary>
    /// Summary description for SysprepOsKeys.
    /// </summary>
    public class SysprepOsKeys : RemotedObject
    {
        public SysprepOsKeys()
        {}

        public DataSet Load()
        {
            DataSet set = new DataSet("SysprepOSKeys");
            Database.GetDataSet("wc_sel_sysprep_os_keys",null,null,ref set);
            return set;
        }
        /// <summary>
        /// Each row must have os and product_key columns. A failed row does not stop the loop: the
        /// result is false if any row failed, and errorMessage keeps the last failure. An empty
        /// table returns true.
        /// </summary>
        public bool Update(DataTable dtTemp)
        {
            bool final = true;
            string os;
            string key; 

            foreach(DataRow row in dtTemp.Rows)
            {
                os = Convert.ToString(row["os"]);
                key=Convert.ToString(row["product_key"]);

                String[] names  = {"os","product_key"};
                object[] values = {os,key};

                if(!Update(names,values))
                    final = false;
            }
            return final;
        }
        bool Update(string[] names,object[] values)
        {            
            int rc = Database.ExecuteNonQuery("wc_upd_sysprep_os_keys",names,values);
            if(rc==0)
            {
                errorMessage=Database.ErrorMessage;				
            }
            return rc>0;        
        }
        /// <summary>
        /// Returns false when no rows were deleted, which includes a key list that is already
        /// empty.
        /// </summary>
        public bool RemoveAllProductKeys()
        {
            string[] names = null;
            object[] values = null;

            int rc = Database.ExecuteNonQuery("wc_del_sysprep_os_keys", names, values);
            if (rc == 0)
            {
                errorMessage = Database.ErrorMessage;
            }
            return rc > 0;
        }
        public DataSet GetUsedOSKeys()
        {
            DataSet set = new DataSet("SysprepOSKeys");
            Database.GetDataSet("wc_sel_use_sysprep_os_keys",null,null,ref set);
            return set;
        }

    }//end class SysprepOsKeys
}
