/*
 * Wraps the stored procedures VCMonitor uses for virtual centers: listing all of them, those
 * flagged for refresh and those flagged for deletion, each returned as a new DataSet named
 * VirtualCenters, plus SetRefresh to set a center's refresh flag by computer name.
 */
using System.Data;
using Brareza.DSSDK.Database;


namespace Brareza.VMwareIntegration
{
    public class VMHostGroup
    {
        /// <summary>
        /// One ExpressDatabase per VMHostGroup, shared by all its methods.
        /// </summary>
        internal ExpressDatabase Database = new ExpressDatabase();


        public VMHostGroup()
        {            
        }

        public DataSet GetVirtualCenters()
        {
            DataSet ds = new DataSet("VirtualCenters");

            Database.GetDataSet( "wc_sel_virtual_centers", null, null, ref ds);
            return ds;
        }
        public DataSet GetVirtualCentersNeedingRefresh()
        {
            DataSet ds = new DataSet("VirtualCenters");

            Database.GetDataSet("wc_sel_vc_needing_refresh", null, null, ref ds);
            return ds;
        }
        public DataSet GetVirtualCentersNeedingDelete()
        {
            DataSet ds = new DataSet("VirtualCenters");

            Database.GetDataSet("wc_sel_vc_needing_delete", null, null, ref ds);
            return ds;
        }
        /// <summary>
        /// VCMonitor passes 0 here once it has acted on a refresh request.
        /// </summary>
        public void SetRefresh(string computer, int refresh)
        {
            string[] aparams = new string[] {"computer",
                                             "refresh"};
            object[] values = new object[] {computer,
                                            refresh};

            Database.ExecuteNonQuery("wc_set_vm_host_group_refresh", aparams, values);
        }
    }
}
