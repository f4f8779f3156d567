/*
 * Mirrors the Win32 DOMAIN_CONTROLLER_INFO structure for interop; sequential layout keeps the
 * fields in native order, and CharSet.Auto picks the platform's string encoding.
 */
using System;
using System.Runtime.InteropServices;

namespace Brareza.DSSDK.Security
{
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct DOMAIN_CONTROLLER_INFO
	{
		public string DomainControllerName;
		public string DomainControllerAddress;
		public int DomainControllerAddressType;
		public Guid DomainGuid;
		public string DomainName;
		public string DnsForestName;
		public int Flags;
		public string DcSiteName;
		public string ClientSiteName;
	}
}
