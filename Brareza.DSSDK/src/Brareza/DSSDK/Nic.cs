/*
 * Describes one network adapter's IP setup as a remoted object. It holds assignment modes for the
 * address, DNS and WINS, lists of WINS, DNS, gateway and interface entries, a domain suffix and a
 * NetBIOS setting. The list setters check the incoming ArrayList before replacing the stored one
 * and report problems through the inherited errorMessage. WINS and DNS enforce a 32-entry cap,
 * while gateways and interfaces reject duplicates. Getters hand back the stored list itself, so
 * edits made through a returned list skip these checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Brareza.DSSDK.Remoting;

namespace Brareza.DSSDK
{
	[Guid("81D548BB-3FF3-4b5d-89F4-AD326EF88230")]
	public class Nic : RemotedObject
	{
		public enum IpAssignment{ DHCP = 0, Static = 1 };
		/// <summary>
		/// All three modes start as DHCP, the enum's zero value, until set.
		/// </summary>
		protected IpAssignment ipMethod;
		protected IpAssignment dnsIpMethod;
		protected IpAssignment winsIpMethod;
		/// <summary>
		/// Upper bounds that the Dns and Wins setters check against the incoming list's Count.
		/// </summary>
		public const int MaxDnsAddresses = 32;
		public const int MaxWinsAddresses = 32;

		
		// description should never be set. we need this to generate deltas for diff reports
		protected int nicId=-1;
		/// <summary>
		/// Outside the assembly this is readable only through Description. Code inside the assembly
		/// can still write the field directly.
		/// </summary>
		internal string description = "";
		protected ArrayList wins=new ArrayList();
		protected ArrayList dns=new ArrayList();
		protected ArrayList gateway=new ArrayList();
		protected ArrayList ipAddress=new ArrayList();
		protected string domainSuffix = "";
		protected int netBIOS = 1;

		public Nic(){}

		public int NicId
		{
			get{ return nicId;}
			// Negative values are ignored, so the -1 default cannot be assigned back. Setting -5
			// leaves the previous id in place.
			set{ if( value > -1 ) nicId = value;}
		}

		/// <summary>Don't use this unless you are rendering a report!</summary>
		public string Description
		{
			get{ return description; }
		}

		public IpAssignment IpMethod
		{
			get{ return ipMethod; }
			set{ ipMethod = value; }
		}

		public ArrayList Wins
		{
			get{ return wins; }
			set{ 
				try
				{
					bool hadErr = false;
					Hashtable duplicateHash = new Hashtable();
					// The foreach casts each element to IPAddress. Any other element type throws
					// InvalidCastException, which the catch below records in errorMessage and
					// throws again.
					foreach(IPAddress ip in value)
					{ duplicateHash[ip.ToString()] = true; }

					// With 33 entries this builds the ErrorMaxIPExceeded text with 32 and throws
					// ArgumentException, keeping the old list.
					if( value.Count > MaxWinsAddresses )
					{
						errorMessage = string.Format(resources.GetString("ErrorMaxIPExceeded"), MaxWinsAddresses );
						hadErr = true;
					}

					// The caller's ArrayList itself is stored, so later changes to it show through
					// Wins.
					if( !hadErr ) wins = value;
					else throw new System.ArgumentException( errorMessage );
				}
				catch( System.InvalidCastException err )
				{	errorMessage = err.Message;
					throw err;
				}
			}
		}

		public ArrayList Dns
		{
			get{ return dns; }
			set	{ 
				try
				{
					bool hadErr = false;
					Hashtable duplicateHash = new Hashtable();
					foreach(IPAddress ip in value)
					{ duplicateHash[ip.ToString()] = true; }

					// Same cap logic as Wins: more than 32 entries throws ArgumentException and
					// the stored list is left unchanged.
					if( value.Count > MaxDnsAddresses	)
					{
						errorMessage = string.Format(resources.GetString("ErrorMaxIPExceeded"), MaxDnsAddresses ); 
						hadErr = true;
					}
					if( !hadErr ) dns = value;
					else throw new System.ArgumentException( errorMessage );
				}
				catch( System.InvalidCastException err )
				{	errorMessage = err.Message;
					throw err;
				}
			}
		}

		/// <summary>
		/// Accepts and array of remote IP addresses that will be used to setup
		/// the IP interface. This should be a list of remote IP addresses that
		/// are configured for a gateway. i.e. the intended reciever of your traffic.
		/// </summary>
		public ArrayList Gateway
		{
			get{ return gateway; }
			set{ try
				{	bool hadErr = false;
					Hashtable duplicateHash = new Hashtable();
					foreach(IPAddress ip in value)
					{ 	if( duplicateHash.ContainsKey( ip.ToString() ) )
						{ 	errorMessage = resources.GetString("ErrorDuplicateIP");
							hadErr = true; 
						}else duplicateHash[ip.ToString()] = true; 
					}
					if( !hadErr ) gateway = value;
				}
				catch( System.InvalidCastException cerr )
				{
					// A non-IPAddress element records the cast message and returns without
					// throwing, leaving gateway unchanged.
					errorMessage = cerr.Message;
				}
			}
		}
		/// <summary> IP addresses that have been assigned to the machine </summary>
		public ArrayList IpAddress
		{
			get{ return ipAddress; }
			set	{ 
				try
				{
					bool hadErr = false;
					Hashtable duplicateHash = new Hashtable();
					// Entries must be IpInterface objects and are compared by Name. A repeated
					// name sets ErrorDuplicateIPInterface and throws ArgumentException.
					foreach( IpInterface ip in value )
					{ 	if( duplicateHash.ContainsKey( ip.Name ) ) 
						{	errorMessage = resources.GetString("ErrorDuplicateIPInterface");
							hadErr = true;
						}else duplicateHash[ip.Name] = true;
					}
					if( !hadErr ) ipAddress = value;
					else throw new System.ArgumentException( errorMessage );
				}
				catch( System.InvalidCastException err )
				{	errorMessage = err.Message;
					throw err;
				}
			}
		}

		public string DomainSuffix
		{
			get{ return domainSuffix; }
			set{ domainSuffix = value; }
		}

		public int NetBIOS
		{
			get{ return netBIOS; }
			set{ netBIOS = value; }
		}
		
		public IpAssignment DnsIpMethod
		{
			get{ return dnsIpMethod; }
			set{ dnsIpMethod= value; }
		}

		public IpAssignment WinsIpMethod
		{
			get{ return winsIpMethod; }
			set{ winsIpMethod= value; }
		}

	}
}
