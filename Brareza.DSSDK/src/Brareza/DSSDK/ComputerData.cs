/*
 * Holds the fields of one imported computer, along with a configuration-data object and a group
 * created with it. Its three helper methods each take one NIC's hashtable and turn a
 * semicolon-separated address string under a fixed key into an ArrayList of IPAddress values. A
 * bad entry stops parsing and raises a CustomException whose message names the NIC index.
 */
using System;
using System.Collections;
using System.Net;
using System.Resources;
using System.Reflection;
using System.Data;
using Brareza.DSSDK;
using Brareza.DSSDK.Task;


namespace Brareza.DSSDK
{
	/// <summary>
	/// Holds the data of a computer being imported.
	/// </summary>
	public class ComputerData
	{
		/// <summary>
		/// Supplies the localized text for the NIC error messages built by the three parsing
		/// methods.
		/// </summary>
		protected ResourceManager resources = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());
		protected string serialNumber		= "";
		protected string assetTag			= "";
		protected string macAddress			= "";
		protected string consoleName		= "";
		protected string dhcp				= "";
		protected string contact			= "";
		protected string department		= "";
		protected string email			= "";
		protected string mailStop			= "";
		protected string phone			= "";
		protected string site			= "";
		protected string eventName		= "";
		protected string eventStartTime	= "";

		public Brareza.DSSDK.Task.ComputerConfigurationData objCompConfigData;
		public Group objGroup;

		public ComputerData()
		{
			// Both members are created here, so neither public field is null until a caller
			// reassigns it.
			objCompConfigData = new Brareza.DSSDK.Task.ComputerConfigurationData();
			objGroup = new Group();
		}

		public string SerialNumbar
		{
			get{return serialNumber;}
			set{serialNumber = value;}
		}

		public string AssetTag
		{
			get{return assetTag;}
			set{assetTag = value;}
		}

		public string MacAddress
		{
			get{return macAddress;}
			set{macAddress = value;}
		}

		public string ConsoleName
		{
			get{return consoleName;}
			set{consoleName = value;}
		}

		public string DHCP
		{
			get{return dhcp;}
			set{dhcp = value;}
		}

		public string Contact
		{
			get{return contact;}
			set{contact = value;}
		}

		public string Department
		{
			get{return department;}
			set{department = value;}
		}

		public string Email
		{
			get{return email;}
			set{email = value;}
		}

		public string MailStop
		{
			get{return mailStop;}
			set{mailStop = value;}
		}

		public string Phone
		{
			get{return phone;}
			set{phone = value;}
		}

		public string Site
		{
			get{return site;}
			set{site = value;}
		}

		public string EventName
		{
			get{return eventName;}
			set{eventName = value;}
		}

		public string EventStartTime
		{
			get{return eventStartTime;}
			set{eventStartTime = value;}
		}

        /// <summary>
        /// Shared by all three parsing methods; it holds the message of the most recent failure,
        /// which is also the text of the thrown exception.
        /// </summary>
        private string error;
		public ArrayList GetGatewayArray(Hashtable nicHash, int index)
		{
			ArrayList ipArray = new ArrayList();
			// The cast requires the hashtable value to be a string or null; any other type throws
			// InvalidCastException before parsing starts.
			string gateway = (string) nicHash["gateway"];
			if (gateway != null && gateway.Length != 0)
			{
				string[] multipleGateway = gateway.Split(new char[] {';'});

				for (int i = 0; i < multipleGateway.Length; i++)
				{
					if (!multipleGateway[i].ToString().Trim().Equals(""))
					{
						try
						{
							ipArray.Add(IPAddress.Parse(multipleGateway[i]));
						}
						catch (FormatException)
						{
							// The index appears in the message so the user can tell which NIC held
							// the bad address.
							error = resources.GetString("NICError") + " " + index.ToString() + " " + resources.GetString("IPAddress");
                            // The first unparsable entry ends the call, so addresses already
                            // parsed are not returned.
                            throw  new CustomException(error,ErrorLevel.Error, ExceptionType.ImportComputer);
						}
					}
				}
			}
			return ipArray;
		}

		public ArrayList GetDNSArray(Hashtable nicHash, int index)
		{
			ArrayList ipArray = new ArrayList();
			// Uses the same splitting and skipping rules as the gateway list, but reads the "dns"
			// key.
			string dns = (string) nicHash["dns"];
			if (dns != null && dns.Length != 0)
			{
				string[] multipleDNS = dns.Split(new char[] {';'});

				for (int i = 0; i < multipleDNS.Length; i++)
				{
					if (!multipleDNS[i].ToString().Trim().Equals(""))
					{
						try
						{
							ipArray.Add(IPAddress.Parse(multipleDNS[i]));
						}
						catch (FormatException)
						{
                            error = resources.GetString("NICError") + " " + index.ToString() + " " + resources.GetString("DNS");
							throw  new CustomException(error,ErrorLevel.Error, ExceptionType.ImportComputer);
						}
					}
				}
			}

			return ipArray;
		}

		public ArrayList GetWinsArray(Hashtable nicHash, int index)
		{
			ArrayList ipArray = new ArrayList();
			string wins = (string) nicHash["wins"];

			// Unlike the other two lists, a one-character value such as ";" is ignored here and
			// returns an empty list without an error.
			if (wins != null && wins.Length != 0 && wins.Length != 1)
			{
				string[] multipleWins = wins.Split(new char[] {';'});

				for (int i = 0; i < multipleWins.Length; i++)
				{
					if (!multipleWins[i].ToString().Trim().Equals(""))
					{
						try
						{
							ipArray.Add(IPAddress.Parse(multipleWins[i]));
						}
						catch (FormatException)
						{
							// The message ends with the WINS label, which tells this failure apart
							// from a gateway or DNS error on the same NIC.
							error = resources.GetString("NICError") + " " + index.ToString() + " " + resources.GetString("WINS");
                            throw  new CustomException(error,ErrorLevel.Error, ExceptionType.ImportComputer);
						}
					}
				}
			}
			return ipArray;
		}
	}


}
