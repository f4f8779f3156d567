/*
 * Keeps a remoting configuration file's client entries in a DataSet and presents them as named
 * servers that can be listed, added or removed. Setting ConfigFile loads a fixed schema and then
 * the file, so it must come before any other call: without it ListServers returns null, and
 * AddServer and RemoveServer fail with a message in ErrorMessage. Adding and removing change the
 * in-memory client table first; SaveConfig then rereads the file and rewrites only its client
 * elements from that table.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using Brareza.DSSDK.Database;

namespace Brareza.DSSDK.Remoting {
	public class RemotingConfig: MarshalByRefObject {
		#region Enumerations
		public enum StreamFormat {
			Binary = 0,
			SOAP = 1,
		};
		public enum ChannelType {
			HttpChannel = 0,
			TcpChannel = 1,
		};
		#endregion
		#region Fields
		/// <summary>
		/// Text of the last failure from AddServer, RemoveServer or a duplicate name in AddClient;
		/// no shown code clears it after a later success.
		/// </summary>
		protected string errorMessage = "";
		private DataSet configuration = new DataSet();
		private string configFile = "";
		#endregion
		#region Properties
		public string ErrorMessage {
			get {
				return errorMessage;
			}
		}
		public string ConfigFile {
			get {
				return configFile;
			}
			set {
				configFile = value;
				string schema =
					"<xs:schema id=\"configuration\" xmlns=\"\" " +
					"xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" " +
					"xmlns:msdata=\"urn:schemas-microsoft-com:xml-msdata\">" +
					"<xs:element name=\"configuration\" msdata:IsDataSet=\"true\">" +
					"<xs:complexType>" + "<xs:choice maxOccurs=\"unbounded\">" +
					"<xs:element name=\"system.runtime.remoting\">" + "<xs:complexType>" +
					"<xs:sequence>" + "<xs:element name=\"application\" minOccurs=\"0\" maxOccurs=\"unbounded\">" +
					"<xs:complexType>" + "<xs:sequence>" + "<xs:element name=\"client\" minOccurs=\"0\" maxOccurs=\"unbounded\">" +
					"<xs:complexType>" + "<xs:attribute name=\"url\" type=\"xs:string\" />" +
					"<xs:attribute name=\"displayName\" type=\"xs:string\" />" + "</xs:complexType>" +
					"</xs:element>"
					+ "<xs:element name=\"channels\" minOccurs=\"0\" maxOccurs=\"unbounded\">" +
					"<xs:complexType>" + "<xs:sequence>" + "<xs:element name=\"channel\" minOccurs=\"0\" maxOccurs=\"unbounded\">" +
					"<xs:complexType>" + "<xs:sequence>" + "<xs:element name=\"clientProviders\" minOccurs=\"0\" maxOccurs=\"unbounded\">" +
					"<xs:complexType>" + "<xs:sequence>" + "<xs:element name=\"formatter\" minOccurs=\"0\" maxOccurs=\"unbounded\">" +
					"<xs:complexType>" + "<xs:attribute name=\"ref\" type=\"xs:string\" />" + "</xs:complexType>" +
					"</xs:element>" + "<xs:element name=\"provider\" minOccurs=\"0\" maxOccurs=\"unbounded\">" +
					"<xs:complexType>" + "<xs:attribute name=\"type\" type=\"xs:string\" />" +
					"<xs:attribute name=\"algorithm\" type=\"xs:string\" />" + "<xs:attribute name=\"oaep\" type=\"xs:string\" />" +
					"<xs:attribute name=\"maxRetries\" type=\"xs:string\" />" + "</xs:complexType>" +
					"</xs:element>" + "</xs:sequence>" + "</xs:complexType>" + "</xs:element>" +
					"</xs:sequence>" + "<xs:attribute name=\"ref\" type=\"xs:string\" />" +
					"</xs:complexType>" + "</xs:element>" + "</xs:sequence>" + "</xs:complexType>" +
					"</xs:element>" + "</xs:sequence>" + "</xs:complexType>" + "</xs:element>" +
					"</xs:sequence>" + "</xs:complexType>" + "</xs:element>" + "</xs:choice>" +
					"</xs:complexType>" + "</xs:element>" + "</xs:schema>";
				// Reading the schema before the data gives the DataSet a client table with url and
				// displayName columns even when the file has no client elements, and the later
				// methods index that table by name.
				configuration.ReadXmlSchema(new StringReader(schema));
				using (XmlReader reader = OpenConfigFile()) {
					configuration.ReadXml(reader);
				}
			}
		}
		#endregion
		#region Constructors
		public RemotingConfig() {
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Returns null when ConfigFile is empty; otherwise a new table with one row per client
		/// entry, in the order they were read.
		/// </summary>
		public DataSet ListServers() {
			DataSet servers = null;
			if (configFile.Length > 0) {
				servers = new DataSet("Servers");
				DataTable serverTable = servers.Tables.Add("server");
				serverTable.Columns.Add("name", typeof(string));
				serverTable.Columns.Add("type", typeof(string));
				serverTable.Columns.Add("port", typeof(int));
				serverTable.Columns.Add("url", typeof(string));

				foreach (DataRow row in configuration.Tables["client"].Rows) {
					string server = ExpressDatabase.ConvertString(row["url"]);
					string type = server.IndexOf("http://") > -1 ? "http" : "tcp";
					int port = 0;
					int colonIndex = server.LastIndexOf(":");
					if (colonIndex > server.IndexOf(":")) {
						colonIndex = colonIndex + 1;
						int slashIndex = server.IndexOf("/", colonIndex);
						port = int.Parse(server.Substring(colonIndex, slashIndex - colonIndex));
					}

					object[] resultRow = new object[] {row["displayName"], type, port, server
					};
					serverTable.Rows.Add(resultRow);
				}
			}
			return servers;
		}

		/// <summary>
		/// Returns the port of the first server whose name matches without regard to case, or 0
		/// when none matches.
		/// </summary>
		public uint GetServerPort(string server) {
			uint serverPort = 0;
			DataSet dataSet = ListServers();
			foreach (DataRow row in dataSet.Tables[0].Rows) {
				string name = ExpressDatabase.ConvertString(row["name"]);
				if (String.Compare(server, name, true) == 0) {
					serverPort = ExpressDatabase.ConvertUInt(row["port"]);
					break;
				}
			}
			return serverPort;
		}

		/// <summary>
		/// New servers are always registered with an http url; the file is written only if
		/// AddClient accepted the name.
		/// </summary>
		public bool AddServer(string server, uint port) {
			if (configFile.Length == 0) {
				errorMessage =
					"Error: The ConfigFile property must be set to a valid configuration file before servers can be added.";
				return false;
			}
			bool result = AddClient(server, ChannelType.HttpChannel, port);
			if (result == true) {
				SaveConfig();
			}
			return result;
		}

		public bool RemoveServer(string server) {
			if (configFile.Length == 0) {
				errorMessage =
					"Error: The ConfigFile property must be set to a valid configuration file before servers can be removed.";
				return false;
			}
			bool result = false;
			// Only the first matching row is removed and saved; the loop must stop right after
			// Remove because it is enumerating the collection it just changed.
			foreach (DataRow row in configuration.Tables["client"].Rows) {
				string name = ExpressDatabase.ConvertString(row["displayName"]);
				if (String.Compare(name, server, true) == 0) {
					configuration.Tables["client"].Rows.Remove(row);
					SaveConfig();
					result = true;
					break;
				}
			}
			return result;
		}
		#endregion
		#region Private Methods
		// Reads the config file without processing a DTD or resolving external entities.
		private XmlReader OpenConfigFile() {
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			readerSettings.DtdProcessing = DtdProcessing.Ignore;
			readerSettings.XmlResolver = null;
			return XmlReader.Create(configFile, readerSettings);
		}

		// Replaces only the client entries in the file so that all other content is kept.
		private void SaveConfig() {
			XmlDocument document = new XmlDocument();
			using (XmlReader reader = OpenConfigFile()) {
				document.Load(reader);
			}
			XmlDocument current = new XmlDocument();
			current.LoadXml(configuration.GetXml());
			// Application elements are paired by position; only as many as both documents share
			// are rewritten, and any extra ones in the file are left as they are.
			XmlNodeList target = document.SelectNodes("/configuration/system.runtime.remoting/application");
			XmlNodeList source = current.SelectNodes("/configuration/system.runtime.remoting/application");
			for (int i = 0; i < target.Count && i < source.Count; i++) {
				XmlNode old;
				// Re-querying after each removal deletes every existing client child without
				// iterating over a list that changes under it.
				while ((old = target[i].SelectSingleNode("client")) != null) {
					target[i].RemoveChild(old);
				}
				foreach (XmlNode client in source[i].SelectNodes("client")) {
					// Nodes from the DataSet's document must be imported into the file's document
					// before they can be appended there.
					target[i].AppendChild(document.ImportNode(client, true));
				}
			}
			document.Save(configFile);
		}

		private bool AddClient(string server, ChannelType type, uint port) {
			foreach (DataRow row in configuration.Tables["client"].Rows) {
				string name = ExpressDatabase.ConvertString(row["displayName"]);
				if (String.Compare(name, server, true) == 0) {
					errorMessage = string.Format("Error: The .NET Remoting server: {0} is already registered.", server);
					return false;
				}
			}
			string prefix = type == ChannelType.HttpChannel ? "http" : "tcp";
			string url = prefix + "://" + server + ":" + port.ToString() + "/BrarezaDeploymentServer";
			// Values fill columns by position, matching the schema's order of url then
			// displayName, with 0 in the next column.
			object[] row2 = {url, server, 0};
			configuration.Tables["client"].Rows.Add(row2);
			return true;
		}
		#endregion
	}
}
