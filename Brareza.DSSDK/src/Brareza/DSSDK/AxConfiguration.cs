/*
 * Holds the settings of one configuration set as a remoted object: domain or workgroup membership,
 * domain and DNS names, NetWare, OS license and user account settings, NIC configurations, DNS
 * suffixes and static routes. The properties only keep values in memory, and none of the members
 * shown reads or writes a database. SetDomainAccount stores the output of AESPassword.Encrypt
 * rather than the password it is given. IsConfigSetId tells whether an id falls in the numeric
 * range reserved for configuration sets.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Remoting;

namespace Brareza.DSSDK
{
	[Guid("EB1B8425-2B71-495e-B072-C4B656E69A04")]
	public class AxConfiguration : RemotedObject
    {
		#region public const
        /// <summary>
        /// Workgroup is 0, so an integer that was never set reads as Workgroup when cast to this
        /// enum; a new instance starts at NotSet (2) through the field initializer instead.
        /// </summary>
        public enum DomainMembership
		{
			Domain=1,
            Workgroup=0,
            NotSet=2
        }

        /// <summary>
        /// Inclusive bounds read by IsConfigSetId.
        /// </summary>
        public enum IdRanges
        {
            MinConfigSetId = 3000001,
            MaxConfigSetId = 4000000
        }
        
        #endregion

        #region private field
        /// <summary>
        /// Plain integer flag; the UseExisting setter stores any value without a range check.
        /// </summary>
        protected int useExisting = 0;
        protected DomainMembership domainMember = DomainMembership.NotSet;
        protected string domainName = "";
        /// <summary>
        /// The setters for these three fields ignore null, so unless a subclass assigns the
        /// protected field directly, their getters return a non-null object.
        /// </summary>
        protected NetwareSettings netware = new NetwareSettings();
        protected OSLicense osLicense = new OSLicense();
        protected UserAccount userSettings = new UserAccount();
        internal string domainUsername = "";
        /// <summary>
        /// Holds the hex string produced by AESPassword.Encrypt, or an empty string if encryption
        /// threw.
        /// </summary>
        internal string domainPassword = "";
        protected string dnsDomain = "";
        /// <summary>
        /// The setters for these three collections store whatever they are given, null included,
        /// while the Clear and Remove helpers below assume a non-null collection.
        /// </summary>
        protected ArrayList nicConfigurations = new ArrayList();
        protected Hashtable dnsSuffix = new Hashtable();
        protected ArrayList staticRoutes = new ArrayList();
        // reboot after this set is sent
        private bool reboot = true;
        #endregion

        #region public properties
        public DomainMembership DomainMember
		{
			get{return domainMember;}
			set{domainMember = value;}
		}

		public string DomainName
		{
			get{return domainName;}
			set{domainName = value;}
		}

		public NetwareSettings Netware
		{
			get{return netware;}
            set
            {
                if (value != null)
                {
                    netware = value;
                }
            }
		}

		public OSLicense OsLicense
		{
			get{return osLicense;}
            set
            {
                if (value != null)
                {
                    osLicense = value;
                }
            }
		}

		public UserAccount UserSettings
		{
			get{return userSettings;}
            set
            {
                if (value != null)
                {
                    userSettings = value;
                }
            }
		}

        public int UseExisting
        {
            get {return useExisting;}
            set {useExisting = value;}
        }

        /// <summary>
        /// The user name is stored as given and only the password is encrypted, so the two fields
        /// are read differently.
        /// </summary>
        public void SetDomainAccount(string username, string password)
        {
            domainUsername = username;
            domainPassword = Brareza.DSSDK.Security.AESPassword.Encrypt(password);
        }

        public string DNSDomain
		{
			get{return dnsDomain;}
			set{dnsDomain = value;}
		}

		public ArrayList NicConfigurations
		{
			set{nicConfigurations = value;}
			get{return nicConfigurations;}
		}

		public Hashtable DnsSuffix
		{
			set{dnsSuffix = value;}
			get{return dnsSuffix;}
		}

		public ArrayList StaticRoutes
		{
			get{return staticRoutes;}
			set
            {
                try
                {
                    // Casting every element before assigning means a list with any
                    // non-StaticRouting element is rejected as a whole; the loop variable itself
                    // is unused beyond the cast.
                    foreach (object staticRouting in value)
                    {
                        StaticRouting routing = (StaticRouting)staticRouting;
                    }
                    staticRoutes = value;
                }             
                catch (InvalidCastException cast)
                {
                    // On a failed cast the old list stays in place, the message is kept in
                    // errorMessage and the exception still reaches the caller.
                    errorMessage = cast.Message;
                    throw cast;
                }
            }
		}

        public bool Reboot
        {
            get { return reboot; }
            set { reboot = value; }
        }
        #endregion

        #region public funcions

        #region util functions
        /// <summary>
        /// Valid indexes run from 0 to Count - 1; with three entries, index 2 removes the last one,
        /// while 3 or -1 return false and leave the list unchanged.
        /// </summary>
        public bool RemoveNicConfiguration(int index)
		{
			bool success = (index > -1 && index < nicConfigurations.Count);
			if (success)
			{
				nicConfigurations.RemoveAt(index);
			}
			return success;
		}

		public void ClearNicConfigurations()
		{
			nicConfigurations.Clear();
		} 

		public void ClearStaticRoutes()
		{
			staticRoutes.Clear();
		}

		public void ClearDNSSuffix()
		{
			dnsSuffix.Clear();
		}

        /// <summary>
        /// Both ends are inclusive: 3000001 and 4000000 pass, while 3000000 and 4000001 fail.
        /// </summary>
        public static bool IsConfigSetId(int id)
        {
            return (id >= (int)IdRanges.MinConfigSetId && id <= (int)IdRanges.MaxConfigSetId);
        }
        #endregion
        #endregion
    }
}
