/*
 * Wraps the vma web service proxy, keeping one logged-in session and a Connected or Disconnected
 * state, and raising AfterConnect and AfterDisconnect events. The constructor replaces the
 * process-wide certificate policy, Connect replaces any existing proxy with a freshly logged-in
 * one, and Disconnect disposes it.
 */
using System;
using System.Web;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace Brareza.VMwareIntegration
{
	public class VmaClient
	{
        protected VMware.vma.vmaService vma_;

        public enum VmaClientState { Connected, Disconnected };
        protected VmaClientState state_;

        public event VmaClientEventHandler AfterConnect;
        public event VmaClientEventHandler AfterDisconnect;

		public VmaClient()
		{
            state_ = VmaClientState.Disconnected;
            // ServicePointManager.CertificatePolicy is a static setting, so this affects every
            // HTTPS request in the application domain.
            ServicePointManager.CertificatePolicy = new CertPolicy();
		}

        public void Connect(string url, string username, string password)
        {
            // Reconnecting first disposes the old proxy, which raises AfterDisconnect before the
            // new login.
            if (!(vma_ == null))
              Disconnect();	

			vma_ = new VMware.vma.vmaService();
            vma_.Url = url;
            // A new cookie container lets the session cookie from Login be sent on later calls.
            vma_.CookieContainer = new CookieContainer();

            // If Login throws, Vma already returns the new proxy but State stays Disconnected and
            // AfterConnect is not raised.
            vma_.Login(username, password);

            state_ = VmaClientState.Connected;
            if (AfterConnect != null)
              AfterConnect(this, new VmaClientEventArgs());
        }

        public VMware.vma.vmaService Vma
        {
            get {	return vma_;	}
        }

        public VmaClientState State
        {
            get { return state_;  }
        }

        public void Disconnect()
        {
            // The state changes even when there is no proxy, but AfterDisconnect is raised only
            // when one was disposed.
            state_ = VmaClientState.Disconnected;

			if (!(vma_ == null))
			{
            	vma_.Dispose();
				vma_ = null;

                if (AfterDisconnect != null)
                  AfterDisconnect(this, new VmaClientEventArgs());

			}
        }

    }

    /// <summary>
    /// Event arguments for events thrown by VmaClient.
    /// </summary>
    public class VmaClientEventArgs : EventArgs
    {
    }
}
