using System;
using System.Net;
using Brareza.DSSDK.Database;

namespace Brareza.DSSDK
{
	/// <summary>
	/// Summary description for IpInterface.
	/// </summary>
	[Serializable]
	public class IpInterface
	{
		private string name = "";
		
		/// <summary>
			/// The friendly name of the interface (e.g. LAN, OAMP, NHA, etc)
			/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

        public enum InterfaceState
        {
            Down = 0,
            Up = 1
        }

		private InterfaceState state = InterfaceState.Up;

		/// <summary>
		/// The state of the interface.
		/// </summary>
		public InterfaceState State
		{
			set { state = value; }
			
			get
			{
				return state;
			}
		}

		/// <summary>
		/// Interal Database Id
		/// </summary>
		internal int interfaceId = -1;

		/// <summary>
		/// The Database Id of this interface
		/// </summary>
		public int InterfaceId
		{
			get { return interfaceId; }
		}

		
		private IPAddress address;
		
		/// <summary>
		/// The IP Address of the interface
		/// </summary>
		public IPAddress Address
		{
			set { address = value; }
			
			get
			{
				return address;
			}
		}

		private IPAddress netmask;
		
		/// <summary>
			/// The network mask of the interface
			/// </summary>
		public IPAddress Netmask
		{
			set { netmask = value; }
			
			get
			{
				return netmask;
			}
		}

		private IPAddress broadcast;
		
		/// <summary>
			/// The broadcast address of the interface
			/// </summary>
		public IPAddress Broadcast
		{
			set { broadcast = value; }
			
			get
			{
				return broadcast;
			}
		}


        /// <summary>
        /// This function sets the database id
        /// </summary>
        public void SetInterfaceId( int interfaceId )
        {
            this.interfaceId = interfaceId;
        }
    }
}
