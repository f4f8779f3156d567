/*
 * Acts as a remoting lease sponsor that renews a lease only while Ping has been called within the
 * last ten minutes; its own lease uses ten minutes for both its initial and its renew-on-call
 * time.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace Brareza.DSSDK.Remoting {
	[Serializable]
	public class RemotedObjectSponsor : MarshalByRefObject, ISponsor {
		#region Fields
		public const int SponsorInitialLeaseTime = 10;
		private DateTime timestamp = DateTime.Now;
		#endregion
		#region Public Methods
		public TimeSpan Renewal(ILease lease) {
			// Pinged at minute 0, a renewal request at minute 11 returns zero, so the sponsored
			// lease is not extended.
			if (DateTime.Now > timestamp.AddMinutes(SponsorInitialLeaseTime)) {
				return new TimeSpan(0);
			}
			else {
				return lease.InitialLeaseTime;
			}
		}

		public void Ping() {
			timestamp = DateTime.Now;
		}

		public override object InitializeLifetimeService() {
			ILease lease = (ILease) base.InitializeLifetimeService();
			lease.InitialLeaseTime = TimeSpan.FromMinutes(SponsorInitialLeaseTime);
			lease.RenewOnCallTime = TimeSpan.FromMinutes(SponsorInitialLeaseTime);

			return lease;
		}
		#endregion
	}
}
