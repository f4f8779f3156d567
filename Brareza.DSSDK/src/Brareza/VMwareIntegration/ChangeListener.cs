/*
 * Keeps a reference-counted set of view handles and runs one asynchronous GetUpdates call over all
 * of them at a time. When the call completes, deletes under the hosts or VMs handle remove
 * computer rows, while inserts link known hosts or add and update host and VM rows through stored
 * procedures. Each updated handle is then refreshed and reported through OnChange, and listening
 * restarts. listenToken_ ties a completion to the latest call, so StopListening makes a pending
 * completion do nothing. handle2compID_ maps host and VM handles to computer ids for later updates
 * and removals.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web.Services.Protocols;

using Brareza.DSSDK.Database;

namespace Brareza.VMwareIntegration
{
    /// <summary>
    /// Carries the handles whose contents were refreshed during one update pass.
    /// </summary>
    public class ChangeListenerEventArgs : EventArgs
    {
        protected StringCollection handles;

        public ChangeListenerEventArgs(StringCollection handles)
        {
            this.handles = handles;
        }

        public StringCollection Handles
        {
            get { return handles; }
        }
    }

    public class ChangeListener
    {
        /// <summary>
        /// OnChange only adds and removes handlers here; the completion handler invokes this
        /// delegate only when at least one handle was refreshed.
        /// </summary>
        private ChangeListenerEventHandler OnChangeWorker;

        public event ChangeListenerEventHandler OnChange
        {
            add { OnChangeWorker += value; }
            remove { OnChangeWorker -= value; }
        }

        /// <summary>
        /// One tracked handle: vHandle is the value sent to GetUpdates, body is its latest
        /// contents, and refCount is the number of AddHandle calls not yet matched by RemoveHandle.
        /// </summary>
        protected class Entry
        {
            public String vHandle;
            public object body;
            public int refCount;

            public Entry(String vHandle, object body)
            {
                this.vHandle = vHandle;
                this.body = body;
                this.refCount = 0;
            }
        }

        protected VmaClient vmaClient_;
        /// <summary>
        /// Keyed by the handle string the caller passed to AddHandle, which is also the key looked
        /// up when an update arrives.
        /// </summary>
        protected Hashtable handle2Entry_;
        /// <summary>
        /// Maps host and VM handles to computer ids; Reset does not clear it.
        /// </summary>
        protected Hashtable handle2compID_;
        private IAsyncResult asyncResult_;
        /// <summary>
        /// A new object is created for each BeginGetUpdates and passed as its AsyncState; the
        /// completion compares against it by reference.
        /// </summary>
        private object listenToken_;
        /// <summary>
        /// This delegate is passed to BeginGetUpdates; the constructor subscribes
        /// ChangeListener_GetUpdatesDone to it through GetUpdatesDone.
        /// </summary>
        private AsyncCallback GetUpdatesDoneDelegate;
        protected event AsyncCallback GetUpdatesDone
        {
            add { this.GetUpdatesDoneDelegate += value; }
            remove { this.GetUpdatesDoneDelegate -= value; }
        }
        /// <summary>
        /// Sent as the "vc" parameter to the VM update procedures and passed to
        /// setVirtualCenterStatus on errors.
        /// </summary>
        protected string vc_comp_;


        /// <summary>
        /// hHosts_ and hVMs_ are compared with each update's handle to decide whether a change
        /// concerns hosts or VMs; changes under other handles only cause a refresh.
        /// </summary>
        private string hHosts_;
        private string hVMs_;

        public void SetHostHandle(string hHosts)
        {
            this.hHosts_ = hHosts;
        }

        public void SetVMHandle(string hVMs)
        {
            this.hVMs_ = hVMs;
        }

        public ChangeListener(VmaClient vmaClient, string vc_comp)
        {
            vmaClient_ = vmaClient;
            handle2Entry_ = new Hashtable();
            handle2compID_ = new Hashtable();
            asyncResult_ = null;
            vc_comp_ = vc_comp;
            this.GetUpdatesDone += new AsyncCallback(this.ChangeListener_GetUpdatesDone);
        }

        // Destructor
        ~ChangeListener()
        {
            // The finalizer only drops the listen token, so a completion that arrives afterwards
            // returns at once.
            StopListening();
        }

        //SetVMsHostByUUID calls the procedure to change the host property for virtual machines with out requiring another
        //inventory scan.  
        public bool SetVMsHostByUUID(String vm_uuid, String host_uuid) 
        {
            // Returns true when ExecuteNonQuery reports a nonzero result and false for zero.
            ExpressDatabase dbo = new ExpressDatabase();
            string[] paramName = {"vm_uuid", "host_uuid"};
            object[] paramValue = {vm_uuid, host_uuid};
            int ret = dbo.ExecuteNonQuery("wc_set_vms_host_by_uuid", paramName, paramValue);
            if (ret == 0)
                return false;
            else
                return true;
        }

        // AddHandle() is used to listen on a vHandle.
        // If bStartListening is TRUE then StartListening()
        // will be called when the first handle is added.
        // Returns the context object for the handle.
        public object AddHandle(String handle, bool bStartListening)
        {
            // On the first add the contents are fetched and listening is stopped, so the new
            // handle is included once listening restarts. If bStartListening is false, listening
            // stays stopped until StartListening is called. Every call, the first included, raises
            // refCount, so one add leaves it at 1.
            Entry e = (Entry)handle2Entry_[handle];
            if (e == null)
            {
                StopListening();
                VMware.vma.ViewContents vc = vmaClient_.Vma.GetContents(handle);
                e = new Entry(vc.vHandle, vc.body);
                handle2Entry_.Add(handle, e);
                if (bStartListening)
                {
                    StartListening();
                }
            }
            e.refCount++;
            return e;
        }

        // RemoveHandle() is used to stop listening on a handle.
        public void RemoveHandle(String handle)
        {
            // Handles that are not tracked are ignored. With two adds, the first remove only
            // lowers refCount to 1; the second removes the entry and restarts listening over the
            // remaining handles.
            Entry e = (Entry)handle2Entry_[handle];
            if (e != null)
            {
                e.refCount--;
                if (e.refCount == 0)
                {
                    StopListening();
                    handle2Entry_.Remove(handle);
                    StartListening();
                }
            }
        }

        // GetHandleBody() is used to retrieve the context object
        // for a handle.
        public object GetHandleBody(String handle)
        {
            // Returns null for a handle that is not tracked.
            Entry e = (Entry)handle2Entry_[handle];
            if (e == null)
            {
                return null;
            }
            return e.body;
        }

        // Reset() is used to clear the set of handles
        // being listened on.
        public void Reset()
        {
            // Afterwards StartListening makes no call until a handle is added again.
            StopListening();
            handle2Entry_.Clear();
        }

        // StartListening() may be called if listening is
        // to be restarted after a message has been processed.
        public void StartListening()
        {
            // In case we're already listening, call StopListening.
            StopListening();

            // No need to call GetUpdates() if there are no
            // handles to listen on.
            if (handle2Entry_.Count == 0)
            {
                return;
            }

            // The list holds every Entry.vHandle in Hashtable order.
            VMware.vma.VHandleList handles = new VMware.vma.VHandleList();
            handles.vHandle = new String[handle2Entry_.Count];

            int n = 0;
            foreach (Entry e in handle2Entry_.Values)
            {
                handles.vHandle[n++] = e.vHandle;
            }

            // GetUpdates waits until something changes. .NET Framework puts no time limit on an
            // asynchronous call; Mono applies Timeout (100 s) to it as well, so it is lifted here.
            this.vmaClient_.Vma.Timeout = System.Threading.Timeout.Infinite;
            // A fresh token on each call means only the latest BeginGetUpdates is processed when
            // it completes.
            this.listenToken_ = new object();
            this.asyncResult_ = this.vmaClient_.Vma.BeginGetUpdates(handles, true, this.GetUpdatesDoneDelegate, this.listenToken_);
        }

        // StopListening() may be called to stop calling the
        // client's OnChange() notification handler.  This
        // is required so that the handles can updated.
        public void StopListening()
        {
            // The web call is not cancelled; clearing the token only makes its completion return
            // early.
            this.listenToken_ = null;
            if (this.asyncResult_ != null)
            {
                this.asyncResult_ = null;
            }
        }

        private void ChangeListener_GetUpdatesDone(
            IAsyncResult ar)
        {
            // A completion from an older call, or one after StopListening, is ignored.
            if (ar.AsyncState != this.listenToken_)
            {
                return;
            }
            // Cleared before processing; StartListening at the end sets a new token.
            this.listenToken_ = null;
            this.asyncResult_ = null;
            VMware.vma.UpdateList update = null;

            // Build a collection of targets
            StringCollection modifiedResults = new StringCollection();
			try{
				// Each update names the handle it belongs to and holds a list of changes; every
				// change is handled before that handle is refreshed.
				update = this.vmaClient_.Vma.EndGetUpdates(ar);
				for(int i=0; i<update.update.Length; i++){
					for (int j = 0; j < update.update[i].change.Length; j++) {
                        //need to fire events to the vc_comp before deleting the target handle
						if (update.update[i].change[j].op == VMware.vma.ChangeOp.del)
                        {
                            // We only need to WORRY about deletes for hosts and VMs HOSTS SINCE VMS IN CURRENT VERSION CANNOT BE DELETED
                            if (update.update[i].handle == this.hHosts_)
                            {
                                // Get handle name
                                string h = "";
                                // The handle parsed from the target is used to find the host's
                                // computer id in handle2compID_; hosts without a mapping are left
                                // alone.
                                if (this.GetTargetHandle(update.update[i].change[j].target, ref h))
                                {
                                    this.RemoveHost(h);
                                }

                            }
                            else if (update.update[i].handle == this.hVMs_)
                            {
                                // Get handle name
                                string h = "";
                                if (this.GetTargetHandle(update.update[i].change[j].target, ref h))
                                {
                                    // The result is not used; a VM handle with no mapping is
                                    // skipped.
                                    bool s = RemoveVM(h);
                                }
                            }
                        }
                        //Need to check if there is an insert.  If there is an insert for hosts, we should check to see if the host exists.
						else if(update.update[i].change[j].op == VMware.vma.ChangeOp.ins){

							// A host insert only links a host whose uuid is already in the
							// computer table; new hosts are added when a VM insert refers to them.
							// Exceptions on this path are caught only by the outer handler.
							if(update.update[i].handle == this.hHosts_){
                                //check if host exists
                                string hHost = "";
                                bool tst = GetTargetHandle(update.update[i].change[j].target, ref hHost);
                                if (tst == true)
                                {
                                    VMware.vma.Host host = (VMware.vma.Host)this.vmaClient_.Vma.GetContents(hHost).body;
                                    if (host != null)
                                    {
                                        int host_id = 0;
                                        bool success = cVCListener.FindComputerByUUID(host.info.uuid, ref host_id);

                                        if (success)
                                        {
                                            //Host already exists, we need to update the hHost. hHost is stored in each virtual machine and indicates the host.
                                            UpdateVMHost(host_id, hHost);
                                        }
                                    }
                                }

							} else
                            {

                                // A VM is used only when it was fetched, has a non-empty uuid and
                                // names its host.
                                if (update.update[i].handle == this.hVMs_)
                                {
                                    try
                                    {
                                        //get handle name
                                        string hVM = "";
                                        VMware.vma.VirtualMachine vMachine = this.GetVMfromTarget(update.update[i].change[j].target, ref hVM);
                                        if (vMachine != null && vMachine.info.uuid.Length > 0 && vMachine.state.hostSpecified)
                                        {
                                            // Get host uuid
                                            string hHost = vMachine.state.host;
                                            // The VM's host handle is read to get the host uuid
                                            // used in the computer lookup.
                                            VMware.vma.Host host = (VMware.vma.Host)this.vmaClient_.Vma.GetContents(hHost).body;
                                            if (host != null)
                                            {
                                                // Find the host's comp_id
                                                int host_id = 0;
                                                // Finds the host row, adds it when missing, or
                                                // relinks it when present; host_id is then used for
                                                // the VM row.
                                                bool success = cVCListener.FindComputerByUUID(host.info.uuid, ref host_id);
                                                if (success == false)
                                                {
                                                    // Add the new host
                                                    success = AddHost(host, ref host_id, vMachine.state.host);
                                                }
                                                else
                                                {
                                                    //update the vm host
                                                    UpdateVMHost(host_id, hHost);
                                                }

                                                // Find the VM
                                                int vm_id = 0;
                                                // FindComputer updates an existing VM row; otherwise
                                                // AddVM inserts it along with its NICs.
                                                if (cVCListener.FindComputer(ref vMachine, ref vm_id))
                                                {
                                                    // Update the VM
                                                    UpdateVM(vm_id, host_id, hVM);
                                                }
                                                else
                                                {
                                                    // Add the new VM
                                                    AddVM(host_id, vMachine, ref vm_id, hVM);
                                                }

                                            }
                                        }
                                    }
                                    catch (SoapException se)
                                    {
                                        // SOAP and web errors for this change are written to the
                                        // console, and processing goes on with the next change.
                                        Console.WriteLine("Caught SoapException: " + se.Detail.InnerXml);

                                    }
                                    catch (System.Net.WebException we)
									{
										Console.WriteLine("Caught WebException trying to GetContents: " + we.Message);
									}
                                }
                            }



						}

					}


					// The handle is refreshed only if it is tracked, and it is reported only if
					// the refresh succeeds.
					string handle = update.update[i].handle;
					Entry e = (Entry)handle2Entry_[handle];
					if(e != null){
						// Refresh the handle and get the new values
						try{
							VMware.vma.ViewContents vc = this.vmaClient_.Vma.GetContents(handle);
							e.body = vc.body;
							e.vHandle = vc.vHandle;
							modifiedResults.Add(handle);

                           


						} catch(SoapException se){
							Console.WriteLine("Caught SoapException trying to refresh handle " + handle + ": " + se.Detail.InnerXml);
							// continue listening...
						} catch(System.Net.WebException we){
							Console.WriteLine("Caught WebException trying to refresh handle " + handle + ": " + we.Message);
							// continue listening...
						}
					}
				}
			} catch(SoapException se){
				// A SOAP or web error from EndGetUpdates or from the loop outside its inner
				// handlers is logged and stored as the status. The method then returns without
				// restarting, so listening stays stopped until StartListening is called.
				Console.WriteLine("EndGetUpdates threw a SoapException: " + se.Detail.InnerXml);
                LogError(se.Detail.InnerText);
				// Terminate the listening process.
				return;
			} catch(System.Net.WebException we){
				Console.WriteLine("EndGetUpdates threw a WebException: " + we.Message);
                LogError(we.Message);
				// Terminate the listening process.
				return;
			}

			// If anything changed, make the callback.
			if((this.OnChangeWorker != null) && (modifiedResults.Count > 0))
			{
				// Raised before listening restarts, with only the handles refreshed in this pass.
				this.OnChangeWorker(this, new ChangeListenerEventArgs(modifiedResults));
			}

			// Restart the listening process.
			StartListening();
        }

        internal bool LogError(String err)
        {
            // Returns the result of setVirtualCenterStatus for this object's vc_comp_.
            return VCMonitor.setVirtualCenterStatus(this.vc_comp_, err);
        }

        internal bool GetTargetHandle(String target,ref String h)
        {
            // Drops the first six characters, then keeps the text before the first double quote
            // and removes that quote and the next character. A remainder of abc"] gives abc. A
            // target shorter than six characters throws ArgumentOutOfRangeException.
            String targ_data = target.Remove(0, 6); //remove xpath="
            Int32 q_loc = targ_data.IndexOf("\"");

            // Returns false and leaves h unchanged when there is no quote or it is the first
            // character.
            if (q_loc > 0)
            {
                h = targ_data.Remove(q_loc, 2); //remove '"]'
                return true;
            }
            return false;
        }

        internal VMware.vma.VirtualMachine GetVMfromTarget(String target, ref string hVM)
        {

            // Returns null when no handle can be parsed or GetContents fails with a SOAP or web
            // error; hVM holds the parsed handle either way.
            VMware.vma.VirtualMachine vMachine = null;
        
            //get vms host handle
            if (this.GetTargetHandle(target, ref hVM))
            {
                //Get host information for host handle and check for host uuid
                try
                {
                    vMachine = (VMware.vma.VirtualMachine)this.vmaClient_.Vma.GetContents(hVM).body;
                }
                catch (SoapException se)
                {
                    Console.WriteLine("Caught SoapException: " + se.Detail.InnerXml);

                }
                catch (System.Net.WebException we)
                {
                    Console.WriteLine("Caught WebException trying to GetContents: " + we.Message);
                }
            }

            return vMachine;
        }


        // Add the passed host to the comp db table
        public bool AddHost(VMware.vma.Host host, ref int host_id, string hHost)
        {
            // On success host_id gets the new row id; on a zero result host_id is left unchanged
            // and false is returned.
            bool success = false;
            int newid = 0;
            //pad dashes with zeros for brareza comp.uuid tracking
            
            string h_uuid = host.info.uuid;
            cVCListener.ConvertUUID(ref h_uuid);

            //insert values into computer status
            string[] paramName = { "name", "ip_hostname", "group_id", "lic_os_user", "lic_os_org", "lic_os_key", "domain_member", "domain_name", "nw_pref_server", "nw_pref_tree", "nw_nds_context", "nw_user_name", "nw_login_to_tree", "nw_run_scripts", "asset_tag", "serial_num", "os", "last_wol_attempt", "manuf", "expire", "win_dir", "logged_on_user", "limited_license", "last_inventory", "uuid" };
            // Names and values are matched by position; only name, ip_hostname and uuid get data,
            // and any new column needs a value at the same index.
            object[] paramValue = { host.info.hostname, host.info.hostname, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, h_uuid };
            ExpressDatabase temp = new ExpressDatabase();
            if (temp.ExecuteNonQuery("ins_computer", paramName, paramValue, ref newid) != 0)
            {
                host_id = newid;
                // The new row is hidden first; UpdateVMHost then maps the host handle to the new
                // id.
                MakeHidden(host_id);
                UpdateVMHost(host_id, hHost);
                success = true;
            }

            return success;
        }

        public bool AddVM(int host_id, VMware.vma.VirtualMachine virtualMachine, ref int vm_id, String hVM)
        {
            bool success = false;
            //pad dashes with zeros for brareza comp.uuid tracking

            int newid = 0;
            // Follows the same insert as AddHost, with the VM name in place of the host name.
            string v_uuid = virtualMachine.info.uuid;
            cVCListener.ConvertUUID(ref v_uuid);

            //insert values into computer status
            string[] paramName = { "name", "ip_hostname", "group_id", "lic_os_user", "lic_os_org", "lic_os_key", "domain_member", "domain_name", "nw_pref_server", "nw_pref_tree", "nw_nds_context", "nw_user_name", "nw_login_to_tree", "nw_run_scripts", "asset_tag", "serial_num", "os", "last_wol_attempt", "manuf", "expire", "win_dir", "logged_on_user", "limited_license", "last_inventory", "uuid" };
            object[] paramValue = { virtualMachine.info.name, virtualMachine.info.name, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, v_uuid };
            ExpressDatabase temp = new ExpressDatabase();
            if (temp.ExecuteNonQuery("ins_computer", paramName, paramValue, ref newid) != 0)
            {
                vm_id = newid;
                	      
                //Set hidden flag.
                MakeHidden(vm_id);
                // UpdateVM links the VM to host_id and maps its handle; NIC rows follow.
                UpdateVM(vm_id, host_id, hVM);
                AddVMNics(vm_id, virtualMachine);
                success = true;
            }

            return success;
        }

        //add virtual machine nics
        public bool AddVMNics(int comp_id, VMware.vma.VirtualMachine virtualMachine)
        {
            // Nothing is added when hardware is null, net is not specified or there are no
            // adapters; the method returns true in every case.
            if (virtualMachine.hardware != null)
            {

                if (virtualMachine.hardware.netSpecified)
                {
                    if (virtualMachine.hardware.net.adapter != null)
                    {
                        // nic_id is the adapter's zero-based index in the array.
                        for (int nic_id = 0; nic_id < virtualMachine.hardware.net.adapter.Length; nic_id++)
                        {
                            AddNic(comp_id, virtualMachine.hardware.net.adapter[nic_id].address, nic_id);
                        }
                    }
                }
            }
            return true;

        }
        public bool AddNic(int comp_id, String mac_addr,int nic_id)
        {
            // Colons are removed and letters upper-cased: 00:50:56:ab:cd:ef becomes 005056ABCDEF.
            // A null address throws here, before the try.
            mac_addr = mac_addr.Replace(":", "");
            mac_addr = mac_addr.ToUpper();
            string[] paramName = {"comp_id","mac_addr","nic_id"};
            object[] paramValue= {comp_id, mac_addr, nic_id};
            ExpressDatabase temp = new ExpressDatabase();
            bool success = false;
            try
            {
                // Any exception from the procedure is caught and the method returns false.
                int ret = temp.ExecuteNonQuery("wc_add_nic", paramName, paramValue);
                success = true; 
            }
            catch (Exception e)
            {
                string code = e.Message;
            }
            return success;
        }

        public bool MakeHidden(int comp_id)
        {
            string[] paramName = { "comp_id"};
            object[] paramValue = { comp_id};
            ExpressDatabase temp = new ExpressDatabase();
            // The scalar result is cast to int; a nonzero value returns true.
            int ret = (int)temp.ExecuteScalar("wc_make_hidden", paramName, paramValue);
            if (ret == 0)
                return false;
            else
                return true;

        }

        public bool UpdateVM(int vm_id,int host_id, String handle)
        {
            string[] paramName = { "vm_id", "host_id", "vc" };
            object[] paramValue = { vm_id, host_id, vc_comp_ };
            ExpressDatabase temp = new ExpressDatabase();
            // The handle is mapped to vm_id before the procedure runs, whatever it returns.
            UpdateVMHandleCompID(handle, vm_id);
            int ret = (int)temp.ExecuteScalar("wc_update_vm", paramName, paramValue);
            if (ret == 0)
                return false;
            else
                return true;
        }

        //UpdateVMHost() updates a virtual machine and updates the handle so we can locate the vm when it does not contain a valid host uuid.
        public bool UpdateVMHost(int host_id, String handle)
        {
            string[] paramName = { "host_id", "vc" };
            object[] paramValue = { host_id, vc_comp_ };
            ExpressDatabase temp = new ExpressDatabase();
            // The host handle is mapped to host_id; the procedure receives only host_id and vc.
            UpdateVMHandleCompID(handle, host_id);
            int ret = (int)temp.ExecuteScalar("wc_update_vm_host", paramName, paramValue);
            if (ret == 0)
                return false;
            else
                return true;

        }

        public bool RemoveHost(String handle)
        {
            int ret = 0;
            int comp_id = 0;
            // An unknown handle returns false. The mapping is dropped only when wc_remove_host
            // returns nonzero.
            if (GetCompIDFromHandle(handle, ref comp_id))
            {
                string[] paramName = { "comp_id" };
                object[] paramValue = { comp_id };
                ExpressDatabase temp = new ExpressDatabase();
                ret = (int)temp.ExecuteScalar("wc_remove_host", paramName, paramValue);
                if (ret != 0)
                {
                    RemoveVMHandle(handle);
                }
            }
            if (ret == 0)
                return false;
            else
                return true;

        }



        public bool RemoveVM(String handle)
        {
            int ret = 0;
            int comp_id = 0;
            if (GetCompIDFromHandle(handle, ref comp_id))
            {

                string[] paramName = { "comp_id" };
                object[] paramValue = { comp_id };
                ExpressDatabase temp = new ExpressDatabase();
                // Unlike RemoveHost, the mapping is dropped before the procedure runs, whatever it
                // returns.
                RemoveVMHandle(handle);
                ret = (int)temp.ExecuteScalar("wc_remove_vm", paramName, paramValue);
            }
            if (ret == 0)
                return false;
            else
                return true;

        }

        public bool AddVMHandle(String handle, int comp_id)
        {
            // Adds a new mapping or overwrites an existing one, with the same effect as
            // UpdateVMHandleCompID.
            if(!handle2compID_.Contains(handle))
            {
                handle2compID_.Add(handle, comp_id);
            }
            else
            {
                UpdateVMHandleCompID(handle, comp_id);
            }
            return true;
        }

        public bool GetCompIDFromHandle(String handle, ref int comp_id)
        {
            // The Hashtable indexer gives null for a missing key, so the method returns false and
            // comp_id keeps its value.
            object temp = handle2compID_[handle];
            if (temp != null)
            {
                comp_id = (int)temp;
                return true;
            }
            return false;
        }

        public bool RemoveVMHandle(String handle)
        {
            // Removing a key that is not present does nothing.
            handle2compID_.Remove(handle);
            return true;
         
        }

        public bool UpdateVMHandleCompID(String handle, int comp_id)
        {
            // The key is removed first because Hashtable.Add throws on a duplicate key; together
            // the two lines overwrite the mapping.
            handle2compID_.Remove(handle);
            handle2compID_.Add(handle, comp_id);
            return true;
        }
    }

}
