using System;
using System.Collections;
using System.Text;
using System.Web.Services.Protocols;
using VMware.vma;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Tools;

namespace Brareza.VMwareIntegration
{
	// Summary:
	//     Listens for VMA changes.  This class makes attempts to load and save
	//     bindings between the ESX Server and the VMA.  It assumes that the VMA
	//     will remain loaded so it retains bindings in memory
	public class cVCListener
	{
		/// <summary>
		/// Created in the constructor and never replaced, so the event handlers wired there stay
		/// attached for the object's lifetime.
		/// </summary>
		protected VmaClient vmaClient_;
		protected string vcVHandle_;
		protected ChangeListener changeListener_;
		protected Hashtable hosts_;
		protected Hashtable vms_;
		private bool listenFailed_;

		/// <summary>
		/// These four values are compared by Same, so callers can tell whether an existing listener
		/// already matches a configuration.
		/// </summary>
		protected string server_;
		protected int port_;
		protected string username_;
		protected string pw_;

		public string vcVHandle
		{
			get { return vcVHandle_; }
			set { vcVHandle_ = value; }
		}


		/// <summary>
		/// Only wires objects and events here. No network call happens until Connect, and
		/// StartListening runs from the AfterConnect event.
		/// </summary>
		public cVCListener(string server, int port, string username, string pw)
		{
			server_ = server;
			port_ = port;
			username_ = username;
			pw_ = pw;
			vmaClient_ = new VmaClient();
			changeListener_ = new ChangeListener( vmaClient_, server_);
			hosts_ = new Hashtable();
			vms_ = new Hashtable();

			vmaClient_.AfterConnect += new VmaClientEventHandler(this.vmaClient__AfterConnect);
			vmaClient_.AfterDisconnect += new VmaClientEventHandler(this.vmaClient__AfterDisconnect);
			changeListener_.OnChange += new ChangeListenerEventHandler(this.changeListener__OnChange);
		}

		/// <summary>
		/// The finalizer still calls Disconnect, so a listener that is never disconnected
		/// explicitly tries to disconnect when it is collected.
		/// </summary>
		~cVCListener()
		{
			this.Disconnect();
		}

		public bool Same(string server, int port, string user, string pw)
		{
			// Uses string Equals on the stored fields, so a null server, user or password given to
			// the constructor throws here. The comparison is case-sensitive.
			return (server_.Equals(server) && port_ == port && username_.Equals(user) && pw_.Equals(pw));
		}

		// Summary:
		//     Connects to the VMA.  This method makes a couple assumptions about the
		//     server's url format.  We try and connect to the given port with /sdk
		//     and without /sdk, and if either succeed, we are good.
		public bool Connect()
		{
			// This stays true only if the first URL form connects. It decides whether the /sdk
			// form is tried at all.
			bool success = true;
			listenFailed_ = false;

			// First we try just host:port
			// ESX 3.5 and vCenter's url is
			// https://server:port/
			try
			{
				StringBuilder url = new StringBuilder();
				url.AppendFormat("https://{0}:{1}", server_, port_);
				vmaClient_.Connect(url.ToString(), username_, pw_);
			}
			catch (Exception e)
			{
				DMLog _log = DMLog.Instance;
				// The failure is recorded before the fallback is tried. A later success clears it
				// with the empty message below.
				changeListener_.LogError(e.Message);
				success = false;
			}

			// But for ESX 3.0.3 the url is
			// https://server:port/sdk
			if (!success)
			{
				StringBuilder url = new StringBuilder();
				url.AppendFormat("https://{0}:{1}/sdk", server_, port_);
				try
				{
					vmaClient_.Connect(url.ToString(), username_, pw_);
				}
				catch (Exception e)
				{
					DMLog _log = DMLog.Instance;
					changeListener_.LogError(e.Message);
					// Both URL forms have failed. The last error logged is the one from the /sdk
					// attempt.
					return false;
				}
			}

			// A failure while setting up listening has already been logged, so the connect is
			// reported as failed.
			if (listenFailed_)
			{
				return false;
			}

			// An empty message marks the last connect as successful, replacing any error logged by
			// the first attempt.
			changeListener_.LogError("");
			return true;
		}


		// Summary:
		//     Disconnects from the VMA if we are connected to it.
		public bool Disconnect()
		{
			// Only SOAP and web exceptions are caught and turned into false. Any other exception
			// from Disconnect propagates to the caller.
			try
			{
				vmaClient_.Disconnect();
			}
			catch (SoapException e)
			{
				ShowSoapException(e);
				return false;
			}
			catch (System.Net.WebException e)
			{
				ShowWebException(e);
				return false;
			}

			return true;
		}

		public void StartListening()
		{
			try
			{
				string vcPath = vmaClient_.Vma.ResolvePath("/vcenter");
				ViewContents contents = vmaClient_.Vma.GetContents(vcPath);
				// Kept so the vcVHandle property exposes the handle of the /vcenter view after
				// listening starts.
				vcVHandle_ = contents.vHandle;

				// Do hosts first...this is constant memory, not a lot of looping;
				// also need to know host id before doing VM.
				//
				string hostPath = vmaClient_.Vma.ResolvePath("/host");
				// Hosts are walked before the VM root is registered. Each VM update needs the
				// host_id resolved in the same iteration.
				ViewContents hostContents = vmaClient_.Vma.GetContents(hostPath);
				Container hostContainer = (Container)hostContents.body;

				// Create host handles and any vmhost to agent bindings that are missing
				changeListener_.SetHostHandle(hostPath);
				changeListener_.AddHandle(hostPath, false);
				// A null item array means no hosts. The loop then runs zero times.
				for (int i = 0; hostContainer.item != null && i < hostContainer.item.Length; i++)
				{
					string hostItem = hostContainer.item[i].key;
					Host host = (Host)vmaClient_.Vma.GetContents(hostItem).body;

					int host_id = 0;
					// Hosts with an empty UUID are skipped entirely: no binding, no VM handles and
					// no entry in hosts_.
					if (host.info.uuid.Length != 0)
					{
						bool bindingExists = FindComputer(ref host, ref host_id);
						if (!bindingExists)
						{
							// AddHost's result replaces bindingExists, so a failed add also
							// suppresses the VM updates and the host handle below.
							bindingExists = changeListener_.AddHost(host, ref host_id, hostItem);
						}
						else
						{
							changeListener_.UpdateVMHost(host_id, hostItem);
						}

						// Create VM handles and any vm to agent bindings that are missing
						if (host.vm != null)
						{
							for (int j = 0; j < host.vm.Length; j++)
							{
								string vmPath = host.vm[j];
								VirtualMachine virtualMachine = (VirtualMachine)vmaClient_.Vma.GetContents(vmPath).body;

								int comp_id = 0;
								bool b = FindComputer(ref virtualMachine, ref comp_id);
								if (b)
								{
									// A known VM is updated only when its host is bound. Otherwise
									// only its handle is added.
									if (bindingExists)
									{
										changeListener_.UpdateVM(comp_id, host_id, vmPath);
									}
								}
								else
								{
									// Unknown VMs are added even when host binding failed, using
									// whatever host_id is set at that point, possibly 0.
									changeListener_.AddVM(host_id, virtualMachine, ref comp_id, vmPath);
								}

								// Add handle so we can get updates
								changeListener_.AddVMHandle(vmPath, comp_id);
							}
						}

						// Checked first because Hashtable.Add throws on a duplicate key.
						if (!hosts_.Contains(hostContainer.item[i].key))
						{
							hosts_.Add(hostContainer.item[i].key, hostContainer.item[i].name);
						}

						// Only add handle for ESX host if we decided to process it beyond VMs
						if (bindingExists)
						{
							changeListener_.AddVMHandle(hostItem, host_id);
						}
					}
				}

				string vmPathRoot = vmaClient_.Vma.ResolvePath("/vm");
				// Also add handle to root so that we will get notified if any
				// change is made to newly deployed VMs
				// We need a way to make the ChangeListener treat this root
				// item as a container in order to fire off the add new VM
				// event down the road, that is why there is a SetVMHandle() call
				// in this code, so in the ChangeListener, we can check if
				// the path is the path of our VM root, if so, fire the new
				// VM notificaiton, otherwise, just update.
				changeListener_.AddHandle(vmPathRoot, false);
				// The root path must be marked after it is added, so the change listener can treat
				// it as the container for new VMs.
				changeListener_.SetVMHandle(vmPathRoot);

				changeListener_.StartListening();
			}
			catch (SoapException e)
			{
				// A failure here stops setup. The error is logged and the failure is recorded for
				// Connect.
				listenFailed_ = true;
				changeListener_.LogError(e.Message);
				ShowSoapException(e);
			}
			catch (System.Net.WebException e)
			{
				listenFailed_ = true;
				changeListener_.LogError(e.Message);
				ShowWebException(e);
			}
		}
		
		private void vmaClient__AfterConnect(object sender, VmaClientEventArgs e)
		{
			this.StartListening();
		}

		/// <summary>
		/// Strips spaces and dashes and then needs exactly 32 characters. A 32-character value
		/// becomes 8:8:8:8, for example "0123456789abcdef0123456789abcdef" becomes
		/// "01234567:89abcdef:01234567:89abcdef". The offsets 17 and 26 count the colons already
		/// inserted. Other lengths return false, with the stripped form left in uuid.
		/// </summary>
		public static bool ConvertUUID(ref string uuid)
		{
			uuid = uuid.Replace(" ", "");
			uuid = uuid.Replace("-", "");
			if (uuid.Length == 32)
			{
				uuid = uuid.Insert(8, ":");
				uuid = uuid.Insert(17, ":");
				uuid = uuid.Insert(26, ":");
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only colons are removed, so a MAC written as "00:50:56:aa:bb:cc" becomes "005056aabbcc".
		/// Always returns true.
		/// </summary>
		public static bool ConvertMAC(ref string mac)
		{
			mac = mac.Replace(":", "");
			return true;
		}

		/// <summary>
		/// Tried in the fixed order MAC, IP, UUID. Empty strings skip their lookup, and the first
		/// match wins.
		/// </summary>
		public static bool FindComputer(ref int comp_id, string strMac, string strIp, string strUUID)
		{
			if (strMac.Length > 0 && FindComputerByMAC(strMac, ref comp_id))
			{
				return true;
			}
			else if (strIp.Length > 0 && FindComputerByIP(strIp, ref comp_id))
			{
				return true;
			}
			else if (strUUID.Length > 0 && FindComputerByUUID(strUUID, ref comp_id))
			{
				return true;
			}
			return false;
		}

		public static bool FindComputer(ref VirtualMachine virtualMachine, ref int comp_id)
		{
			// A lookup setting of 3 tries MAC before UUID. Any other value tries UUID first.
			int primary = DatabaseHelper.GetPrimaryLookup();
			switch ( primary )
			{
				case 3:
					if ( FindComputerByMAC(ref virtualMachine, ref comp_id) )
						return true;
					if (FindComputerByUUID(virtualMachine.info.uuid, ref comp_id))
						return true;
					break;
				default:
					if (FindComputerByUUID(virtualMachine.info.uuid, ref comp_id))
						return true;
					if (FindComputerByMAC(ref virtualMachine, ref comp_id))
						return true;
					break;
			}
			return false;
		}

		
		public static bool FindComputer(ref Host host, ref int comp_id)
		{
			int primary = DatabaseHelper.GetPrimaryLookup();
			switch ( primary )
			{
				case 3:
					// With setting 3, hosts fall back to hostname lookup. Otherwise only the UUID
					// is used.
					if ( FindComputerByUUID(host.info.uuid, ref comp_id) )
						return true;
					if ( FindComputerByHostname(host.info.hostname, ref comp_id) )
							return true;
					break;
				default:
					if ( FindComputerByUUID(host.info.uuid, ref comp_id) )
						return true;
					break;
			}
			return false;
		}

		public static bool FindComputerByMAC(string mac, ref int comp_id)
		{
			if (mac.Length == 0)
			{
				return false;
			}

			ExpressDatabase db = new ExpressDatabase();
			ConvertMAC(ref mac);
            string[] keys = { "mac" };
            object[] vals = { mac };
			// The cast assumes the procedure returns a non-null Int32. An id of 0 means not found
			// and leaves comp_id unchanged.
			int id = (Int32)db.ExecuteScalar("wc_find_computer_by_mac", keys, vals);

			if (id != 0)
			{
				comp_id = id;
			}

			return (id != 0);

		}


		public static bool FindComputerByIP(string ip, ref int comp_id)
		{
			if (ip.Length == 0)
			{
				return false;
			}

			ExpressDatabase db = new ExpressDatabase();
            string[] keys = { "ip" };
            object[] vals = { ip };
			int id = (Int32)db.ExecuteScalar("wc_find_computer_by_ip", keys, vals);

			if (id != 0)
			{
				comp_id = id;
			}

			return (id != 0);
		}

		public static bool FindComputerByMAC(ref VirtualMachine virtualMachine, ref int comp_id )
		{
			// netSpecified guards against a net section that was not supplied. Adapters are tried
			// in order until one MAC matches.
			if ( virtualMachine.hardware != null && virtualMachine.hardware.netSpecified && virtualMachine.hardware.net.adapter != null )
			{
				for ( int i = 0 ; i < virtualMachine.hardware.net.adapter.Length ; i++ )
				{
					if ( FindComputerByMAC(virtualMachine.hardware.net.adapter[i].address, ref comp_id) )
					{
						return true;
					}
				}
			}
			return false;
		}

		public static bool FindComputerByUUID(string uuid, ref int comp_id)
		{
			if (uuid.Length == 0) 
			{
				return false;
			}	

			ExpressDatabase db = new ExpressDatabase();

			// The return value is ignored. A UUID that does not have 32 hex characters is queried
			// in its stripped form.
			ConvertUUID( ref uuid );

			string[] keys = { "uuid" };
			object[] vals = { uuid };
			int id = (Int32) db.ExecuteScalar( "wc_find_computer_by_uuid", keys, vals );

			if ( id != 0 )
			{
				comp_id = id;
			}

			return ( id != 0 );
		}

		public static bool FindComputerByHostname(string hostname, ref int comp_id)
		{
			if (hostname.Length == 0) 
			{
				return false;
			}	

			ExpressDatabase db = new ExpressDatabase();
			// id stays 0 here, so this method always returns false and never changes comp_id.
			int id = 0;

			if ( id != 0 )
			{
				comp_id = id;
			}

			return ( id != 0 );
		}

		
		private void vmaClient__AfterDisconnect(object sender, VmaClientEventArgs e)
		{
			// Clears the change listener's state so a later connect can rebuild its handles from
			// scratch.
			changeListener_.Reset();
		}


		private void changeListener__OnChange(object sender, ChangeListenerEventArgs e)
		{
			Console.WriteLine("OnChange");
		}


		// Summary:
		//     General method for displaying SOAP error messages
		public static void ShowSoapException(SoapException err)
		{
		}


		// Summary:
		//     General method for displaying New messages
		public static void ShowWebException(System.Net.WebException err)
		{
		}

	}

}
