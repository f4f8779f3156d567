using System;
using System.Runtime.InteropServices;

namespace Brareza.DSSDK.Security
{
	/// <summary>
	/// Domain facts from the domain controller locator (DsGetDcName). A domain no controller
	/// answers for, or a machine without the locator, is treated as no directory domain: IsLDAP
	/// is false and the names come back as given.
	/// </summary>
	public class DomainAPIs
	{
		private const uint DS_DIRECTORY_SERVICE_REQUIRED = 0x00000010;
		private const uint DS_RETURN_DNS_NAME = 0x40000000;
		private const uint DS_RETURN_FLAT_NAME = 0x80000000;
		private const int ERROR_SUCCESS = 0;

		[DllImport("netapi32", CharSet = CharSet.Auto)]
		private static extern int DsGetDcName(string computerName, string domainName, IntPtr domainGuid,
			string siteName, uint flags, out IntPtr domainControllerInfo);

		[DllImport("netapi32")]
		private static extern int NetApiBufferFree(IntPtr buffer);

		/// <summary>
		/// True when the domain has a directory service, so it is reached over LDAP rather than
		/// through the WinNT provider.
		/// </summary>
		public bool IsLDAP(string domain)
		{
			return GetDcInfo(domain, DS_DIRECTORY_SERVICE_REQUIRED) != null;
		}

		public string DnsDomainName(string domain)
		{
			string name = GetDcInfo(domain, DS_DIRECTORY_SERVICE_REQUIRED | DS_RETURN_DNS_NAME);
			return (name == null) ? domain : name;
		}

		public string NetbiosDomainName(string domain)
		{
			string name = GetDcInfo(domain, DS_RETURN_FLAT_NAME);
			return (name == null) ? domain : name;
		}

		/// <summary>
		/// The DomainName the locator gives for the domain, or null when it finds none.
		/// </summary>
		private string GetDcInfo(string domain, uint flags)
		{
			IntPtr info = IntPtr.Zero;
			try
			{
				if (DsGetDcName(null, domain, IntPtr.Zero, null, flags, out info) != ERROR_SUCCESS || info == IntPtr.Zero)
				{
					return null;
				}
				DOMAIN_CONTROLLER_INFO dci = (DOMAIN_CONTROLLER_INFO)Marshal.PtrToStructure(info, typeof(DOMAIN_CONTROLLER_INFO));
				return dci.DomainName;
			}
			catch (DllNotFoundException)
			{
				return null;
			}
			catch (EntryPointNotFoundException)
			{
				return null;
			}
			finally
			{
				if (info != IntPtr.Zero)
				{
					NetApiBufferFree(info);
				}
			}
		}
	}
}
