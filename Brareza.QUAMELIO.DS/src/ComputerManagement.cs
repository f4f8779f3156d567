using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;
using Brareza.QUAMELIO.DS.DataSets;
using Brareza.DSSDK;

/* NOTES:
 * 
 * This file contains all the methods for the ComputerManagement Class of the QUAMELIO.
 * 		Internal methods:
 * 			- Constructor - initializes remoting and the Computer object
 * 			- initializeObject() - Called by the constructor to initalize the Computer object
 * 			- findComputer - Private method used by other methods to return a valid DS generated computer ID value
 * 			- getGeneralInfo - Private method used by other methods to return a generic data set populated only with DS general computer information
 *			- getHardwareInfo - Private method used by other methods to return a generic data set populated only with DS computer hardware information
 *			- getDriveInfo - Private method used by other methods to return a generic data set populated only with DS computer drive information
 *			- getNetworkConfigInfo - Private method used by other methods to return a generic data set populated only with DS computer network configuration information
 *			- getTCPIPInfo - Private method used by other methods to return a generic data set populated only with DS computer TCPIP information
 *			- getApplicationInfo - Private method used by other methods to return a generic data set populated only with DS computer application information
 *			- getServiceInfo - Private method used by other methods to return a generic data set populated only with DS computer service information
 *			- getDeviceInfo - Private method used by other methods to return a generic data set populated only with DS computer device information
 *			- getLocationInfo - Private method used by other methods to return a generic data set populated only with DS computer location information
 *			- isValidSearchType - Private method used to check that a search type value is defined
 *		External methods:
 *			- AuthenticateUser - Public method to authenticate a user for Rights Based Security
 *			- GetComputerID - Public method that returns the DS generated value for the unique ID for the given computer
 *			- AddVirtualComputer - Public method that adds a virtual computer object with the given information and returns the newly created computer's ID
 *			- AddBasicVirtualComputer - Public method that adds a virtual computer object with default OS License, Netware settings and no scheduling
 *			- GetComputerInfoByAttribute - Public method that finds the computer from a search phrase and calls GetComputerInfo
 *			- GetComputerInfo - Public method that returns a well format xml string for the given computer information
 *			- MoveComputerByGroupName - Public method that moves a computer object from one managed group to another
 *			- MoveComputerByAttribute - Public method that moves a computer object from one managed group to another
 *			- MoveComputer - Public method to move a computer object from one managed group to another
 *			- DeleteComputerByAttribute - Public method that deletes a unique computer using a given search phrase
 *			- DeleteComputer - Public method that deletes a unique computer
 *			- GetComputerList - Public method that returns an array of computer IDs based on a given search phrase
 *			- GetSchedulesByAttribute - Public method that returns an inlined xml string of schedules on a specified computer
 *			- GetComputerSchedules - Public method that returns an inlined xml string of schedules on a specified computer
 *			- RenameComputerByAttribute - Public method that renames a specified computer
 *			- RenameComputer - Public method that renames a specified computer
 *			- GetComputerIDsInGroup - Public method that returns an array of all the computer IDs in a given group
 */

namespace Brareza.QUAMELIO.DS
{
    /// <summary>
    /// The ComputerManagement Class is used to execute various Deployment Solution actions.
    /// Contains functions to add, remove, and move computers in Deployment Solution,
    /// as well as modify, delete, add command lines for computers and also capture information about computers.
    /// </summary>
    [QUAMELIOClass]
    public class ComputerManagement: ObjectManagement
	{
		#region DS API Objects
		// A private object of the type Computer that is globally accessible to this class
		private Computer comp;

		/// <summary>
		/// This instance property stores the comp object being used.
		/// </summary>
		public Computer CompProp 
		{
			// Assigning a different Computer switches every later call on this instance to that
			// object, including its authentication state.
			get 
			{
				return comp;
			}
			set 
			{
				comp = value;
			}
		}
		#endregion

		#region Basic Public Methods - constructor
		/// <summary>
		/// ComputerManagement constructor
		/// </summary>
		/// <remarks>
		/// This constructor initializes the communication channel for QUAMELIO and Deployment Solution,
		/// as well as initializes the object in Deployment Solution that gathers Computer Information.
		/// </remarks>
		public ComputerManagement()
		{
			LogMessage("Instantiating an instance of a ComputerManagement object.", (int)LogLevel.Verbose, (int)MessageType.Basic, null);

			// Initialize the channel that all instances will use to communicate with the DS object
			authenticated = false;
			// Failures are logged and then rethrown to the caller.
			try
			{
				// All instances talk to the service on the local machine.
				InitializeRemoting("127.0.0.1");
				// Initialize the Computer object for this class instance
				initializeObject();
			}
			catch (Exception ex)
			{
				// Log the error to the Log file
				LogMessage(ex.Message, (int)LogLevel.Exception, (int)MessageType.Basic, ex);
				throw;
			}
		}

		/// <summary>
		/// Initialize our object.
		/// </summary>
		/// <exception cref="QUAMELIOException">The object could not be initialized</exception>
		private void initializeObject()
		{
			// The method name is captured at run time and used for logging and for the wrapped
			// exception messages.
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			try
			{
				//  Initialize the Computer management object
				comp = new Computer();
			}
			catch(Exception ex) 
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}
		#endregion

		#region Public Authentication Methods
		/// <summary>
		/// Verifies if credentials are correct.
		/// </summary>
		/// <param name="username">The user's username</param>
		/// <param name="password">The user's password</param>
		/// <param name="domain">The trusted domain of the user's account</param>
		/// <exception cref="QUAMELIOException">The passed in user had incorrect rights and prividges
		/// or this method was called when RBS is not enabled.</exception>
		public void AuthenticateUser(string username, string password, string domain)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);
			// This authentication method will authenticate using the native security of Deployment Solution
			authenticated = false;
            // The null and empty checks throw before the try block, so they reach the caller
            // unwrapped. An empty password and a null domain are allowed through.
            if (username == null)
            {
                QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("username", "Invalid username was passed in.");
                throw e;
            }
            if (password == null)
            {
                QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("password", "Invalid password was passed in.");
                throw e;
            }
            if (username.Length == 0)
            {
                QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("username", "Invalid username was passed in.");
                throw e;
            }
			try
			{
				// The credentials are stored before authenticating, so MoveComputerByGroupName can
				// replay them on a GroupManagement instance.
				StoreCredentials(username, password, domain);
				// Authentication is done against this instance's Computer object. It has to run
				// after initializeObject, which the constructor guarantees unless initialisation
				// failed.
				AuthenticateObject(CompProp);
            }
            catch (Exception ex)
            {
                throw ThrowGenericAPIException(ex, m);
            }
		}
		#endregion

		#region Public Computer Manangement Methods

		/// <summary>
		/// Finds the specified computer and returns the unique Deployment Solution ID for it.
		/// </summary>
		/// <remarks>
		/// This function uses the search phrase and search phrase type to try to find the specified computer.
		/// If the specified computer was not found, 0 is returned.
		/// </remarks>
		/// <param name="uniqueSearchPhrase">The computer's unique name value</param>
		/// <param name="computerSearchType">6 - Serial Number, 7 - Asset Tag, 8 - UUID, 10 - Mac Address, 11 - IP Address</param>
		/// <returns>The unique ID of the specified computer, or '0' if not found</returns>
		/// <exception cref="QUAMELIOException">The search string type passed in isn't unique</exception>
		private int findComputer (string uniqueSearchPhrase, int computerSearchType)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			try
			{
				int computerID = 0;

				// Make sure that the computerSearchType value passed in is one of the unique SearchType values
				if(computerSearchType == (int) ComputerManagement.SearchTypes.SerialNum ||
					computerSearchType == (int) ComputerManagement.SearchTypes.AssetTag ||
					computerSearchType == (int) ComputerManagement.SearchTypes.UUID ||
					computerSearchType == (int) ComputerManagement.SearchTypes.MacAddr ||
					computerSearchType == (int) ComputerManagement.SearchTypes.IPAddr)
				{
					// This goes through the public method, so the type and rights checks run
					// again. Its exceptions are wrapped twice, once there and once in the catch
					// below.
					computerID = GetComputerID(uniqueSearchPhrase, computerSearchType);
                    // FindFirst's result is treated as "not found" whenever it is not a valid
                    // computer ID. Those results are normalised to 0 so callers can test for != 0.
                    if (Computer.IsComputerId(computerID))
                    {
                        LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Exit);
                        return computerID;
                    }
					else
					{
						// Computer not found - return 0
                        LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Exit);
						return 0;
					}
				}
				else
				{
					// throw invalid parameter exception
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchType", "The search string type value passed in does not match the unique types allowed.  The search string type must be unique.");
					// This throw falls into the catch below, so callers see the exception returned
					// by ThrowGenericAPIException rather than this instance directly.
					throw e;
				}
			}
			catch(Exception ex) 
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}
		
		/// <summary>
		/// Returns the specified computer's Deployment Solution unique computer ID
		/// </summary>
		/// <remarks>
		/// This function returns what Deployment Solution creates as the computer object's Unique ID.
		/// Using this ID can decrease the amount of time spent executing a method.
		/// </remarks>
		/// <param name="computerSearchPhrase">The search string to use to look up the computer object</param>
		/// <param name="computerSearchType">1 - Computer's Name, 2- Computer's Network Name, 3 - IP Host Name   Has to be unqieue
        /// 4 - Logged On User, 5. LIC OS User,  6 - Serial Number, 7 - Asset Tag, 8 - UUID,   Has to be unqieue
        /// 9 - OS, 10 - Mac Address,  Has to be unqieue 11 - IP Address</param>
		/// <returns>Deployment Solution unique computer ID</returns>
		/// <exception cref="QUAMELIOException">The search string type passed in doesn't match any defined types</exception>
		/// <exception cref="QUAMELIOException">Rights Based security is enabled and the user is not authenticated</exception>
		[QUAMELIOMethod]
		public int GetComputerID (string computerSearchPhrase, int computerSearchType)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that computerSearchType has a correct type (Any valid search type)
			if(isValidSearchType(computerSearchType) == false)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchType", "The search string type value passed in does not match any of the defined types allowed.");
				throw e;
			}

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					// The search phrase is passed on without the type. The type is only validated
					// here and does not narrow what FindFirst matches.
					int computerID = comp.FindFirst(computerSearchPhrase);
					LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Exit);
					return computerID;
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Adds a virtual computer.
		/// </summary>
		/// <remarks>
		/// This method adds a computer to the Deployment Solution database with the given information and return the newly
		/// created computer's ID.
		/// </remarks>
		/// <param name="groupID">The ID of the group the computer will be added to.  A group ID of -1 will use the default group.</param>
		/// <param name="computerName">The computer's name</param>
		/// <param name="assetTag">The computer's BIOS asset tag</param>
		/// <param name="serialNumber">The computer's hardware serial number</param>
		/// <param name="macAddress">The computer's primary MAC address</param>
		/// <param name="domainMembership">0 - Workgroup Only
		///		1 - Windows NT Domain
		///		2 - Windows 2000 or 2003 Domain
		///		3 - Novell NDS.</param>
		/// <param name="domain">The domain for the computer object</param>
		/// <param name="preferredServer">The network's preferred server (NT Domains only)</param>
		/// <param name="preferredTree">The network's preferred tree (Novell NDS only)</param>
		/// <param name="ndsContext">The computer's NDS context (Novell NDS only)</param>
		/// <param name="userName">The computer's NDS user (Novell NDS only)</param>
		/// <param name="loginToTree">true to login to the preferred tree (Novell NDS only)</param>
		/// <param name="runScripts">true to run scripts after connecting to the network</param>
		/// <param name="osUser">The licensed owner for the computer's operating system</param>
		/// <param name="osOrganization">The organization for the licensed owner of the computer's operating system</param>
		/// <param name="osKey">The computer's operating system product key</param>
		/// <returns>The ID of the newly created virtual computer</returns>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public int AddVirtualComputer (int groupID, string computerName, string assetTag, string serialNumber,
			string macAddress, int domainMembership, string domain, string preferredServer, string preferredTree,
			string ndsContext, string userName, bool loginToTree, bool runScripts, string osUser,
			string osOrganization, string osKey)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					// The NetWare settings and OS license are built even for non-NDS domain types.
					// They are passed on unchanged and Add decides what to use.
					NetwareSettings _niss = new NetwareSettings();
					_niss.PreferredServer = preferredServer;
					_niss.PreferredTree = preferredTree;
					_niss.NdsContext = ndsContext;
					_niss.Username = userName;
					// A bool converts to 0 or 1, so false and true map to the LoginType members
					// with those underlying values.
					_niss.Login = (NetwareSettings.LoginType) Convert.ToInt32(loginToTree);
					_niss.RunScripts = runScripts;
			
					OSLicense _lic = new OSLicense();
					_lic.User = osUser;
					_lic.Organization = osOrganization;
					_lic.Key = osKey;

					// The virtual NIC list belongs to the shared comp object. It is cleared first
					// so that NICs left from an earlier Add on this instance are not attached to
					// the new computer.
					comp.ClearVirtualNics();
					int index = comp.AddVirtualNic();
					// The index returned by AddVirtualNic is used to fetch the NIC just created,
					// and its MAC is set before Add reads the list.
					VirtualNic _nic = (VirtualNic) comp.VirtualNics[index];
					_nic.MacAddress = macAddress;
			
					// The int is cast to the enum without a range check, so a value outside 0 to 3
					// is passed through for Add to accept or reject. A groupID of -1 selects the
					// default group, as the documentation above states.
					int compId = comp.Add(groupID, computerName, assetTag, serialNumber, (DSSDK.AxConfiguration.DomainMembership) domainMembership, domain, _niss, _lic); 
					LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Exit);
					return compId; 
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Adds a basic virtual computer.
		/// </summary>
		/// <remarks>
		/// This method adds a computer to the Deployment Solution database with the given information and return the newly
		/// created basic virtual computer's ID.
		/// </remarks>
		/// <param name="groupID">The ID of the group the computer will be added to.  A group ID of -1 will use the default group.</param>
		/// <param name="computerName">The computer's name</param>
		/// <param name="assetTag">The computer's BIOS asset tag</param>
		/// <param name="serialNumber">The computer's hardware serial number</param>
		/// <param name="macAddress">The computer's primary MAC address</param>
		/// <param name="domainMembership">0 - Workgroup Only
		///		1 - Windows NT Domain
		///		2 - Windows 2000 or 2003 Domain
		///		3 - Novell NDS.</param>
		/// <param name="domain">The domain for the computer object</param>
		/// <returns>The ID of the newly created basic virtual computer</returns>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public int AddBasicVirtualComputer (int groupID, string computerName, string assetTag, string serialNumber,
			string macAddress, int domainMembership, string domain)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					// The NIC list is cleared for the same reason as in AddVirtualComputer, since
					// comp is reused across calls.
					comp.ClearVirtualNics();
					int index = comp.AddVirtualNic();
					VirtualNic _nic = (VirtualNic) comp.VirtualNics[index];
					_nic.MacAddress = macAddress;
			
					// Fresh NetwareSettings and OSLicense objects supply the defaults for the
					// fields this overload does not take.
					int compId =  comp.Add(groupID, computerName, assetTag, serialNumber, (DSSDK.AxConfiguration.DomainMembership) domainMembership, domain, new NetwareSettings(), new OSLicense()); 
					LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Exit);
					return compId; 
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Gets information about a computer.
		/// </summary>
		/// <remarks>
		/// This function gets the specified information about a specified computer in Deployment Solution
		/// using the given search string and search string type.  The information is returned in an xml format contained
		/// in a string specified by the parameter filterType.
		/// </remarks>
		/// <param name="computerSearchPhrase">The phrase used to search for the computer with.</param>
		/// <param name="computerSearchType">1 - Computer's Name, 2- Computer's Network Name, 3 - IP Host Name   Has to be unqieue
        /// 4 - Logged On User, 5. LIC OS User,  6 - Serial Number, 7 - Asset Tag, 8 - UUID,   Has to be unqieue
        /// 9 - OS, 10 - Mac Address,  Has to be unqieue 11 - IP Address</param>
		/// <param name="filterType">1 - All data
		///	2 - General
		///	3 - Hardware
		///	4 - Drives
		///	5 - NetworkConfig
		///	6 - TCP_IP
		///	7 - Applications
		///	8 - Services
		///	9 - Devices
		///	10 - Location</param>
		/// <returns>An xml string containing the specified information for the specified computer.</returns>
		/// <exception cref="QUAMELIOException">The search string type passed in doesn't match any defined types</exception>
		/// <exception cref="QUAMELIOException">No computers are found from the given search phrase and type</exception>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public string GetComputerInfoByAttribute (string computerSearchPhrase, int computerSearchType, int filterType)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that computerSearchType has a correct type (Any valid search type)
			if(isValidSearchType(computerSearchType) == false)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchType", "The search string type value passed in does not match any of the defined types allowed.");
				throw e;
			}

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					// Get the unique computer ID number from the service
					int computerID = findComputer(computerSearchPhrase, computerSearchType);

					// Verify that the computer was found in Deployment Solution
					if(computerID != 0)
					{
						// If the computer was found, return the information from the other method
						return GetComputerInfo(computerID, filterType);
					}
					else
					{
						// The computer was not found by the given computer search phrase throw an exception
						QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchPhrase", "No computers were found in the Deployment Solution database that match the given criteria.");
						throw e;
					}
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Gets information for a computer.
		/// </summary>
		/// <remarks>
		/// This function gets the specified information for the specified computer in Deployment Solution.
		/// The information is returned in an xml format contained in a string specifying by filterType
		/// </remarks>
		/// <param name="computerID">The ID of the computer to get all information for.</param>
		/// <param name="filterType">1 - All data
		///	2 - General
		///	3 - Hardware
		///	4 - Drives
		///	5 - NetworkConfig
		///	6 - TCP_IP
		///	7 - Applications
		///	8 - Services
		///	9 - Devices
		///	10 - Location</param>
		/// <returns>An xml string containing the specified information for the specified computer.</returns>
		/// <exception cref="QUAMELIOException">The computer id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public string GetComputerInfo (int computerID, int filterType)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, then the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				// Verify that the computer found is a valid computer
				DataSet _global = comp.Load(computerID);
				if(_global.Tables[0].Rows.Count == 0)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerID", "The given computer ID does not exist in the Deployment Solution database.");
					throw e;
				}

				// Once existence is confirmed, the helpers below each reload or inventory the
				// computer themselves, so the "all data" case makes several round trips for one
				// ID.
				try
				{
					// The computer is valid - retrieve the specified information for it
					DataSet useDataSet;
					switch (filterType)
					{
						//All data
						case (int) ComputerManagement.FilterTypes.No:
							// Merging the typed sets into one named DataSet puts every table into
							// a single XML document whose root element is the DataSet name. The
							// tables are added in the order of the calls below.
							useDataSet = new DataSet("All Computer Information");
							ComputerGeneralInfo tempGenDataSet = (ComputerGeneralInfo) getGeneralInfo(computerID);
							useDataSet.Merge(tempGenDataSet);
							ComputerHardwareInfo tempHardDataSet = (ComputerHardwareInfo) getHardwareInfo(computerID);
							useDataSet.Merge(tempHardDataSet);
							ComputerDriveInfo tempDriveDataSet = (ComputerDriveInfo) getDriveInfo(computerID);
							useDataSet.Merge(tempDriveDataSet);
							ComputerNetworkConfigInfo tempNetworkConfinDataSet = (ComputerNetworkConfigInfo) getNetworkConfigInfo(computerID);
							useDataSet.Merge(tempNetworkConfinDataSet);
							ComputerTCPIPInfo tempTCPIPDataSet = (ComputerTCPIPInfo) getTCPIPInfo(computerID);
							useDataSet.Merge(tempTCPIPDataSet);
							ComputerApplicationInfo tempAppDataSet = (ComputerApplicationInfo) getApplicationInfo(computerID);
							useDataSet.Merge(tempAppDataSet);
							ComputerServiceInfo tempServiceDataSet = (ComputerServiceInfo) getServiceInfo(computerID);
							useDataSet.Merge(tempServiceDataSet);
							ComputerDeviceInfo tempDeviceDataSet = (ComputerDeviceInfo) getDeviceInfo(computerID);
							useDataSet.Merge(tempDeviceDataSet);
							ComputerLocationInfo tempLoctionDataSet = (ComputerLocationInfo) getLocationInfo(computerID);
							useDataSet.Merge(tempLoctionDataSet);
							break;
						//General
						case (int) ComputerManagement.FilterTypes.General:
							useDataSet = getGeneralInfo(computerID);
							break;
						//Hardware
						case (int) ComputerManagement.FilterTypes.Hardware:
							useDataSet = getHardwareInfo(computerID);
							break;
						//Drives
						case (int) ComputerManagement.FilterTypes.Drives:
							useDataSet = getDriveInfo(computerID);
							break;
						//NetworkConfig
						case (int) ComputerManagement.FilterTypes.NetworkConfig:
							useDataSet = getNetworkConfigInfo(computerID);
							break;
						//TCP_IP
						case (int) ComputerManagement.FilterTypes.TCP_IP:
							useDataSet = getTCPIPInfo(computerID);
							break;
						//Apps
						case (int) ComputerManagement.FilterTypes.Applications:
							useDataSet = getApplicationInfo(computerID);
							break;
						//services
						case (int) ComputerManagement.FilterTypes.Services:
							useDataSet = getServiceInfo(computerID);
							break;
						//Devices
						case (int) ComputerManagement.FilterTypes.Devices:
							useDataSet = getDeviceInfo(computerID);
							break;
						//Location
						case (int) ComputerManagement.FilterTypes.Location:
							useDataSet = getLocationInfo(computerID);
							break;
						//Default to General
						default:
							// An unrecognised filter, including 0 or 11, falls back to general
							// information instead of throwing.
							useDataSet = getGeneralInfo(computerID);
							break;
					}
					// GetXml writes the data without the schema, so consumers get element data
					// only.
					string strOut = useDataSet.GetXml();
					return strOut;
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Moves a computer to a different group.
		/// </summary>
		/// <remarks>
		/// This method moves the specified computer from its managed group to the specified group.  The specified
		/// computer is found using the given search string and search type.
		/// </remarks>
		/// <param name="computerSearchPhrase">The phrase used to search for the computer with.</param>
		/// <param name="computerSearchType">1 - Computer's Name, 2- Computer's Network Name, 3 - IP Host Name   Has to be unqieue
        /// 4 - Logged On User, 5. LIC OS User,  6 - Serial Number, 7 - Asset Tag, 8 - UUID,   Has to be unqieue
        /// 9 - OS, 10 - Mac Address,  Has to be unqieue 11 - IP Address</param>
		/// <param name="groupSearchPhrase">The phrase to search for the new group with</param>
		/// <returns>true on success, false on failure.</returns>
		/// <exception cref="QUAMELIOException">The search string type passed in doesn't match any defined types</exception>
		/// <exception cref="QUAMELIOException">No groups are found from the given search phrase and type</exception>
		/// <exception cref="QUAMELIOException">No computers are found from the given search phrase and type</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public bool MoveComputerByGroupName (string computerSearchPhrase, int computerSearchType, string groupSearchPhrase)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that computerSearchType has a correct type (Any valid search type)
			if(isValidSearchType(computerSearchType) == false)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchType", "The search string type value passed in does not match any of the defined types allowed.");
				throw e;
			}

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					// Get the Deployment Solution ID for the group specified
					GroupManagement gp = new GroupManagement();
					
					// A new GroupManagement has its own authentication state, so the stored
					// credentials are replayed for it. Without credentials it works only when
					// security is off.
					if(hasCredentials) {
						gp.AuthenticateUser(Username, Password, Domain);
					}

					// The group is looked up by name only, and an ID that is not a valid group ID
					// falls through to the exception below.
					int groupID = gp.GetGroupID(groupSearchPhrase);
					
					// Verify that the group was found in Deployment Solution
					if(Group.IsGroupId(groupID))
					{
						// If the group was found, call the MoveComputer method
						return MoveComputerByAttribute(computerSearchPhrase, computerSearchType, groupID);
					}
					else
					{
						// The group was not found by the given group search phrase throw an exception
						QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("groupSearchPhrase", "No groups were found in the Deployment Solution database that matched the given criteria");
						throw e;
					}
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Moves a computer to a different group.
		/// </summary>
		/// <remarks>
		/// This method moves the specified computer from its managed group to the specified group.  The specified
		/// computer is found using the given search string and search type.
		/// </remarks>
		/// <param name="computerSearchPhrase">The phrase used to search for the computer with.</param>
		/// <param name="computerSearchType">1 - Computer's Name, 2- Computer's Network Name, 3 - IP Host Name   Has to be unqieue
        /// 4 - Logged On User, 5. LIC OS User,  6 - Serial Number, 7 - Asset Tag, 8 - UUID,   Has to be unqieue
        /// 9 - OS, 10 - Mac Address,  Has to be unqieue 11 - IP Address</param>
		/// <param name="groupID">The unique ID for the group to move the computer to</param>
		/// <returns>true on success, false on failure.</returns>
		/// <exception cref="QUAMELIOException">The computer id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException">The search string type passed in doesn't match any defined types</exception>
		/// <exception cref="QUAMELIOException">The group id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException">No computers are found from the given search phrase and type</exception>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public bool MoveComputerByAttribute (string computerSearchPhrase, int computerSearchType, int groupID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that computerSearchType has a correct type (Any valid search type)
			if(isValidSearchType(computerSearchType) == false)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchType", "The search string type value passed in does not match any of the defined types allowed.");
				throw e;
			}

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				// Verify that the group id passed in any valid group ID
				if(Group.IsGroupId(groupID) == false)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("groupID", "The given group ID does not exist in the Deployment Solution database.");
					throw e;
				}

    			try
        		{
                    
                    // Get the unique computer ID number from the service
        			int computerID = findComputer(computerSearchPhrase, computerSearchType);

                    // Verify that the computer was found in Deployment Solution
                    if (computerID != 0)
                    {
                        // If the computer was found, call the MoveComputer method
                        return MoveComputer(computerID, groupID);
                    }
                    else
                    {
                        // The computer was not found by the given computer search phrase throw an exception
                        QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchPhrase", "No computers were found in the Deployment Solution database that match the given criteria.");
                        throw e;
                    }
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Moves a computer to a different group.
		/// </summary>
		/// <remarks>
		/// This method moves the specified computer from its managed group to the specified group.
		/// </remarks>
		/// <param name="computerID">The unique ID for the computer to move</param>
		/// <param name="groupID">The unique ID for the group to move the computer to</param>
		/// <returns>true on success, false on failure.</returns>
		/// <exception cref="QUAMELIOException">The computer id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException">The group id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public bool MoveComputer (int computerID, int groupID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				// Verify that the computer id passed in is a valid computer id
				DataSet _global = comp.Load(computerID);
				// Existence is checked before the group, so an ID that is unknown on both counts
				// reports the computer first. The Load call is outside the try and is not wrapped.
				if(_global.Tables[0].Rows.Count == 0)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerID", "The given computer ID does not exist in the Deployment Solution database.");
					throw e;
				}

				// Verify that the group id passed in any valid group ID
				if(Group.IsGroupId(groupID) == false)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("groupID", "The given group ID does not exist in the Deployment Solution database.");
					throw e;
				}

				try
				{
					// Put the single ID value into an array
					ArrayList _ids = new ArrayList(1);
					_ids.Add(computerID);

					// Move the the computer into the correct group
					bool success = comp.Move(ref _ids, groupID);

					// return true/false - no need to check status as an exception should be thrown if move fails
					return success;
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Deletes a computer.
		/// </summary>
		/// <remarks>
		/// This method deletes a computer from Deployment Solution based on a given search string
		/// in a search string type.
		/// </remarks>
		/// <param name="computerSearchPhrase">The phrase used to search for the computer with.</param>
		/// <param name="computerSearchType">1 - Computer's Name, 2 - Computer's Network Name, 3 - IP Host Name
        /// 4 - Logged On User, 5. LIC OS User,  6 - Serial Number, 7 - Asset Tag, 8 - UUID, 
        /// 9 - OS, 10 - Mac Address, 11 - IP Address</param>
		/// <returns>true on success, false on failure</returns>
		/// <exception cref="QUAMELIOException">The search string type passed in doesn't match any defined types</exception>
		/// <exception cref="QUAMELIOException">No computers are found from the given search phrase and type</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public bool DeleteComputerByAttribute (string computerSearchPhrase, int computerSearchType)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that computerSearchType has a correct type (Any valid search type)
			if(isValidSearchType(computerSearchType) == false)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchType", "The search string type value passed in does not match any of the defined types allowed.");
				throw e;
			}

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					// Get the computer id number from the service
					int computerID = findComputer(computerSearchPhrase, computerSearchType);
				
					// Verify that the ID is valid
					if(computerID > 0)
					{
						// Call the DeleteComputer method with the computer id found
						return DeleteComputer(computerID);
					}
					else
					{
						//  The Computer was not found
						QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchPhrase", "No matching computer was found in the Deployment Solution database for the search string provided.");
						throw e;
					}
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Deletes a computer.
		/// </summary>
		/// <remarks>
		/// This method deletes a computer from Deployment Solution.
		/// </remarks>
		/// <param name="computerID">The ID of the computer to delete</param>
		/// <returns>true on success, false on failure</returns>
		/// <exception cref="QUAMELIOException">The computer id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		/// <exception cref="QUAMELIOException>Rights Based securty is turned on and the user is not authenticated<exception>
		[QUAMELIOMethod]
		public bool DeleteComputer(int computerID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				// Verify that the computer id passed in is a valid computer id
				DataSet _global = comp.Load(computerID);
				if(_global.Tables[0].Rows.Count == 0)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerID", "The given computer ID does not exist in the Deployment Solution database.");
					throw e;
				}
				try
				{
					// Remove reports its outcome as a bool. A false result is passed back to the
					// caller unchanged.
					bool success = comp.Remove(computerID);

					// Return true/false - no need to check status as an exception should be thrown if delete fails
					return success;

				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}
		
		/// <summary>
		/// Gets an array of computer IDs that match a search string.
		/// </summary>
		/// <remarks>
		/// This method returns an array of all the computer IDs that match the given search string.
		/// </remarks>
		/// <param name="computerSearchPhrase">The phrase used to search for the computer with.</param>
		/// <returns>An array of id values for the computers found.</returns>
		/// <exception cref="QUAMELIOException">Rights Based securty is turned on and the user is not authenticated</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		[QUAMELIOMethod]
		public int[] GetComputerList(string computerSearchPhrase)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					ArrayList _ar = new ArrayList();
					// Find is given the phrase alone, so every matching computer is returned, not
					// just the first one.
					DataSet _computers = comp.Find(computerSearchPhrase);
					// Rows with a null id are skipped, so the array can be shorter than the number
					// of rows.
					foreach(DataRow aRow in _computers.Tables["Computer"].Rows) 
					{
						if(Convert.IsDBNull(aRow["id"]) == false) 
						{
							int tempValue = Convert.ToInt32(aRow["id"]);
							_ar.Add(tempValue);
						}
					} 

					// No matches returns an empty array, never null.
					int[] retIntArray = new int[0];
					if(_ar.Count > 0) {
						retIntArray = (int[])_ar.ToArray(typeof(System.Int32));
					}
					return retIntArray;
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}
		
		/// <summary>
		/// Gets information about the specified computer's schedules.
		/// </summary>
		/// <remarks>
		/// This functions finds the specified computer object based on the given search string and search type,
		/// and then gets all the schedule information for the computer object that was found.
		/// </remarks>
		/// <param name="computerSearchPhrase">The phrase used to search for the computer with.</param>
		/// <param name="computerSearchType">1 - Computer's Name, 2- Computer's Network Name, 3 - IP Host Name   Has to be unqieue
        /// 4 - Logged On User, 5. LIC OS User,  6 - Serial Number, 7 - Asset Tag, 8 - UUID,   Has to be unqieue
        /// 9 - OS, 10 - Mac Address,  Has to be unqieue 11 - IP Address</param>
		/// <returns>An xml string containing the specified information for the specified computer.</returns>
		/// <exception cref="QUAMELIOException">No computers are found from the given search phrase and type</exception>
		/// <exception cref="QUAMELIOException">Rights Based securty is turned on and the user is not authenticated</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		[QUAMELIOMethod]
		public string GetSchedulesByAttribute (string computerSearchPhrase, int computerSearchType)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that computerSearchType has a correct type (Any valid search type)
			if(isValidSearchType(computerSearchType) == false)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchType", "The search string type value passed in does not match any of the defined types allowed.");
				throw e;
			}

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					// Get the unique computer ID number from the service
					int computerID = findComputer(computerSearchPhrase, computerSearchType);
					
					// Verify that the computer was found in Deployment Solution
					if(computerID != 0)
					{
						// If the computer was found, call the GetComputerSchedules method
						return GetComputerSchedules(computerID);
					}
					else
					{
						// The computer was not found by the given computer search phrase throw an exception
						QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchPhrase", "No computers were found in the Deployment Solution database that match the given criteria.");
						throw e;
					}
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Gets information about the specified computer's schedules.
		/// </summary>
		/// <remarks>
		/// This functions gets all the schedule information for the computer object that was found.
		/// </remarks>
		/// <param name="computerID">The unique ID for the computer</param>
		/// <returns>An xml string containing the specified information for the specified computer.</returns>
		/// <exception cref="QUAMELIOException">The computer id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException">Rights Based securty is turned on and the user is not authenticated</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		[QUAMELIOMethod]
		public string GetComputerSchedules(int computerID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				// Verify that the computer id passed in is a valid computer id
				DataSet _global = comp.Load(computerID);
				if(_global.Tables[0].Rows.Count == 0)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerID", "The given computer ID does not exist in the Deployment Solution database.");
					throw e;
				}

				try
				{
					// Get all schedule information for the computer
					DataSet schedSet = comp.GetSchedules(computerID);

					// Store all the information in an xml format string
					string strOut;
					strOut = schedSet.GetXml();
					
					// Return the string of all computer information
					return strOut;
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Renames a computer.
		/// </summary>
		/// <remarks>
		/// This method renames a computer in Deployment Solution based on a given search string
		/// in a search string type.
		/// </remarks>
		/// <param name="computerSearchPhrase">The phrase used to search for the computer with.</param>
		/// <param name="computerSearchType">1 - Computer's Name, 2- Computer's Network Name, 3 - IP Host Name   Has to be unqieue
        /// 4 - Logged On User, 5. LIC OS User,  6 - Serial Number, 7 - Asset Tag, 8 - UUID,   Has to be unqieue
        /// 9 - OS, 10 - Mac Address,  Has to be unqieue 11 - IP Address</param>
		/// <param name="computerName">The new name for the computer</param>
		/// <returns>true on success, false on failure</returns>
		/// <exception cref="QUAMELIOException">The search string type passed in doesn't match any defined types</exception>
		/// <exception cref="QUAMELIOException">No computers are found from the given search phrase and type</exception>
		/// <exception cref="QUAMELIOException">Rights Based securty is turned on and the user is not authenticated</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		[QUAMELIOMethod]
		public bool RenameComputerByAttribute (string computerSearchPhrase, int computerSearchType, string computerName)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that computerSearchType has a correct type (Any valid search type)
			if(isValidSearchType(computerSearchType) == false)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchType", "The search string type value passed in does not match any of the defined types allowed.");
				throw e;
			}

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				try
				{
					// Get the unique computer ID number from the service
					int computerID = findComputer(computerSearchPhrase, computerSearchType);

					// Verify that the computer was found in Deployment Solution
					if(computerID != 0)
					{
						// If the computer was found, call the RenameComputer method
						return RenameComputer(computerID, computerName);
					}
					else
					{
						// The computer was not found by the given computer search phrase throw an exception
						QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerSearchPhrase", "No computers were found in the Deployment Solution database that match the given criteria.");
						throw e;
					}
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Renames a computer.
		/// </summary>
		/// <remarks>
		/// This method renames a computer in Deployment Solution.
		/// </remarks>
		/// <param name="computerID">The ID of the computer to rename</param>
		/// <param name="computerName">The new name to change the computer to</param>
		/// <returns>true on success, false on failure</returns>
		/// <exception cref="QUAMELIOException">The computer id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException">Rights Based securty is turned on and the user is not authenticated</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		[QUAMELIOMethod]
		public bool RenameComputer (int computerID, string computerName)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				// Verify that the computer id passed in is a valid computer id
				DataSet _global = comp.Load(computerID);
				if(_global.Tables[0].Rows.Count == 0)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerID", "The given computer ID does not exist in the Deployment Solution database.");
					throw e;
				}

				try
				{
					// The new name is passed through without checks. A null or empty name is left
					// for Rename to accept or reject.
					bool success = comp.Rename(computerID, computerName);

					// Return true/false - no need to check status as an exception should be thrown if rename fails
					return success;
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}

		/// <summary>
		/// Gets an array of computer IDs for all the computers in the given group
		/// </summary>
		/// <remarks>
		/// This method returns an array of all the computer IDs in the group with the given groupID.
		/// </remarks>
		/// <param name="groupID">The unique ID of the group to search for computers in</param>
		/// <returns>Array of computer IDs contained in the group</returns>
		/// <exception cref="QUAMELIOException">The group id passed in doesn't match the id of any computers
		/// in the Deployment Solution database</exception>
		/// <exception cref="QUAMELIOException">Rights Based securty is turned on and the user is not authenticated</exception>
		/// <exception cref="QUAMELIOException">Unexpected internal error</exception>
		[QUAMELIOMethod]
		public int[] GetComputerIDsInGroup (int groupID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			// Verify that if Rights Based Security is on, that the user is authenticated
			if(authenticated || comp.IsSecurityEnabled() == false)
			{
				// Verify that the group id value passed in is a valid group id value
				if(Group.IsGroupId(groupID) == false)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("groupID", "The given group ID does not exist in the Deployment Solution database.");
					throw e;
				}

				try
				{
					// Get the computers in the correct group
					DataSet _computers = comp.List(groupID);
                    ArrayList _ar = new ArrayList();
					foreach(DataRow aRow in _computers.Tables["Computer"].Rows) 
					{
						if(Convert.IsDBNull(aRow["id"]) == false) 
						{
							int tempValue = Convert.ToInt32(aRow["id"]);
							_ar.Add(tempValue);
						}
					} 
					
					int[] retIntArray = new int[0];
					if(_ar.Count > 0) {
						retIntArray = (int[])_ar.ToArray(typeof(System.Int32));
					}
					return retIntArray;
				}
				catch (Exception ex)
				{
					//  General catch for all exceptions
					throw ThrowGenericAPIException(ex, m);
				}
			}
			else
			{
				// The user is not authenticated when expecting to be
				throw ThrowRbsException(m);
			}
		}
		#endregion

		#region Enumerations - ComputerSearchTypes
		/// <summary>
		/// The enum SearchTypes is used to determine the type of input for the search
		/// in the mangage computer command.
		/// </summary>
        public enum SearchTypes 
		{
			/// <summary>
			/// The numbers are the public contract for computerSearchType, and callers pass them as
			/// plain ints. findComputer accepts only 6, 7, 8, 10 and 11 as identifying a single
			/// computer.
			/// </summary>
			Name = 1,
			CompName = 2,
			IPHostName = 3,
			LoggedOnUser = 4,
			LICOSUser = 5,
			SerialNum = 6,
			AssetTag = 7,
			UUID = 8,
			OS = 9,
			MacAddr = 10,
			IPAddr = 11
		}
		#endregion

        #region Enumerations - serviceStartTypes

        /// <summary>
        /// Determines the start up up of a service
        /// </summary>
        public enum serviceStartTypes 
        {
            /// <summary>
            /// Boot = 0 and the members after it count up implicitly to 1, 2, 3 and 4.
            /// getServiceInfo matches raw start_type integers against these values, so inserting or
            /// reordering a member changes how stored codes are labelled.
            /// </summary>
            Boot = 0,
            System, 
            Automatic, 
            Manual, 
            Disabled, 
        }
        #endregion

		#region Enumerations - Filter Types
		/// <summary>
		/// The enum FilterTypes is used to determine the amount of information in the dataset
		/// returned in the GetComputerInfo command.
		/// </summary>
        public enum FilterTypes 
        {
	        /// <summary>
	        /// No = 1 means "all data", and the members after it count up to Location = 10.
	        /// GetComputerInfo switches on these integers, which callers pass as plain numbers, so
	        /// the order must not change.
	        /// </summary>
	        No = 1,
	        General,
	        Hardware,
	        Drives,
	        NetworkConfig,
	        TCP_IP,
	        Applications,
	        Services,
	        Devices,
	        Location,
        }
		#endregion

		#region Private Methods to build certain data sets
		#region Validation Methods
		/// <summary>
		/// Checks any search phrase type to make sure it is valid (not just a number)
		/// </summary>
        /// <remarks>
        /// This function compares the computerSearchType enum value passed in to the actual
        /// enum search type strings.
        /// 
        /// </remarks>
		/// <param name="computerSearchType">1 - Computer's Name, 2- Computer's Network Name, 3 - IP Host Name   Has to be unqieue
        /// 4 - Logged On User, 5. LIC OS User,  6 - Serial Number, 7 - Asset Tag, 8 - UUID,   Has to be unqieue
        /// 9 - OS, 10 - Mac Address,  Has to be unqieue 11 - IP Address</param>
		/// <returns>True on success, false on failure.</returns>
        /// <see cref="ComputerManagement.SearchTypes"/>
		private bool isValidSearchType(int computerSearchType)
		{
			// Get the string name value for the type search
            SearchTypes s= (SearchTypes) computerSearchType;
			// An undefined enum value formats as its number, so (SearchTypes)12 gives "12" while
			// (SearchTypes)6 gives "SerialNum". A match between name and number therefore means
			// the value is not a member. Values 0, negatives and anything above 11 are all
			// rejected this way.
			string type = s.ToString();

			//Convert the int to a string
			string input = computerSearchType.ToString();

			// Compare the string name to the int value passed in
			if(type.Equals(input))
			{
				//Not a valid type value
				return false;
			}
			else
			{
				// Reached only for the eleven defined members, 1 through 11. Adding a member to
				// SearchTypes makes it valid here with no other change.
				return true;
			}
		}
		#endregion

		#region Get Computer Info FilterTypes Methods
		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getGeneralInfo(int computerID)
		{
            string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			DataSet _global;
			try
			{
				// Retrieve the information from Ds about the computerID
                _global = comp.Load(computerID);
                // The XML string is built here and is not read again in this method.
                string test = _global.GetXml();

				// add general information data to the general information Dataset-  a schema must be in place
				ComputerGeneralInfo tempcomputerInfoDataSet = new ComputerGeneralInfo();
				// Every Computer row becomes one general row, and all of them are stamped with the
				// requested computerID instead of the row's own ID.
				foreach(DataRow theRow in _global.Tables["Computer"].Rows) 
				{	
					//Because there could be multiple rows returned from the above query
					//we must first create the row, set it column attributes then pass the 
					//full row to the typed data set.  The schemas must be setup ahead
					//of time tying to the database via DataColumn mappings.
					DataRow gdsRow = tempcomputerInfoDataSet.General_Table.NewRow();

					gdsRow["computer_id"] = computerID; 
					gdsRow["name"] = (Convert.IsDBNull(theRow["name"])==true?Convert.DBNull:(string)theRow["name"]); 
					gdsRow["logged_on_user"] = (Convert.IsDBNull(theRow["logged_on_user"])==true?Convert.DBNull:(string)theRow["logged_on_user"]); 
					gdsRow["operating_system"] = (Convert.IsDBNull(theRow["os"])==true?Convert.DBNull:(string)theRow["os"]);
                    // Convert.ToBoolean accepts numeric columns, so 0 becomes false and any
                    // non-zero value becomes true, without needing a stored bool.
                    gdsRow["automation_partition_installed"] = (Convert.IsDBNull(theRow["bw_installed"]) == true ? Convert.DBNull : Convert.ToBoolean(theRow["bw_installed"]));
                    gdsRow["windows_agent_version"] = (Convert.IsDBNull(theRow["aclient_ver"]) == true ? Convert.DBNull : (string)theRow["aclient_ver"]);
                    gdsRow["automation_agent_version"] = (Convert.IsDBNull(theRow["bootwork_ver"]) == true ? Convert.DBNull : (string)theRow["bootwork_ver"]);
                    gdsRow["dos_packet_shim_version"] = (Convert.IsDBNull(theRow["pktshim_ver"]) == true ? Convert.DBNull : (string)theRow["pktshim_ver"]);
                    // The expiry date is stored as text formatted with the current culture, so the
                    // same date can serialise differently on different servers.
                    gdsRow["agent_license_expires"] = (Convert.IsDBNull(theRow["expire"]) == true ? Convert.DBNull : ((DateTime)theRow["expire"]).ToString());

					// NewRow gives an untyped DataRow whose runtime type is the typed row, which
					// makes this cast valid.
					tempcomputerInfoDataSet.General_Table.AddGeneral_TableRow((ComputerGeneralInfo.General_TableRow) gdsRow);
				} 
                return tempcomputerInfoDataSet;

			}
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}

		
		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getHardwareInfo(int computerID)
		{
            string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			try
			{
				// Retrieve the information from Ds about the computerID
				DataSet _globalInventory = comp.GetInventory(computerID);
				DataSet _global = comp.Load(computerID);
				ComputerHardwareInfo tempcomputerInfoDataSet = new ComputerHardwareInfo();

				/* Get the information from the Hardware table */
				// If the hardware table has n rows, pick out the first row
				if((_globalInventory.Tables["Hardware"].Rows.Count > 0)
					&& (_global.Tables["Computer"].Rows.Count > 0))
				{
					DataRow hwRow = tempcomputerInfoDataSet.Hardware_Table.NewRow();
					DataRow theRow = _globalInventory.Tables["Hardware"].Rows[0];

					hwRow["computer_id"] = computerID; 
					hwRow["processor_name"] = (Convert.IsDBNull(theRow["proc_desc"])==true?Convert.DBNull:(string)theRow["proc_desc"]); 
					// The numeric fields are unboxed as int, so the inventory columns must hold
					// Int32 values. A long or decimal column throws InvalidCastException, which is
					// wrapped by the catch.
					hwRow["processor_speed"] = (Convert.IsDBNull(theRow["proc_speed"])==true?Convert.DBNull:(int)theRow["proc_speed"]); 
					hwRow["processor_count"] = (Convert.IsDBNull(theRow["proc_count"])==true?Convert.DBNull:(int)theRow["proc_count"]);
					hwRow["ram_total"] = (Convert.IsDBNull(theRow["ram_total"])==true?Convert.DBNull:(int)theRow["ram_total"]); 
					hwRow["ram_free"] = (Convert.IsDBNull(theRow["ram_free"])==true?Convert.DBNull:(int)theRow["ram_free"]); 
					hwRow["res_horizontal"] = (Convert.IsDBNull(theRow["res_horz"])==true?Convert.DBNull:(int)theRow["res_horz"]); 
					hwRow["res_vertical"] = (Convert.IsDBNull(theRow["res_vert"])==true?Convert.DBNull:(int)theRow["res_vert"]); 
					hwRow["res_color_bit_setting"] = (Convert.IsDBNull(theRow["res_bitspp"])==true?Convert.DBNull:(int)theRow["res_bitspp"]);
					
					/* Get the information from the Computer table */
					theRow = _global.Tables["Computer"].Rows[0];

					hwRow["manufacturer"] = (Convert.IsDBNull(theRow["manuf"])==true?Convert.DBNull:(string)theRow["manuf"]);
					hwRow["product_name"] = (Convert.IsDBNull(theRow["prod_name"])==true?Convert.DBNull:(string)theRow["prod_name"]);
					hwRow["serial_number"] = (Convert.IsDBNull(theRow["serial_num"])==true?Convert.DBNull:(string)theRow["serial_num"]);
					hwRow["asset_tag"] = (Convert.IsDBNull(theRow["asset_tag"])==true?Convert.DBNull:(string)theRow["asset_tag"]); 
					hwRow["uuid"] = (Convert.IsDBNull(theRow["uuid"])==true?Convert.DBNull:(string)theRow["uuid"]);
					hwRow["wake_on_lan_support"] = (Convert.IsDBNull(theRow["wol_support"])==true?Convert.DBNull: Convert.ToBoolean(theRow["wol_support"]));
                    hwRow["pxe_support"] = (Convert.IsDBNull(theRow["pxe_support"]) == true ? Convert.DBNull : Convert.ToBoolean(theRow["pxe_support"]));
					hwRow["bios_version"] = (Convert.IsDBNull(theRow["bios_version"])==true?Convert.DBNull:(string)theRow["bios_version"]);
					hwRow["bios_release_date"] = (Convert.IsDBNull(theRow["bios_release_date"])==true?Convert.DBNull:(string)theRow["bios_release_date"]);
                    tempcomputerInfoDataSet.Hardware_Table.AddHardware_TableRow((ComputerHardwareInfo.Hardware_TableRow)hwRow); 
				}

				// Add a row for each NIC
				foreach(DataRow nicRow in _global.Tables["Nic"].Rows) 
				{	
					//Because there could be multiple rows returned from the above query
					//we must first create the row, set it column attributes then pass the 
					//full row to the typed data set.  The schemas must be setup ahead
					//of time tying to the database via DataColumn mappings.
					DataRow niRow = tempcomputerInfoDataSet.Nic_Table.NewRow();

					niRow["computer_id"] = computerID; 
					niRow["mac_address"] = (Convert.IsDBNull(nicRow["mac_addr"])==true?Convert.DBNull:(string)nicRow["mac_addr"]);
                    tempcomputerInfoDataSet.Nic_Table.AddNic_TableRow((ComputerHardwareInfo.Nic_TableRow) niRow);
				} 
                return tempcomputerInfoDataSet;
			}
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}				
		}


		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getDriveInfo(int computerID)
		{
            string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			try
			{
				// Retrieve the information from Ds about the computerID
				DataSet _global = comp.GetInventory(computerID);
				
				ComputerDriveInfo tempcomputerInfoDataSet = new ComputerDriveInfo();
				foreach(DataRow theRow in _global.Tables["LogicalDrive"].Rows) 
				{	
					//Because there could be multiple rows returned from the above query
					//we must first create the row, set it column attributes then pass the 
					//full row to the typed data set.  The schemas must be setup ahead
					//of time tying to the database via DataColumn mappings.
					DataRow drRow = tempcomputerInfoDataSet.Drive_Table.NewRow();

					drRow["computer_id"] = computerID; 
					drRow["drive_letter"] = (Convert.IsDBNull(theRow["letter"])==true?Convert.DBNull:(string)theRow["letter"]);
					// The sizes are unboxed as int, so the inventory columns must hold Int32
					// values in whatever unit the inventory stores.
					drRow["total_size"] = (Convert.IsDBNull(theRow["size"])==true?Convert.DBNull:(int)theRow["size"]);
					drRow["free_size"] = (Convert.IsDBNull(theRow["free"])==true?Convert.DBNull:(int)theRow["free"]);
					drRow["serial_number"] = (Convert.IsDBNull(theRow["serial_num"])==true?Convert.DBNull:(string)theRow["serial_num"]);
					drRow["file_system"] = (Convert.IsDBNull(theRow["file_system"])==true?Convert.DBNull:(string)theRow["file_system"]);
					drRow["volume_label"] = (Convert.IsDBNull(theRow["vol_label"])==true?Convert.DBNull:(string)theRow["vol_label"]);
					
					tempcomputerInfoDataSet.Drive_Table.AddDrive_TableRow((ComputerDriveInfo.Drive_TableRow) drRow);
				}
                return tempcomputerInfoDataSet;
			}
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
	
		}


		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getNetworkConfigInfo(int computerID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			try
			{
				// Retrieve the information from Ds about the computerID
				DataSet _global = comp.Load(computerID);

				ComputerNetworkConfigInfo tempcomputerInfoDataSet = new ComputerNetworkConfigInfo();
				// An empty Computer table gives an empty network-config set rather than an
				// exception, unlike getTCPIPInfo.
				if(_global.Tables["Computer"].Rows.Count > 0)
				{
					// Only the first Computer row is used. Any further rows are ignored.
					DataRow theRow = _global.Tables["Computer"].Rows[0];
					DataRow ncRow = tempcomputerInfoDataSet.Network_Configuration_Table.NewRow();

					ncRow["computer_id"] = computerID; 
					ncRow["computer_name"] = (Convert.IsDBNull(theRow["name"])==true?Convert.DBNull:(string)theRow["name"]);
					ncRow["computer_domain"] = (Convert.IsDBNull(theRow["domain_name"])==true?Convert.DBNull:(string)theRow["domain_name"]);
					ncRow["netbios_domain"] = (Convert.IsDBNull(theRow["msnet_dns_domain"])==true?Convert.DBNull:(string)theRow["msnet_dns_domain"]);
					ncRow["active_directory_ou"] = (Convert.IsDBNull(theRow["msnet_domain_ou"])==true?Convert.DBNull:(string)theRow["msnet_domain_ou"]);
					ncRow["netware_preferred_tree"] = (Convert.IsDBNull(theRow["nw_pref_tree"])==true?Convert.DBNull:(string)theRow["nw_pref_tree"]);
					ncRow["netware_preferred_server"] = (Convert.IsDBNull(theRow["nw_pref_server"])==true?Convert.DBNull:(string)theRow["nw_pref_server"]);
					ncRow["netware_nds_user"] = (Convert.IsDBNull(theRow["nw_user_name"])==true?Convert.DBNull:(string)theRow["nw_user_name"]);
					ncRow["netware_nds_context"] = (Convert.IsDBNull(theRow["nw_nds_context"])==true?Convert.DBNull:(string)theRow["nw_nds_context"]);
					ncRow["licensed_os_user"] = (Convert.IsDBNull(theRow["lic_os_user"])==true?Convert.DBNull:(string)theRow["lic_os_user"]);
					ncRow["licensed_os_organization"] = (Convert.IsDBNull(theRow["lic_os_org"])==true?Convert.DBNull:(string)theRow["lic_os_org"]);
					ncRow["licensed_os_product_key"] = (Convert.IsDBNull(theRow["lic_os_key"])==true?Convert.DBNull:(string)theRow["lic_os_key"]);

					tempcomputerInfoDataSet.Network_Configuration_Table.AddNetwork_Configuration_TableRow((ComputerNetworkConfigInfo.Network_Configuration_TableRow) ncRow);
				}
                return tempcomputerInfoDataSet;
			}
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}


		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getTCPIPInfo(int computerID)
		{
            string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);
			try
			{
				// Retrieve the information from Ds about the computerID
				DataSet _global = comp.Load(computerID);

				ComputerTCPIPInfo tempcomputerInfoDataSet = new ComputerTCPIPInfo();

				// The row is indexed without a count check, so an unknown ID throws here and the
				// catch below wraps it. Callers load and check the computer before calling this
				// method.
				DataRow _comp = _global.Tables["Computer"].Rows[0];
				
				// Each NIC row repeats the computer-level host name. A null host name is stored as
				// an empty string, not as DBNull, unlike every other column in this table.
				string hostName = string.Empty;
				if(Convert.IsDBNull(_comp["ip_hostname"])==false) {
					hostName = (string) _comp["ip_hostname"];
				}

				// One output row is produced per NIC, and a computer with no NICs gives an empty
				// table.
				foreach(DataRow _nic in _global.Tables["Nic"].Rows)
				{					
					DataRow niRow = tempcomputerInfoDataSet.Nic_Info_table.NewRow();
					niRow["computer_id"] = computerID; 
					niRow["hostname"] = hostName;
					niRow["mac_address"] = (Convert.IsDBNull(_nic["mac_addr"])==true?Convert.DBNull:(string)_nic["mac_addr"]);
					niRow["use_dhcp"] = (Convert.IsDBNull(_nic["ip_use_dhcp"])==true?Convert.DBNull: Convert.ToBoolean(_nic["ip_use_dhcp"]));
					niRow["dns_primary_suffix"] = (Convert.IsDBNull(_nic["ip_domain"])==true?Convert.DBNull:(string)_nic["ip_domain"]);
					niRow["dns"] = (Convert.IsDBNull(_nic["ip_dns"])==true?Convert.DBNull:(string)_nic["ip_dns"]);
					niRow["ip_wins"] = (Convert.IsDBNull(_nic["ip_wins"])==true?Convert.DBNull:(string)_nic["ip_wins"]);
					niRow["nic_pci_bus"] = (Convert.IsDBNull(_nic["nic_pci_bus"])==true?Convert.DBNull:(int)_nic["nic_pci_bus"]);
					niRow["nic_pci_device"] = (Convert.IsDBNull(_nic["nic_pci_device"])==true?Convert.DBNull:(int)_nic["nic_pci_device"]);
					niRow["nic_pci_function"] = (Convert.IsDBNull(_nic["nic_pci_function"])==true?Convert.DBNull:(int)_nic["nic_pci_function"]);
					niRow["device_id"] = (Convert.IsDBNull(_nic["nic_device_id"])==true?Convert.DBNull:(int)_nic["nic_device_id"]);
					niRow["vendor_id"] = (Convert.IsDBNull(_nic["nic_vendor_id"])==true?Convert.DBNull:(int)_nic["nic_vendor_id"]);
					niRow["network_adapter_description"] = (Convert.IsDBNull(_nic["nic_desc"])==true?Convert.DBNull:(string)_nic["nic_desc"]);
					// These two columns are unboxed as short, so the source columns must hold
					// Int16 values. Any other boxed type throws InvalidCastException, which is
					// wrapped by the catch.
					niRow["dns_use_dhcp"] = (Convert.IsDBNull(_nic["dns_use_dhcp"])==true?Convert.DBNull:(short)_nic["dns_use_dhcp"]);
					niRow["wins_use_dhcp"] = (Convert.IsDBNull(_nic["wins_use_dhcp"])==true?Convert.DBNull:(short)_nic["wins_use_dhcp"]);

					// A null nic_id becomes -1, which marks this NIC as having no interface
					// lookup. The cast unboxes to int, so the column has to hold an Int32 when it
					// is not null.
					int NICId = (int)(Convert.IsDBNull(_nic["nic_id"])==true?-1:_nic["nic_id"]);

					if(NICId != -1)
					{
						// The ID is formatted straight into a DataTable.Select expression. This is
						// a numeric comparison, for example "nic_id = 42".
						string filter = String.Format("nic_id = {0}", NICId);
						DataRow[] drarray = _global.Tables["NicInterface"].Select(filter);

						if(drarray.Length > 0)
						{
							// Only the first matching interface row is used. A NIC with several
							// interface rows reports the name, address, mask and gateway of the
							// first one returned by Select.
							DataRow _nicUse = drarray[0];

							niRow["network_adapter_name"] = (Convert.IsDBNull(_nicUse["name"])==true?Convert.DBNull:(string)_nicUse["name"]);
							
							niRow["ip_address"] = (Convert.IsDBNull(_nicUse["ip"])==true?Convert.DBNull:(string)_nicUse["ip"]);
							niRow["netmask"] = (Convert.IsDBNull(_nicUse["mask"])==true?Convert.DBNull:(string)_nicUse["mask"]);
							niRow["gateway"] = (Convert.IsDBNull(_nicUse["gateway"])==true?Convert.DBNull:(string)_nicUse["gateway"]);
						}
					}
					tempcomputerInfoDataSet.Nic_Info_table.AddNic_Info_tableRow((ComputerTCPIPInfo.Nic_Info_tableRow) niRow);
				} 
                return tempcomputerInfoDataSet;
				
			}
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}

				
		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getApplicationInfo(int computerID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);
			try
			{
				// Retrieve the information from Ds about the computerID
				DataSet _globalInventory = comp.GetInventory(computerID);

				ComputerApplicationInfo tempcomputerInfoDataSet = new ComputerApplicationInfo();
                // One row is produced per inventoried application. A computer with no inventory
                // gives an empty table, as long as the Application table exists.
                foreach(DataRow theRow in _globalInventory.Tables["Application"].Rows) 
				{
					DataRow aRow = tempcomputerInfoDataSet.Application_Table.NewRow();
					
					aRow["computer_id"] = computerID; 
					aRow["application_name"] = (Convert.IsDBNull(theRow["name"])==true?Convert.DBNull:(string)theRow["name"]);
					aRow["application_description"] = (Convert.IsDBNull(theRow["description"])==true?Convert.DBNull:(string)theRow["description"]);
					aRow["publisher"] = (Convert.IsDBNull(theRow["publisher"])==true?Convert.DBNull:(string)theRow["publisher"]);
					aRow["version"] = (Convert.IsDBNull(theRow["version"])==true?Convert.DBNull:(string)theRow["version"]);
					aRow["product_id"] = (Convert.IsDBNull(theRow["product_id"])==true?Convert.DBNull:(string)theRow["product_id"]);
					aRow["system_component"] = (Convert.IsDBNull(theRow["sys_comp"])==true?Convert.DBNull: Convert.ToBoolean(theRow["sys_comp"]));

					tempcomputerInfoDataSet.Application_Table.AddApplication_TableRow((ComputerApplicationInfo.Application_TableRow) aRow);
				}
                return tempcomputerInfoDataSet;
			}			
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}

		
		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getServiceInfo(int computerID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);
			try
			{
				// Retrieve the information from Ds about the computerID
				DataSet _globalInventory = comp.GetInventory(computerID);

				ComputerServiceInfo tempcomputerInfoDataSet = new ComputerServiceInfo();
                // Each service row copies its text columns directly and translates only the start
                // type.
                foreach(DataRow theRow in _globalInventory.Tables["Service"].Rows) 
				{
					DataRow aRow = tempcomputerInfoDataSet.Service_Table.NewRow();
					
					aRow["computer_id"] = computerID; 
					aRow["service_name"] = (Convert.IsDBNull(theRow["name"])==true?Convert.DBNull:(string)theRow["name"]);
					aRow["display_name"] = (Convert.IsDBNull(theRow["display_name"])==true?Convert.DBNull:(string)theRow["display_name"]);
					aRow["service_description"] = (Convert.IsDBNull(theRow["description"])==true?Convert.DBNull:(string)theRow["description"]);
					aRow["path"] = (Convert.IsDBNull(theRow["image_path"])==true?Convert.DBNull:(string)theRow["image_path"]);
                    if (!Convert.IsDBNull(theRow["start_type"]))
                    {
                        // The unboxing needs the column to hold an Int32. The values 0 to 4 map to
                        // the serviceStartTypes names, and any other integer, such as 7, is
                        // reported as "Unknown".
                        int start = (int)theRow["start_type"];
                        switch (start)
                        {
                            case ((int)(serviceStartTypes.Boot)):
                                aRow["start_type"] = "Boot";
                                break;
                            case ((int)(serviceStartTypes.System)):
                                aRow["start_type"] = "System";
                                break;
                            case ((int)(serviceStartTypes.Automatic)):
                                aRow["start_type"] = "Automatic";
                                break;
                            case ((int)(serviceStartTypes.Manual)):
                                aRow["start_type"] = "Manual";
                                break;
                            case ((int)(serviceStartTypes.Disabled)):
                                aRow["start_type"] = "Disabled";
                                break;
                            default:
                                aRow["start_type"] = "Unknown";
                                break;
                        }
                    }
                    else
                    {
                        // A null start type stays null in the output rather than becoming
                        // "Unknown", so consumers can tell a missing value apart from an
                        // unrecognised one.
                        aRow["start_type"] = Convert.DBNull; 
                    }
					tempcomputerInfoDataSet.Service_Table.AddService_TableRow((ComputerServiceInfo.Service_TableRow) aRow);
				}
				
                return tempcomputerInfoDataSet;
			}			
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}

		
		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getDeviceInfo(int computerID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			try
			{
				// Retrieve the information from Ds about the computerID
				DataSet _globalInventory = comp.GetInventory(computerID);

				ComputerDeviceInfo tempcomputerInfoDataSet = new ComputerDeviceInfo();
				// One row is produced per inventoried device, with null columns kept as DBNull.
				foreach(DataRow theRow in _globalInventory.Tables["Device"].Rows) 
				{
					DataRow aRow = tempcomputerInfoDataSet.Device_Table.NewRow();
					
					aRow["computer_id"] = computerID; 
					aRow["device_name"] = (Convert.IsDBNull(theRow["name"])==true?Convert.DBNull:(string)theRow["name"]);
					aRow["device_description"] = (Convert.IsDBNull(theRow["description"])==true?Convert.DBNull:(string)theRow["description"]);
					aRow["device_class"] = (Convert.IsDBNull(theRow["class"])==true?Convert.DBNull:(string)theRow["class"]);
					aRow["manufacturer"] = (Convert.IsDBNull(theRow["manuf"])==true?Convert.DBNull:(string)theRow["manuf"]);
					aRow["driver"] = (Convert.IsDBNull(theRow["driver"])==true?Convert.DBNull:(string)theRow["driver"]);

					tempcomputerInfoDataSet.Device_Table.AddDevice_TableRow((ComputerDeviceInfo.Device_TableRow) aRow);
				}
				
                return tempcomputerInfoDataSet;
			}
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}


		/// <summary>
		/// Gets the specified DS computer information for DS computers.
		/// </summary>
		/// <remarks>
		/// This method is called by various methods and assumes that the caller of this method
        /// has verified that the computerID is valid.  This method will store all the computer
        /// information into the Computer.xsd schema and return the populated DataSet.
		/// </remarks>
		/// <param name="computerID">The ID of the derired computer.</param>
		/// <returns>A generic data set populated only with general general computer information.</returns>
		private DataSet getLocationInfo(int computerID)
		{
			string m = MethodBase.GetCurrentMethod().Name;
			LogMessage(m, (int)LogLevel.Verbose, (int)MessageType.Enter);

			try
			{
				// Retrieve the information from Ds about the computerID
				DataSet _global = comp.Load(computerID);

				ComputerLocationInfo tempcomputerInfoDataSet = new ComputerLocationInfo();
				// The Location table is read from Load rather than inventory, and every row is
				// copied, so a computer may report several locations.
				foreach(DataRow theRow in _global.Tables["Location"].Rows) 
				{
					DataRow aRow = tempcomputerInfoDataSet.Location_Table.NewRow();
					
					aRow["computer_id"] = computerID; 
					aRow["site"] = (Convert.IsDBNull(theRow["site"])==true?Convert.DBNull:(string)theRow["site"]);
					aRow["department"] = (Convert.IsDBNull(theRow["dept"])==true?Convert.DBNull:(string)theRow["dept"]);
					aRow["mail_stop"] = (Convert.IsDBNull(theRow["mailstop"])==true?Convert.DBNull:(string)theRow["mailstop"]);
					aRow["contact"] = (Convert.IsDBNull(theRow["contact"])==true?Convert.DBNull:(string)theRow["contact"]);
					aRow["email"] = (Convert.IsDBNull(theRow["email"])==true?Convert.DBNull:(string)theRow["email"]);
					aRow["phone"] = (Convert.IsDBNull(theRow["phone"])==true?Convert.DBNull:(string)theRow["phone"]);
					
					tempcomputerInfoDataSet.Location_Table.AddLocation_TableRow((ComputerLocationInfo.Location_TableRow) aRow);
				}
                return tempcomputerInfoDataSet;
			}
			catch (Exception ex)
			{
				//  General catch for all exceptions
				throw ThrowGenericAPIException(ex, m);
			}
		}
		#endregion 
		#endregion
	} // End of ComputerManagement class
} // End of namespace
