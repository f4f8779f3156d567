/*
 * Holds one static route entry's fields and supplies an empty table shaped for a grid of such
 * entries. The string setters trim their input, so stored values never carry surrounding spaces.
 * Assigning null to one of them throws NullReferenceException.
 */
using System;
using System.Data;

using Brareza.DSSDK.Remoting;
namespace Brareza.DSSDK
{
	[Serializable]
    /// <summary>
    /// Class to create a static routing item
    /// </summary>
	public class StaticRouting
	{
		private string destination;
        private string netmask = "255.255.255.255";
        private string gateway;
        private string interfacevalue;
        private int metric;
        private string flag;
        private int refvalue;
        private int use;

        public StaticRouting()
        {}

        public string Destination
        {
            set { destination = value.Trim(); }
            get { return destination; }
        }
        public string Netmask
        {
            set { netmask = value.Trim(); }
            get { return netmask; }
        }
        public string Gateway
        {
            set { gateway = value.Trim(); }
            get { return gateway; }
        }
        public string Interface
        {
            set { interfacevalue = value.Trim(); }
            get { return interfacevalue; }
        }
        public int Metric
        {
            set { metric = value; }
            get { return metric; }
        }
        public string Flag
        {
            set { flag = value.Trim(); }
            get { return flag; }
        }
        public int Ref
        {
            set { refvalue = value; }
            get { return refvalue; }
        }
        public int Use
        {
            set { use = value; }
            get { return use; }
        }
        /// <summary>
        /// Returns a new, empty DataTable with the route columns plus a row_id column. Metric, ref
        /// and use are Int16 columns, so int property values outside -32768..32767 cannot be stored
        /// in them.
        /// </summary>
        public static DataTable GetDataSet()
        {
            //Create a datatable for the Grid 
            DataTable staticRoutes = new DataTable();

            staticRoutes.Columns.Add("row_id", System.Type.GetType("System.Int32"));
            staticRoutes.Columns.Add("destination", System.Type.GetType("System.String"));
            staticRoutes.Columns.Add("netmask", System.Type.GetType("System.String"));
            staticRoutes.Columns.Add("gateway", System.Type.GetType("System.String"));
            staticRoutes.Columns.Add("interface", System.Type.GetType("System.String"));
            staticRoutes.Columns.Add("metric", System.Type.GetType("System.Int16"));
            staticRoutes.Columns.Add("flag", System.Type.GetType("System.String"));
            staticRoutes.Columns.Add("ref", System.Type.GetType("System.Int16"));
            staticRoutes.Columns.Add("use", System.Type.GetType("System.Int16"));

            return staticRoutes;
        }//end method GetDataSet
	}//end class StaticRouting

}//end namespace
