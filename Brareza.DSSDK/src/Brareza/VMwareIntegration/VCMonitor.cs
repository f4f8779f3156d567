/*
 * Keeps the database's host and virtual machine records in step with the virtual centers listed in
 * the database. MonitorVCs never exits its loop: it first connects every listed center, then every
 * 60 seconds handles centers flagged for deletion or refresh, and every polling_interval
 * iterations re-syncs all of them. For each center, ConnectVC2X is tried first; it logs into the
 * SDK web service, walks the inventory and inserts or relinks computer rows. If that fails and
 * IsUniqueVirtualCenter agrees, a cVCListener is connected and kept in the listeners list. The
 * outcome is written back per center as status text through stored procedures called via
 * ExpressDatabase.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Net;
using System.Globalization;
using System.Data;
using VMware.vma;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;


namespace Brareza.VMwareIntegration
{
    public class VCMonitor
    {
        /// <summary>
        /// Value-type record of one guest's name, MAC, UUID and IP as read in ConnectVC2X; each
        /// string starts as "" there, so an unreported property stays empty rather than null.
        /// </summary>
        public struct VM
        {
            public string strName;
            public string strMac;
            public string strUUID;
            public string strIp;

            public VM(string strVMName, string strVMMac, string strVMUUID, string strVMIp)
            {
                this.strName = strVMName;
                this.strMac = strVMMac;
                this.strUUID = strVMUUID;
                this.strIp = strVMIp;
            }
        }

        /// <summary>
        /// One SOAP client is reused for every ConnectVC2X call.
        /// </summary>
        private VimApi.VimService _vim_svc = null;
		/// <summary>
		/// Replaced on each ConnectVC2X call and read again by that call's finally block for
		/// Logout.
		/// </summary>
		private VimApi.ServiceContent _vim_svc_content = null;
		/// <summary>
		/// Fixed reference with type and value ServiceInstance, set once in the constructor and
		/// passed to RetrieveServiceContent as the entry point.
		/// </summary>
		private VimApi.ManagedObjectReference _vim_svc_ref = null;

		/// <summary>
		/// cVCListener objects whose Connect succeeded; AddListener is the only place entries are
		/// added, and the delete pass removes them.
		/// </summary>
		private ArrayList listeners = new ArrayList();

        public VCMonitor()
		{
			// ServicePointManager.CertificatePolicy is static, so this CertPolicy instance governs
			// every HTTPS request in the application domain, not only this monitor's.
			System.Net.ServicePointManager.CertificatePolicy = new CertPolicy();

			_vim_svc_ref = new VimApi.ManagedObjectReference();
			_vim_svc_ref.type = "ServiceInstance";
			_vim_svc_ref.Value = "ServiceInstance";
			_vim_svc=new VimApi.VimService();
			// Without a CookieContainer the proxy keeps no cookies, and calls after Login would
			// not carry the session cookie that Login sets.
			_vim_svc.CookieContainer=new CookieContainer();  
		}
		/// <summary>
		/// Finalizer disposes the shared SOAP client; the class offers no explicit Dispose.
		/// </summary>
		~VCMonitor()
		{
			if(_vim_svc!=null)
				_vim_svc.Dispose();
		}


		/// <summary>
		/// The loop has no exit condition; only an exception thrown outside the two try blocks,
		/// such as from the GetPollingInterval call before the loop, ends the method.
		/// </summary>
		public void MonitorVCs()
		{
			//
			//  in here, figure out what vcs have to be connected
			//
			int count=0;
            // Used when GetPollingInterval reports a row error. One unit is one loop iteration of
            // about 60 seconds plus work time, so 30 means a full pass roughly every half hour.
            int polling_interval = 30;
            try
            {
                VMHostGroup vmHostGroup = new VMHostGroup();
                DataSet ds = vmHostGroup.GetVirtualCenters();

                // An exception for one row leaves the whole foreach, so the remaining centers wait
                // until the loop below reaches them.
                foreach (DataRow dr in ds.Tables[0].Rows) 
                {
                    // Decrypted once per row and reused for the SDK login, the uniqueness check
                    // and the listener.
                    string sPassword = AESPassword.Decrypt(Convert.ToString(dr["password"]));
                    // Order per center: SDK login first; only if it fails is a listener
                    // considered, and only when no existing listener reports the same vHandle.
                    if (ConnectVC2X(Convert.ToInt32(dr["virtual_machine_host_group_id"]), Convert.ToString(dr["computer"]), 
                        Convert.ToInt32(dr["port"]), Convert.ToString(dr["username"]), 
                        sPassword))
                    {
                        setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Connected as VC 2.x");
                    }
                    else if (IsUniqueVirtualCenter(Convert.ToString(dr["computer"]), Convert.ToInt32(dr["port"]), 
                                Convert.ToString(dr["username"]), sPassword))
                    {
                        if (!AddListener(Convert.ToString(dr["computer"]), Convert.ToInt32(dr["port"]), 
                                Convert.ToString(dr["username"]), sPassword))
                        {
                            setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Failed to connect as VC 1.x");
                        }
                        else
                        {
                            setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Connected as VC 1.x");
                        }
                    }
                    else
                    {
                        setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "A virtual machine host group is already registered for the virtual center");
                    }
                }
            } 
            catch (Exception x) 
            {
                // The message is only captured in a local variable; execution continues into the
                // polling loop.
                string strS = x.Message;
            }

            DatabaseHelper.GetPollingInterval(ref polling_interval);

            while(true)
			{
				try
				{
                    // The sleep comes first, so the first delete, refresh or full pass runs about
                    // 60 seconds after the initial pass.
                    Thread.Sleep((60 * 1000));

                    VMHostGroup vmHostGroup  = new VMHostGroup();
                    DataSet ds = vmHostGroup.GetVirtualCentersNeedingDelete();
                    // Rows are processed only when the procedure yields exactly one table.
                    if (ds.Tables.Count==1)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows) 
                        {

                            string sPassword = AESPassword.Decrypt(Convert.ToString(dr["password"]));							
							// The matching listener is dropped so HaveListener and
							// IsUniqueVirtualCenter stop seeing it; the center's row is deleted
							// whether or not a listener existed.
							cVCListener listener = FindListener(Convert.ToString(dr["computer"]), 
										   						Convert.ToInt32(dr["port"]), Convert.ToString(dr["username"]), 
										   						sPassword);                            if (listener != null)
                            {
                                listeners.Remove(listener);
                            }

                            ExpressDatabase db = new ExpressDatabase();
                            string[] aparams = new string[] {"virtual_center_id"};
                            object[] values = new object[] {Convert.ToInt32(dr["virtual_machine_host_group_id"])};

                            // The host group id is passed under the parameter name
                            // virtual_center_id.
                            db.ExecuteNonQuery("wc_del_virtual_center", aparams, values);							
                        }
                    }

					// Each flagged row gets the same decision order as the initial pass, and
					// SetRefresh(computer, 0) clears its flag in each branch that acts on it.
					ds = vmHostGroup.GetVirtualCentersNeedingRefresh();
					if (ds.Tables.Count==1)
					{
						foreach (DataRow dr in ds.Tables[0].Rows) 
						{
							string sPassword = AESPassword.Decrypt(Convert.ToString(dr["password"]));
							if (ConnectVC2X(Convert.ToInt32(dr["virtual_machine_host_group_id"]), Convert.ToString(dr["computer"]), 
								Convert.ToInt32(dr["port"]), Convert.ToString(dr["username"]), 
								sPassword))
							{
                                vmHostGroup.SetRefresh(Convert.ToString(dr["computer"]), 0);
                                setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Connected as VC 2.x");
							}
							else if (IsUniqueVirtualCenter(Convert.ToString(dr["computer"]), Convert.ToInt32(dr["port"]), 
										Convert.ToString(dr["username"]), sPassword))
							{
								// A listener already held for these exact credentials is restarted
								// rather than duplicated; otherwise a new one is created.
								if(!HaveListener(Convert.ToString(dr["computer"]), Convert.ToInt32(dr["port"]), 
									   Convert.ToString(dr["username"]), sPassword))
								{
                                    // The flag is cleared before AddListener, so a failed listener
                                    // connect is not retried as a listener until the center is
                                    // flagged again; the full pass never creates listeners.
                                    vmHostGroup.SetRefresh(Convert.ToString(dr["computer"]), 0);
									if (!AddListener(Convert.ToString(dr["computer"]), Convert.ToInt32(dr["port"]), 
											Convert.ToString(dr["username"]), sPassword))
									{
										setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Failed to connect as VC 1.x");
									}
									else
									{
										setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Connected as VC 1.x");
									}
								}
								else
								{
									sPassword = AESPassword.Decrypt(Convert.ToString(dr["password"]));
									cVCListener listener = FindListener(Convert.ToString(dr["computer"]), 
																				Convert.ToInt32(dr["port"]), Convert.ToString(dr["username"]), 
																				sPassword);
									// HaveListener just matched with the same arguments, so
									// FindListener returns that listener here.
									if (listener != null)
									{
                                        vmHostGroup.SetRefresh(Convert.ToString(dr["computer"]), 0);
										// No status is written on this path; the existing listener
										// is only told to start listening again.
										listener.StartListening();
									}
								}
							}
							else
							{
                                vmHostGroup.SetRefresh(Convert.ToString(dr["computer"]), 0);
                                setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "A virtual machine host group is already registered for the virtual center");
							}
						}
					}

					// count goes up once per iteration; with polling_interval 30 the full pass
					// runs on every 30th iteration, and count restarts at 0 after each successful
					// reload. A polling_interval of 0 makes % throw DivideByZeroException, which
					// the catch below absorbs, so the full pass never runs.
					if((++count) % polling_interval == 0)
					{
						// Covers every registered center, not just flagged ones; unlike the
						// refresh pass it only reconnects an existing listener and never adds one.
						ds = vmHostGroup.GetVirtualCenters();
					
						foreach (DataRow dr in ds.Tables[0].Rows) 
						{
							string sPassword = AESPassword.Decrypt(Convert.ToString(dr["password"]));
							if (ConnectVC2X(Convert.ToInt32(dr["virtual_machine_host_group_id"]), Convert.ToString(dr["computer"]), 
								Convert.ToInt32(dr["port"]), Convert.ToString(dr["username"]), 
								sPassword))
							{
								setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Connected as VC 2.x");
							}
							else if (HaveListener(Convert.ToString(dr["computer"]), Convert.ToInt32(dr["port"]), 
									Convert.ToString(dr["username"]), sPassword))
							{
								cVCListener pListener = FindListener(Convert.ToString(dr["computer"]), Convert.ToInt32(dr["port"]), Convert.ToString(dr["username"]), sPassword);
								// HaveListener matched just before with the same arguments, so
								// pListener is not null here.
								if (!pListener.Connect())
								{
									setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Failed to connect as VC 1.x");
								}
								else
								{
									setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Connected as VC 1.x");
								}
							}
							else
							{
								// Reached when SDK login failed and no listener is held for these
								// credentials.
								setVirtualCenterStatusByVcId(Convert.ToInt32(dr["virtual_machine_host_group_id"]), "Connection attempt to VC 2.x failed");
							}
						}
						// The interval is reloaded only after a full pass, so a changed
						// vc_interval applies from the next cycle; count resets only when the read
						// succeeds.
						if (DatabaseHelper.GetPollingInterval(ref polling_interval)) 
							count=0; // need to refresh
					}
				}
				catch(Exception x)
				{
					// A failure anywhere in an iteration abandons the rest of that iteration; the
					// loop then sleeps and starts again.
					string strS=x.Message; 
				}
			}
		}


		/// <summary>
		/// Logs into the center's SDK endpoint, reads every host with its VMs, and rebuilds this
		/// center's host and VM links in the database. Any exception makes it return false, and
		/// Logout is attempted in finally on every path.
		/// </summary>
		private bool ConnectVC2X(int vc_id, string strVCName, int port, string username, string pw)
		{
			bool retval = true;
			
			try
			{
                _vim_svc.Url = string.Format(CultureInfo.CurrentCulture, "https://{0}:{1}/sdk", strVCName, port);
				// The content supplies the sessionManager, rootFolder and propertyCollector
				// references used below.
				_vim_svc_content  = _vim_svc.RetrieveServiceContent(_vim_svc_ref);
				_vim_svc.Login(_vim_svc_content.sessionManager,username,pw, null);

                // Steps from a Datacenter into its hostFolder, then hands back to the folder walk
                // named traverseChild.
                VimApi.TraversalSpec hostFolderTraverseToCompute = new VimApi.TraversalSpec();
                hostFolderTraverseToCompute.type = "Datacenter";
                hostFolderTraverseToCompute.path = "hostFolder";
                hostFolderTraverseToCompute.selectSet = new VimApi.SelectionSpec[1];
                hostFolderTraverseToCompute.selectSet[0] = new VimApi.SelectionSpec();
                hostFolderTraverseToCompute.selectSet[0].name = "traverseChild";

                // Steps from a ComputeResource to its host list, which is where HostSystem objects
                // are reached.
                VimApi.TraversalSpec computeTraverseToHost = new VimApi.TraversalSpec();
                computeTraverseToHost.type = "ComputeResource" ;
                computeTraverseToHost.path = "host";

                // Recursive walk of Folder.childEntity: selectSet[0] is a bare SelectionSpec named
                // traverseChild, a by-name reference back to this spec, so nested folders are
                // followed to any depth.
                VimApi.TraversalSpec visitFolders = new VimApi.TraversalSpec();
                visitFolders.type = "Folder";
                visitFolders.name = "traverseChild";
                visitFolders.path = "childEntity";
                visitFolders.selectSet = new VimApi.SelectionSpec[] {new VimApi.SelectionSpec(), hostFolderTraverseToCompute, computeTraverseToHost};
                visitFolders.selectSet[0].name = visitFolders.name;

                VimApi.ObjectSpec objectSpec = new VimApi.ObjectSpec();
                // The walk starts at the inventory's root folder.
                objectSpec.obj = _vim_svc_content.rootFolder;
                objectSpec.selectSet = new VimApi.SelectionSpec[] {visitFolders};

                // Only HostSystem objects are reported, and for each of them only the vm, config
                // and summary properties.
                VimApi.PropertySpec propertyFilter = new VimApi.PropertySpec();
                propertyFilter.type = "HostSystem";
                propertyFilter.all = false;
                propertyFilter.pathSet = new string[] {"vm", "config", "summary"};

                VimApi.PropertyFilterSpec propertySpec = new VimApi.PropertyFilterSpec();
                propertySpec.propSet = new VimApi.PropertySpec[] {propertyFilter};
                propertySpec.objectSet = new VimApi.ObjectSpec[] {objectSpec};

                // One ObjectContent per host; a null result skips all database changes, so
                // existing links stay as they were.
                VimApi.ObjectContent[] oc = _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, new VimApi.PropertyFilterSpec[] {propertySpec});
                if (oc != null)
                {
					// Every host and VM link to this center is removed before relinking, so
					// anything no longer reported loses its link; if a later step throws, the
					// removal stands and the method returns false.
					RemoveHostAndVMLinksToVC(vc_id);

                    // Holds the VMs of the current host only and is cleared after each host.
                    ArrayList vmList = new ArrayList();
                    foreach (VimApi.ObjectContent objContent in oc)
                    {
                        // Host fields start empty and stay empty when the matching property is
                        // absent.
                        string strIp = "";
                        string strMac = "";
                        string strHostName = "";
                        string strUUID = "";
     
                        // Properties may arrive in any order, so each one is recognised by name.
                        for (int pi=0;pi<objContent.propSet.Length;pi++)
                        {
                            Console.WriteLine(objContent.propSet[pi].val);

                            if (objContent.propSet[pi].name.Equals("summary"))
                            {
                                // hardware may be null, leaving strUUID empty; config is read
                                // without a null check.
                                VimApi.HostHardwareSummary hardware = ((VimApi.HostListSummary) objContent.propSet[pi].val).hardware;
                                if (hardware != null)
                                {
                                    strUUID = ((VimApi.HostListSummary) objContent.propSet[pi].val).hardware.uuid;
                                }
                                strHostName = ((VimApi.HostListSummary) objContent.propSet[pi].val).config.name;
                                Console.WriteLine(strHostName);
                                Console.WriteLine(strUUID);
                            }
                            else if (objContent.propSet[pi].name.Equals("vm"))
                            {
                                // The vm property is an array of references, and each VM's guest
                                // and config are fetched by a separate RetrieveProperties call,
                                // one round trip per VM.
                                System.Array array = (System.Array) objContent.propSet[pi].val;
                                for (int i = 0; i < array.Length; i++)
                                {
                                    VimApi.ManagedObjectReference vmRef = null;
                                    vmRef = new VimApi.ManagedObjectReference();
                                    vmRef = (VimApi.ManagedObjectReference)array.GetValue(i);

                                    VimApi.ObjectSpec objSpec2 = new VimApi.ObjectSpec();
                                    objSpec2.obj = vmRef;

                                    VimApi.PropertySpec propertyFilter2 = new VimApi.PropertySpec();
                                    propertyFilter2.type = "VirtualMachine";
                                    propertyFilter2.all = false;
                                    propertyFilter2.pathSet = new string[] {"guest", "config"};

                                    VimApi.PropertyFilterSpec propertySpec2 = new VimApi.PropertyFilterSpec();
                                    propertySpec2.propSet = new VimApi.PropertySpec[] {propertyFilter2};
                                    propertySpec2.objectSet = new VimApi.ObjectSpec[] {objSpec2};

                                    VimApi.ObjectContent[] vmOC = _vim_svc.RetrieveProperties(_vim_svc_content.propertyCollector, new VimApi.PropertyFilterSpec[] {propertySpec2});

                                    if (vmOC != null)
                                    {
                                        foreach (VimApi.ObjectContent vm in vmOC)
                                        {
                                            if (vm != null)
                                            {
                                                string strVMName = "";
                                                string strVMMac = "";
                                                string strVMUUID = "";
                                                string strVMIp = "";

                                                // Both guest and config may set strVMMac, so
                                                // whichever of them appears later in propSet decides
                                                // the MAC.
                                                for (int i2 = 0; i2 < vm.propSet.Length; i2++)
                                                {
                                                    if (vm.propSet[i2].name.Equals("guest"))
                                                    {
                                                        VimApi.GuestInfo guest = (VimApi.GuestInfo)vm.propSet[i2].val;
                                                        if (guest.ipAddress != null)
                                                        {
                                                            strVMIp = guest.ipAddress;
                                                            Console.WriteLine(guest.ipAddress);
                                                        }
                                                        if(guest.net != null && guest.net.Length>0)
                                                        {
                                                            if(guest.net[0].macAddress != null)
                                                            {
                                                                strVMMac = guest.net[0].macAddress;
                                                            }
                                                            if(guest.net[0].ipAddress != null && guest.net[0].ipAddress.Length>0)
                                                            {
                                                                strVMIp = guest.net[0].ipAddress[0];
                                                            }
                                                        }
                                                    }
                                                    else if (vm.propSet[i2].name.Equals("config"))
                                                    {
                                                        strVMName = ((VimApi.VirtualMachineConfigInfo)vm.propSet[i2].val).name;
                                                        strVMUUID = ((VimApi.VirtualMachineConfigInfo)vm.propSet[i2].val).uuid;
														System.Array devices = ((VimApi.VirtualMachineConfigInfo)vm.propSet[i2].val).hardware.device;
														// The scan runs from the last device to the first
														// and stops at the first match with a MAC, so the
														// highest-index such card is used.
														for (int k = devices.Length - 1; k >= 0; k--)
														{
															// The match is on ToString text, so only objects
															// whose ToString returns exactly this string count
															// and other device classes are skipped.
															if (devices.GetValue(k).ToString().Equals("VimApi.VirtualPCNet32"))
															{
																VimApi.VirtualEthernetCard virtualEthernetCard = (VimApi.VirtualEthernetCard)devices.GetValue(k);
																if (virtualEthernetCard.macAddress != null)
																{
																	strVMMac = virtualEthernetCard.macAddress;
																	Console.WriteLine(virtualEthernetCard.macAddress);
																	break;
																}
															}
														}
                                                    }
                                                }

                                                VM v = new VM(strVMName, strVMMac, strVMUUID, strVMIp);
                                                vmList.Add(v);
                                            }
                                        }
                                    }
                                    Console.WriteLine(vmRef.ToString());
                                }
                            }
                            else if (objContent.propSet[pi].name.Equals("config"))
							{
								// Only the first console virtual NIC is used because the loop
								// breaks after one pass; a null array leaves strMac and strIp
								// empty.
								VimApi.HostVirtualNic[] consoleNic = ((VimApi.HostConfigInfo)objContent.propSet[pi].val).network.consoleVnic;
								for (int i = 0; consoleNic != null && i < consoleNic.Length; i++)
								{
									strMac = consoleNic[i].spec.mac;
									Console.WriteLine(strMac);
									strIp = consoleNic[i].spec.ip.ipAddress; 
									Console.WriteLine(strIp);
									break;
								}
							}
							else
							{
								Console.WriteLine("unexpected data returned");
							}
                        }

						int host_id = 0;
                        // The host is looked up by MAC, IP and UUID; if found it is relinked with
                        // host id 0, otherwise AddHost inserts it and links it itself.
                        if (!cVCListener.FindComputer(ref host_id, strMac, strIp, strUUID))
                        {
                            AddHost(vc_id, strHostName, strMac, strUUID, ref host_id);
						}
                        else
						{
						 	SetVCandHostID(host_id, vc_id, 0);
						}

						// host_id stays 0 when AddHost's insert reports nothing, and then none of
						// this host's VMs are stored.
						if (host_id > 0)
						{
							foreach (VM vm in vmList)
							{
                                int vm_id = 0;
								// Each VM gets the same find-or-insert handling, linked to both
								// the center and this host.
								if (!cVCListener.FindComputer(ref vm_id, vm.strMac, vm.strIp, vm.strUUID))
								{ 
									AddVM(vc_id, host_id, vm.strName, vm.strMac, vm.strUUID, ref vm_id);
								}
								else
								{
									SetVCandHostID(vm_id, vc_id, host_id);				
								}
							}
						}
                        vmList.Clear();
                    }
                }
            }
            catch (Exception x)
            {
	            // The failure only reaches the console; the caller sees false and moves on to the
	            // listener path.
	            Console.WriteLine(strVCName + " " + port + " " + x.Message);
				retval = false;
            }
            finally 
            { 
                // Logout runs even after a failed login, and its own exception is only written to
                // the console.
                try 
                {
                    _vim_svc.Logout(_vim_svc_content.sessionManager);
                } 
                catch (Exception y) 
                {
                    Console.WriteLine(y.Message);
                }
            }
            return retval;
        }

		/// <summary>
		/// Returns false only when a VMA connection succeeds and a held listener has the same
		/// vHandle, compared case-insensitively. A failed connect counts as unique, so the caller
		/// goes on to try a listener.
		/// </summary>
		private bool IsUniqueVirtualCenter(string server, int port, string user, string pw)
		{
			VmaClient vmaClient = new VmaClient();

			StringBuilder url;

			try
			{
				url=new StringBuilder();
				url.AppendFormat("https://{0}:{1}",server,port);
											
				vmaClient.Connect(url.ToString(),user,pw);
			} 
			catch(Exception)
			{ 
				//
				// we couldn't connect to VC 1.0
				//
				return true;
			}				

			// The /vcenter contents supply the vHandle compared against each listener's vcVHandle.
			string path=vmaClient.Vma.ResolvePath("/vcenter");

			ViewContents contents=vmaClient.Vma.GetContents(path);


			
			foreach (cVCListener listener in listeners)
			{
				if (string.Compare(contents.vHandle, listener.vcVHandle, true) == 0)
				{
					return(false);
				}
			}
			vmaClient.Disconnect();
            

			return true;
		}

		/// <summary>
		/// Writes status text for a center identified by computer name and returns true when the
		/// procedure's scalar result is non-zero.
		/// </summary>
		public static bool setVirtualCenterStatus(string computer, string status)
		{
			string[] aparams = new string[] {"vc",
                                             "status"};
			// Keeps the first 254 characters; a 300-character message is stored as its first 254.
			if (status.Length > 254)
			{
				status = status.Substring(0, 254);
			}

			object[] values = new object[] {computer,
                                            status};

            ExpressDatabase db = new ExpressDatabase();
            int retval = (int)db.ExecuteScalar("wc_set_vc_status", aparams, values);
            return (retval == 0 ? false : true);
		}

		/// <summary>
		/// Same as setVirtualCenterStatus but keyed by the center's id, which is passed under the
		/// parameter name vc.
		/// </summary>
		public static bool setVirtualCenterStatusByVcId(int vcId, string status)
		{
			string[] aparams = new string[] {"vc",
                                             "status"};
			if (status.Length > 254)
			{
				status = status.Substring(0, 254);
			}

			object[] values = new object[] {vcId,
                                            status};

            ExpressDatabase db = new ExpressDatabase();
			int retval = (int)db.ExecuteScalar("wc_set_vc_status_by_vc_id", aparams, values);
            return (retval == 0 ? false : true);
 		}

		/// <summary>
		/// The listener is kept only if its first Connect succeeds, so a failure leaves no entry
		/// and the next attempt builds a new object.
		/// </summary>
		private bool AddListener(string server, int port, string user, string pw)
		{
			cVCListener listener = new cVCListener(server, port, user, pw);

			bool gotIt = listener.Connect();

			if (gotIt)
			{
				listeners.Add(listener);
			}
			return gotIt;
		}

		/// <summary>
		/// Linear search with cVCListener.Same on all four values, so the same server reached with
		/// other credentials counts as a different listener.
		/// </summary>
		private bool HaveListener(string comp, int port, string user, string pw)
		{
			foreach (cVCListener listener in listeners)
			{
				if (listener.Same(comp, port, user, pw))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same search as HaveListener, but returns the first match, or null when none matches.
		/// </summary>
		private cVCListener FindListener(string comp, int port, string user, string pw)
		{
			foreach (cVCListener listener in listeners)
			{
				if (listener.Same(comp, port, user, pw))
				{
					return listener;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns true when ExecuteNonQuery reports a non-zero result for wc_remove_links_to_vc.
		/// </summary>
		public static bool RemoveHostAndVMLinksToVC(int vc_id)
		{
			string[] aparams = new string[] {"vc_id"};
			object[] values = new object[] {vc_id};

            ExpressDatabase db = new ExpressDatabase();
            int retval = db.ExecuteNonQuery("wc_remove_links_to_vc", aparams, values);
            return (retval == 0 ? false : true);
 		}		
 
		/// <summary>
		/// ConnectVC2X passes host_id 0 for hosts and the parent host's id for VMs.
		/// </summary>
		public static bool SetVCandHostID(int comp_id, int vc_id, int host_id)
		{
			string[] aparams = new string[] {"comp_id",
                                             "vc_id",
                                             "host_id"};
			object[] values = new object[] {comp_id,
											vc_id,
                                            host_id};

            ExpressDatabase db = new ExpressDatabase();
            int retval = db.ExecuteNonQuery("wc_set_vms_vc_and_host", aparams, values);
            return (retval == 0 ? false : true);
       }

		/// <summary>
		/// Inserts a host as a computer row, then hides it, links it to the center with no parent
		/// host and records its MAC as NIC 0. hostID is written only when the insert succeeds, and
		/// the return value says whether it did.
		/// </summary>
		public static bool AddHost(int vc_id, string strName, string strMac, string strUUID, ref int hostID)
		{
			bool retval = false;
			int tempID = 0;
			// The UUID is converted in place before insertion, so the stored text is the converted
			// form.
			cVCListener.ConvertUUID(ref strUUID);

			// Names and values pair by position, 25 each: name and ip_hostname both get strName,
			// uuid gets the converted UUID and every other column gets DBNull.Value, so a new
			// column must go into both arrays at the same index.
			string[] aparams = new string[] {"name",
											 "ip_hostname",
											 "group_id",
											 "lic_os_user",
											 "lic_os_org",
											 "lic_os_key",
											 "domain_member",
											 "domain_name",
											 "nw_pref_server",
											 "nw_pref_tree",
											 "nw_nds_context",
											 "nw_user_name",
											 "nw_login_to_tree",
											 "nw_run_scripts",
											 "asset_tag",
											 "serial_num",
											 "os",
											 "last_wol_attempt",
											 "manuf",
                                             "expire",
											 "win_dir",
											 "logged_on_user",
											 "limited_license",
											 "last_inventory",
											 "uuid"};

			object[] values = new object[] {strName,
											strName,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											strUUID};
			ExpressDatabase db = new ExpressDatabase();
            // tempID receives the new row's id through the ref overload.
            if (db.ExecuteNonQuery("ins_computer", aparams, values, ref tempID) != 0)
			{
				hostID = tempID;
				// The results of these follow-up calls are ignored; success depends only on the
				// insert.
				MakeHidden(hostID);
				SetVCandHostID(hostID, vc_id, 0);
				AddNic(hostID, strMac, 0);
				retval = true;
			}
			return retval;
		}

		/// <summary>
		/// Same insert as AddHost, but the new row is linked to both the center and host_id.
		/// </summary>
		public static bool AddVM(int vc_id, int host_id, string strName, string strMac, string strUUID, ref int vmID)
		{
			bool retval = false;
			int tempID = 0;
			cVCListener.ConvertUUID(ref strUUID);
			string[] aparams = new string[] {"name",
											 "ip_hostname",
											 "group_id",
											 "lic_os_user",
											 "lic_os_org",
											 "lic_os_key",
											 "domain_member",
											 "domain_name",
											 "nw_pref_server",
											 "nw_pref_tree",
											 "nw_nds_context",
											 "nw_user_name",
                                             "nw_login_to_tree",
											 "nw_run_scripts",
											 "asset_tag",
											 "serial_num",
											 "os",
											 "last_wol_attempt",
											 "manuf",
                                             "expire",
											 "win_dir",
											 "logged_on_user",
											 "limited_license",
											 "last_inventory",
											 "uuid"};

			object[] values = new object[] {strName,
											strName,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
                                            DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
                                            DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											DBNull.Value,
											strUUID};
			ExpressDatabase db = new ExpressDatabase();
			if (db.ExecuteNonQuery("ins_computer", aparams, values, ref tempID) != 0)
			{
				vmID = tempID;
				MakeHidden(vmID);
				SetVCandHostID(vmID, vc_id, host_id);
				AddNic(vmID, strMac, 0);
				retval = true;
			}
			return retval;
		}

		/// <summary>
		/// Returns true when wc_make_hidden yields a non-zero scalar for the computer.
		/// </summary>
		public static bool MakeHidden(int comp_id)
		{
			string[] aparams = new string[] {"comp_id"};
			object[] values = new object[] {comp_id};

            ExpressDatabase db = new ExpressDatabase();
            int retval = (int)db.ExecuteScalar("wc_make_hidden", aparams, values);
            return (retval == 0 ? false : true);
 		}

		/// <summary>
		/// Normalises the MAC before storing, e.g. 00:50:56:ab:cd:ef becomes 005056ABCDEF.
		/// Exceptions from the insert are caught and reported as false, while a null mac_addr
		/// throws before the try.
		/// </summary>
		public static bool AddNic(int comp_id, string mac_addr, int nic_id)
		{
			mac_addr = mac_addr.Replace(":", "");
			mac_addr = mac_addr.ToUpper();
			string[] aparams = new string[] {"comp_id",
											 "mac_addr",
											 "nic_id"};

			object[] values = new object[] {comp_id,
											mac_addr,
											nic_id};
			ExpressDatabase db = new ExpressDatabase();
			bool retVal = false;
			try
			{
				db.ExecuteNonQuery("wc_add_nic", aparams, values);
				retVal = true;
			}
			catch( Exception ee )
			{
				string s = ee.Message;
			}
			return (retVal);
		}
	
    }
}
