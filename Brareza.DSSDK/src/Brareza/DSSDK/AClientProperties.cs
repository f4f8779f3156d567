/*
 * Holds one computer's agent client settings and saves them to, and loads them from, the database
 * through stored procedures. It also asks the engine messenger to push settings to a client,
 * checks a host against the allowed-host list, and scans a server key file for one server's key.
 * Load, Add and Update all rely on computerId, so it must be set before any of them runs, either
 * directly, by Load(int) or by the copy constructor. The Add and Update overloads that take
 * arguments first copy them into the fields and then call the parameterless versions, which build
 * the same 55 parallel parameter name and value arrays from the fields. Failures come back as a
 * false result or a status value, with the text in the errorMessage member.
 */
using System;
using System.IO;

using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Messaging;
using Brareza.DSSDK.FileSystem;
using System.Management;
using System.Runtime.InteropServices;
using System.Data;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK
{
    /// <summary>
    /// Settings are plain fields behind pass-through properties. Only ClientID changes values on
    /// the way in and out, and only UseRCDrivers writes two fields.
    /// </summary>
    public class AClientProperties : RemotedObject
    {
        #region Constants
        /// <summary>
        /// Defaults for the multicast group, multicast port, multicast TTL and TCP port fields.
        /// They are strings because those fields are strings, and Add and Update convert all except
        /// the two ports with Convert.ToInt32.
        /// </summary>
        private const String MCAST_ADDRESS = "225.1.2.3";
        private const String MCAST_PORT = "402";
        private const String MCAST_TTL = "32";
        private const String TCP_PORT = "402";

        /// <summary>
        /// Sizes of the two fixed-length string fields of ServerKeyStruct. 256 + 135 = 391, which
        /// is SIZE, the record length that ValidateSecurityFile reads.
        /// </summary>
        private const int MAX_COMPUTERNAME = 256;
        private const int MAX_KEYLEN = 135;
        private const int SIZE = 391;	//sizeof(struct ServerKeyStruct);

        /// <summary>
        /// Result of ValidateSecurityFile. FileNotFound means the file check failed, FileCannotRead
        /// covers any exception while reading, FileContainKey means a record matched the server
        /// name, FileDoesNotContainKey means records were read but none matched, and FileInValid
        /// means the file was shorter than one record.
        /// </summary>
        public enum FileSatus
        {
            None,
            FileDoesNotContainKey,
            FileContainKey,
            FileCannotOpen,
            FileCannotRead,
            FileNotFound,
            FileInValid,
        }

        #endregion

        #region Structures
        /// <summary>
        /// This structure maps how the client updater expects to see the
        /// server encrypted public key file.
        /// 
        /// Each instance of this structure is 391 bytes in length. In C++ 
        /// this is sizeof(struct ServerKeyStruct).
        /// </summary>
        public struct ServerKeyStruct
        {
            /// <summary>
            /// ByValTStr reads a fixed inline character buffer of SizeConst characters. With the
            /// default struct layout and character set each character takes one byte, so this field
            /// covers the first 256 bytes of a record, and the string read back ends at the first
            /// null inside them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_COMPUTERNAME)]
            public string computerName;

            /// <summary>
            /// Covers the next 135 bytes of the record, right after the 256-byte computer name,
            /// which brings the record to 391 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_KEYLEN)]
            public string securityKey;
        }

        #endregion

        #region Fields
        
        
        /// <summary>
        /// Copied by the copy constructor and reset to an empty string by a successful Load. It is
        /// not sent to the database, and ValidateSecurityFile takes its own server name argument
        /// instead of this field.
        /// </summary>
        private string serverName = "";
        /// <summary>
        /// Key for every database call: Load selects by it, and Add and Update send it as
        /// computer_id. No Add or Update overload takes it as an argument.
        /// </summary>
        private int computerId;
        private int logFile;
        private string logFileName;
        /// <summary>
        /// Numeric settings held as text, this one and the other fields that start as digit
        /// strings, pass through Convert.ToInt32 in Add and Update. For example "4096" becomes
        /// 4096. A null string converts to 0, but text that is not a whole number throws
        /// FormatException, which Add lets escape and Update turns into a false result.
        /// </summary>
        private string maxLogSize = "4096";
        private int logErrors = 1;
        private int logInformation;
        private int logDebug;
        private int encryptSessions;
        private int requireEncryptSession;
        private int showTrayIcon = 1;
        /// <summary>
        /// Holds the text produced by AESPassword.Encrypt. The ClientID getter runs Decrypt on it,
        /// while Load, both Add and Update overloads and the copy constructor move the stored form
        /// in and out without any transformation.
        /// </summary>
        private string clientID = AESPassword.Encrypt("");
        private int useMulticast;
        private string multicastAddress = MCAST_ADDRESS;
        private string multicastPort = MCAST_PORT;
        private string multicastTTL = MCAST_TTL;
        private string tcpPort = TCP_PORT;
        private string tcpAddress = "";
        private string consoleName = "";
        private int promptReboot;
        private int promptExecute;
        private int promptRemoteControl;
        private string secondsToWait = "10";
        private int useTimeToWait;
        /// <summary>
        /// This is the field saved as use_rc_drivers. It has only a getter, and the UseRCDrivers
        /// setter also writes it.
        /// </summary>
        private bool useRCDriver;
        private int allowRemoteControl;
        private int setSpeedLimit;
        private string speedLimit = "10000";
        private int connectParadigm;
        private int useHardTimeout;
        private string hardTimeout = "28800";
        private string reconnectInterval = "28800";
        private string closeTimeout = "60";
        /// <summary>
        /// Only this one of the three blocked-day fields is saved as blocked_days and read back by
        /// Load. blockedDaysPartial and blockedDaysFlag exist only in this object and are not
        /// copied by the copy constructor.
        /// </summary>
        private int blockedDaysFlags;
        private int blockedDaysPartial;
        private bool blockedDaysFlag;
        private string scheduledBlockStart = "28800";
        private string scheduledBlockEnd = "61200";
        /// <summary>
        /// Update sends 0 when this is an empty string. Add passes it straight to Convert.ToInt32,
        /// so an empty value makes Add throw FormatException.
        /// </summary>
        private string sleepTime = "0";
        private int wakeOnLanProxy;
        private int mcastProxy;
        private string mcastRate = "900";
        private int enableDirectDiskAccess = 1;
        private int updateBootworkTransport = 1;
        private int updateBootworkIP = 1;
        private int bootDiskMessageUsage = 4;
        private int syncTimeWithServer;
        private int forceReboot;
        private string bootDrive = @"C:\";
        /// <summary>
        /// Saved as update_file_system_sids with the value 1 or 0. Load does not read it and the
        /// copy constructor does not copy it, so it keeps its current value across a Load.
        /// </summary>
        private bool sidFileSys;
        /// <summary>
        /// reconnectWait and downloadWait are converted with Convert.ToInt32 and saved by Add and
        /// Update, but Load does not set them and the copy constructor leaves them at their
        /// defaults.
        /// </summary>
        private string reconnectWait = "5";
        private string downloadWait = "15";
        /// <summary>
        /// This field and the next two have only properties. Add and Update do not send them, Load
        /// does not set them, and the copy constructor does not copy them.
        /// </summary>
        private bool enableReconnectDownloadWaits;
        private bool requirePasswordForUserProp;
        private bool removeClient;
        private bool useRCDrivers;
        private int allowMode;
        /// <summary>
        /// lastUserModify, lastClientUpd, installDir and userName are sent by Add and Update
        /// exactly as held. Load does not refresh them and the copy constructor leaves them at
        /// their initial values.
        /// </summary>
        private int lastUserModify;
        private int lastClientUpd;
        private string installDir = @"C:\Program Files\Brareza\AClient\";
        private string userName = "";
        /// <summary>
        /// Unlike the fields just above, this one makes a full round trip: it is saved as
        /// ds_authentication, loaded by Load and copied by the copy constructor.
        /// </summary>
        private int dsAuthentication;
        /// <summary>
        /// Copied by the copy constructor but never sent to or read from the database.
        /// </summary>
        private bool useTriStateCheckBox;
        
        #endregion

        #region Properties
        public string ServerName { get { return this.serverName; } set { this.serverName = value; } }
        public int ComputerId
        {
            get { return computerId; }
            set { computerId = value; }
        }

        public int LogFile
        {
            get { return logFile; }
            set { logFile = value; }
        }

        public string LogFileName
        {
            get { return logFileName; }
            set { logFileName = value; }
        }

        public string MaxLogSize
        {
            get { return maxLogSize; }
            set { maxLogSize = value; }
        }

        public int LogErrors
        {
            get { return logErrors; }
            set { logErrors = value; }
        }

        public int LogInformation
        {
            get { return logInformation; }
            set { logInformation = value; }
        }

        public int LogDebug
        {
            get { return logDebug; }
            set { logDebug = value; }
        }

        public int ShowTrayIcon
        {
            get { return showTrayIcon; }
            set { showTrayIcon = value; }
        }

        public int EncryptSessions
        {
            get { return encryptSessions; }
            set { encryptSessions = value; }
        }

        public int RequireEncryptSession
        {
            get { return requireEncryptSession; }
            set { requireEncryptSession = value; }
        }

        /// <summary>
        /// Each read decrypts the stored field and each write encrypts the new value before storing
        /// it. Assigning through this setter and assigning the clientID field directly therefore
        /// leave different text in the field.
        /// </summary>
        public string ClientID
        {
            get
            {
                return AESPassword.Decrypt(clientID);
            }
            set
            {
                clientID = AESPassword.Encrypt(value);
            }
        }

        public int UseMulticast
        {
            get { return useMulticast; }
            set { useMulticast = value; }
        }

        public string MulticastAddress
        {
            get { return multicastAddress; }
            set { multicastAddress = value; }
        }

        public string MulticastPort
        {
            get { return multicastPort; }
            set { multicastPort = value; }
        }

        public string MulticastTTL
        {
            get { return multicastTTL; }
            set { multicastTTL = value; }
        }

        public string TcpPort
        {
            get { return tcpPort; }
            set { tcpPort = value; }
        }

        public string TcpAddress
        {
            get { return tcpAddress; }
            set { tcpAddress = value; }
        }

        public string ConsoleName
        {
            get { return consoleName; }
            set { consoleName = value; }
        }

        public int PromptReboot
        {
            get { return promptReboot; }
            set { promptReboot = value; }
        }

        public int PromptExecute
        {
            get { return promptExecute; }
            set { promptExecute = value; }
        }

        /// <summary>
        /// Backs promptRemoteControl, which is saved and loaded as prompt_remote_control.
        /// </summary>
        public int PromptRemoteControle
        {
            get { return promptRemoteControl; }
            set { promptRemoteControl = value; }
        }

        public string SecondsToWait
        {
            get { return secondsToWait; }
            set { secondsToWait = value; }
        }

        public int UseTimeToWait
        {
            get { return useTimeToWait; }
            set { useTimeToWait = value; }
        }

        public bool UseRCDriver
        {
            get { return useRCDriver; }
        }

        public int AllowRemoteControl
        {
            get { return allowRemoteControl; }
            set { allowRemoteControl = value; }
        }

        public int SetSpeedLimit
        {
            get { return setSpeedLimit; }
            set { setSpeedLimit = value; }
        }

        public string SpeedLimit
        {
            get { return speedLimit; }
            set { speedLimit = value; }
        }

        public int ConnectParadigm
        {
            get { return connectParadigm; }
            set { connectParadigm = value; }
        }

        public int UseHardTimeout
        {
            get { return useHardTimeout; }
            set { useHardTimeout = value; }
        }

        public string HardTimeout
        {
            get { return hardTimeout; }
            set { hardTimeout = value; }
        }

        public string ReconnectInterval
        {
            get { return reconnectInterval; }
            set { reconnectInterval = value; }
        }

        public string CloseTimeout
        {
            get { return closeTimeout; }
            set { closeTimeout = value; }
        }

        public int BlockedDaysFlags
        {
            get { return blockedDaysFlags; }
            set { blockedDaysFlags = value; }
        }

        public int BlockedDaysPartial
        {
            get { return blockedDaysPartial; }
            set { blockedDaysPartial = value; }
        }

        public bool BlockedDaysFlag
        {
            get { return blockedDaysFlag; }
            set { blockedDaysFlag = value; }
        }

        public string ScheduledBlockStart
        {
            get { return scheduledBlockStart; }
            set { scheduledBlockStart = value; }
        }

        public string ScheduledBlockEnd
        {
            get { return scheduledBlockEnd; }
            set { scheduledBlockEnd = value; }
        }

        public string SleepTime
        {
            get { return sleepTime; }
            set { sleepTime = value; }
        }

        public int WakeOnLanProxy
        {
            get { return wakeOnLanProxy; }
            set { wakeOnLanProxy = value; }
        }

        public int McastProxy
        {
            get { return mcastProxy; }
            set { mcastProxy = value; }
        }

        public string McastRate
        {
            get { return mcastRate; }
            set { mcastRate = value; }
        }

        public int EnableDirectDiskAccess
        {
            get { return enableDirectDiskAccess; }
            set { enableDirectDiskAccess = value; }
        }

        public int UpdateBootworkTransport
        {
            get { return updateBootworkTransport; }
            set { updateBootworkTransport = value; }
        }

        public int UpdateBootworkIP
        {
            get { return updateBootworkIP; }
            set { updateBootworkIP = value; }
        }

        public int BootDiskMessageUsage
        {
            get { return bootDiskMessageUsage; }
            set { bootDiskMessageUsage = value; }
        }

        public int SyncTimeWithServer
        {
            get { return syncTimeWithServer; }
            set { syncTimeWithServer = value; }
        }

        //0 => wait for reboot permission
        //1 => force reboot
        public int ForceReboot
        {
            get { return forceReboot; }
            set { forceReboot = value; }
        }

        public string BootDrive
        {
            get { return bootDrive; }
            set { bootDrive = value; }
        }

        public bool SidFileSys
        {
            get { return sidFileSys; }
            set { sidFileSys = value; }
        }

        public string ReconnectWait
        {
            get { return reconnectWait; }
            set { reconnectWait = value; }
        }

        public string DownloadWait
        {
            get { return downloadWait; }
            set { downloadWait = value; }
        }

        public bool EnableReconnectDownloadWaits
        {
            get { return enableReconnectDownloadWaits; }
            set { enableReconnectDownloadWaits = value; }
        }

        public bool RequirePasswordForUserProp
        {
            get { return requirePasswordForUserProp; }
            set { requirePasswordForUserProp = value; }
        }

        public bool RemoveClient
        {
            get { return removeClient; }
            set { removeClient = value; }
        }

        /// <summary>
        /// Writes useRCDrivers and the useRCDriver field that Add and Update save.
        /// </summary>
        public bool UseRCDrivers
        {
            get { return useRCDrivers; }
            set
            {
                useRCDrivers = value;
                useRCDriver = value;
            }
        }

        public int AllowMode
        {
            get { return allowMode; }
            set { allowMode = value; }
        }

        /// <summary>
        /// Backs lastUserModify, which Add and Update send as last_user_modify.
        /// </summary>
        public int LastUserModifify
        {
            get { return lastUserModify; }
            set { lastUserModify = value; }
        }

        public int LastClientUpd
        {
            get { return lastClientUpd; }
            set { lastClientUpd = value; }
        }

        public string InstallDir
        {
            get { return installDir; }
            set { installDir = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public int DsAuthentication
        {
            get { return dsAuthentication; }
            set { dsAuthentication = value; }
        }

        public bool UseTriStateCheckBox
        {
            get { return useTriStateCheckBox; }
            set { useTriStateCheckBox = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its initialiser, so computerId is 0 until it is set.
        /// </summary>
        public AClientProperties() { }
        /// <summary>
        /// Copies most settings from ap, reading from ap, so a null ap throws
        /// NullReferenceException. clientID is copied in its stored, encrypted form, without going
        /// through the ClientID property. Fields it does not assign keep their initialisers:
        /// useRCDriver, useRCDrivers, blockedDaysPartial, blockedDaysFlag, sidFileSys,
        /// reconnectWait, downloadWait, enableReconnectDownloadWaits, requirePasswordForUserProp,
        /// removeClient, lastUserModify, lastClientUpd, installDir and userName.
        /// </summary>
        public AClientProperties(AClientProperties ap)
        {
            //Computer id
            computerId = ap.ComputerId;
            //Log variables
            logFile = ap.LogFile;
            logFileName = ap.LogFileName;
            maxLogSize = ap.MaxLogSize;
            logErrors = ap.LogErrors;
            logInformation = ap.LogInformation;
            logDebug = ap.LogDebug;
            //Remote control settings
            encryptSessions = ap.EncryptSessions;
            requireEncryptSession = ap.RequireEncryptSession;
            showTrayIcon = ap.ShowTrayIcon;
            allowMode = ap.AllowMode;
            //Authentication variables
            clientID = ap.clientID;
            //Client/ Console Authentication
            useMulticast = ap.UseMulticast;
            multicastAddress = ap.MulticastAddress;
            multicastPort = ap.MulticastPort;
            multicastTTL = ap.MulticastTTL;
            tcpAddress = ap.TcpAddress;
            tcpPort = ap.TcpPort;
            consoleName = ap.ConsoleName;
            dsAuthentication = ap.DsAuthentication;
            //Eula
            promptReboot = ap.PromptReboot;
            promptExecute = ap.PromptExecute;
            promptRemoteControl = ap.PromptRemoteControle;
            secondsToWait = ap.SecondsToWait;
            useTimeToWait = ap.UseTimeToWait;
            //Speed Limit
            allowRemoteControl = ap.AllowRemoteControl;
            setSpeedLimit = ap.SetSpeedLimit;
            speedLimit = ap.SpeedLimit;
            //Connect Paradigm
            connectParadigm = ap.ConnectParadigm;
            //Hard Timeout
            useHardTimeout = ap.UseHardTimeout;
            hardTimeout = ap.HardTimeout;
            reconnectInterval = ap.ReconnectInterval;
            closeTimeout = ap.CloseTimeout;
            //Blocked Days
            blockedDaysFlags = ap.BlockedDaysFlags;
            // Assigns through the property setter, which writes the same field as the direct
            // assignments around it.
            ScheduledBlockStart = ap.ScheduledBlockStart;
            scheduledBlockEnd = ap.ScheduledBlockEnd;
            sleepTime = ap.SleepTime;
            //Proxy settings
            wakeOnLanProxy = ap.WakeOnLanProxy;
            mcastProxy = ap.McastProxy;
            mcastRate = ap.McastRate;
            //Bootwork settings
            enableDirectDiskAccess = ap.EnableDirectDiskAccess;
            updateBootworkTransport = ap.UpdateBootworkTransport;
            updateBootworkIP = ap.UpdateBootworkIP;
            bootDiskMessageUsage = ap.BootDiskMessageUsage;
            syncTimeWithServer = ap.SyncTimeWithServer;
            forceReboot = ap.ForceReboot;
            bootDrive = ap.BootDrive;
            //additional variables
            serverName = ap.ServerName;
            useTriStateCheckBox = ap.UseTriStateCheckBox;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies the arguments into the fields and then saves through Add(). Integer arguments for
        /// settings held as text go through Convert.ToString, so multicastPort 402 becomes "402".
        /// The clientID argument is stored as given, without encryption. Settings with no
        /// parameter, such as sidFileSys, useRCDriver, reconnectWait, downloadWait, lastUserModify,
        /// lastClientUpd, installDir and userName, are saved with whatever values the object
        /// already holds.
        /// </summary>
        public bool Add(int logFile, string logFileName, int maxLogSize,
        int logErrors, int logInformation, int logDebug,
        int encryptSessions, int requireEncryptSession,
        int showTrayIcon, int allowMode,
        string clientID, int useMulticast,
        string multicastAddress, int multicastPort, int multicastTTL,
        string tcpAddress, int tcpPort,
        string consoleName, int promptReboot,
        int promptExecute, int promptRemoteControl,
        int secondsToWait, int useTimeToWait,
        int allowRemoteControl, int setSpeedLimit,
        int speedLimit, int connectParadigm,
        int useHardTimeout, int hardTimeout,
        int reconnectInterval, int closeTimeout,
        int blockedDaysFlags, string ScheduledBlockStart,
        string scheduledBlockEnd, string sleepTime,
        int wakeOnLanProxy, int mcastProxy,
        int mcastRate, int enableDirectDiskAccess,
        int updateBootworkTransport, int updateBootworkIP,
        int bootDiskMessageUsage, int syncTimeWithServer,
        int forceReboot, string bootDrive, int dsAuthentication)
        {
            this.logFile = logFile;
            this.logFileName = logFileName;
            this.maxLogSize = Convert.ToString(maxLogSize);
            this.logErrors = logErrors;
            this.logInformation = logInformation;
            this.logDebug = logDebug;
            this.encryptSessions = encryptSessions;
            this.requireEncryptSession = requireEncryptSession;
            this.showTrayIcon = showTrayIcon;
            this.allowMode = allowMode;
            this.clientID = clientID;
            this.useMulticast = useMulticast;
            this.multicastAddress = multicastAddress;
            this.multicastPort = Convert.ToString(multicastPort);
            this.multicastTTL = Convert.ToString(multicastTTL);
            this.tcpAddress = tcpAddress;
            this.tcpPort = Convert.ToString(tcpPort);
            this.consoleName = consoleName;
            this.dsAuthentication = dsAuthentication;
            this.promptReboot = promptReboot;
            this.promptExecute = promptExecute;
            this.promptRemoteControl = promptRemoteControl;
            this.secondsToWait = Convert.ToString(secondsToWait);
            this.useTimeToWait = useTimeToWait;
            this.allowRemoteControl = allowRemoteControl;
            this.setSpeedLimit = setSpeedLimit;
            this.speedLimit = Convert.ToString(speedLimit);
            this.connectParadigm = connectParadigm;
            this.useHardTimeout = useHardTimeout;
            this.hardTimeout = Convert.ToString(hardTimeout);
            this.reconnectInterval = Convert.ToString(reconnectInterval);
            this.closeTimeout = Convert.ToString(closeTimeout);
            this.blockedDaysFlags = blockedDaysFlags;
            // The parameter shares the property's name, so this statement assigns the argument
            // through the property, which sets scheduledBlockStart.
            this.ScheduledBlockStart = ScheduledBlockStart;
            this.scheduledBlockEnd = scheduledBlockEnd;
            this.sleepTime = sleepTime;
            this.wakeOnLanProxy = wakeOnLanProxy;
            this.mcastProxy = mcastProxy;
            this.mcastRate = Convert.ToString(mcastRate);
            this.enableDirectDiskAccess = enableDirectDiskAccess;
            this.updateBootworkTransport = updateBootworkTransport;
            this.updateBootworkIP = updateBootworkIP;
            this.bootDiskMessageUsage = bootDiskMessageUsage;
            this.syncTimeWithServer = syncTimeWithServer;
            this.forceReboot = forceReboot;
            this.bootDrive = bootDrive;
            return Add();
        }

        /// <summary>
        /// Saves the current fields through wc_ins_aclient_prop. Names and values are matched by
        /// position only, so adding, removing or moving a setting means editing both arrays at the
        /// same place. Booleans are sent as 1 or 0, and most text-held numbers as Convert.ToInt32
        /// results. multicastPort, tcpPort, block start and end, and boot drive go as strings.
        /// </summary>
        public bool Add()
        {
            bool status = true;
            string[] paramNames = { "computer_id", "log_file", "log_filename","log_size", "log_errors",
                "log_information", "log_debug", "encrypt_sessions",
                "require_encrypt_sessions", "show_tray_icon", "client_id",
                "use_mcast", "mcast_addr", "mcast_port", "mcast_ttl",
                "tcp_addr", "tcp_port", "console_name", "prompt_reboot",
                "prompt_execute", "prompt_remote_control", "seconds_to_wait",
                "use_timeout", "allow_remote_control",
                "use_rc_drivers", "set_speed_limit", "speed_limit",
                "connection_paradigm", "use_hard_timeout", "hard_timeout",
                "reconnect_interval", "close_timeout", "blocked_days",
                "block_start", "block_end", "sleep_time", "wol_proxy",
                "mcast_proxy", "mcast_proxy_rate","enable_direct_disk_access",
                "update_bootwork_transport", "update_bootwork_ip",
                "boot_disk_message_usage", "time_sync", "force_reboot",
                "boot_drive","allow_mod","update_file_system_sids",
                "reconnect_wait", "download_wait", "last_user_modify", "last_client_upd", "install_dir", "username", "ds_authentication"};
            // Nothing here catches exceptions. A FormatException from any Convert.ToInt32 call,
            // for example an empty sleepTime or reconnectWait, reaches the caller instead of
            // becoming a false result.
            object[] paramValues = { computerId, logFile, logFileName, Convert.ToInt32(maxLogSize), logErrors,
                logInformation, logDebug, encryptSessions,
                requireEncryptSession, showTrayIcon, clientID, 
                useMulticast, this.multicastAddress, this.multicastPort, Convert.ToInt32(multicastTTL),
                tcpAddress, tcpPort.ToString(), consoleName, promptReboot,
                promptExecute, promptRemoteControl, Convert.ToInt32(secondsToWait),
                useTimeToWait, allowRemoteControl,
                (useRCDriver ? 1 : 0), setSpeedLimit, Convert.ToInt32(speedLimit),
                connectParadigm, useHardTimeout, Convert.ToInt32(hardTimeout),
                Convert.ToInt32(reconnectInterval), Convert.ToInt32(closeTimeout), blockedDaysFlags, 
                scheduledBlockStart, scheduledBlockEnd, Convert.ToInt32(sleepTime), wakeOnLanProxy, 
                mcastProxy, Convert.ToInt32(mcastRate), enableDirectDiskAccess, 
                updateBootworkTransport, updateBootworkIP, bootDiskMessageUsage, 
                syncTimeWithServer, forceReboot, bootDrive,allowMode,(sidFileSys? 1:0),
                Convert.ToInt32(reconnectWait), Convert.ToInt32(downloadWait), this.lastUserModify, this.lastClientUpd,
                this.installDir, this.userName, this.dsAuthentication};

            // commit to database
            if (Database.ExecuteNonQuery("wc_ins_aclient_prop", paramNames, paramValues) == 0)
            {
                // A result of 0 from ExecuteNonQuery counts as failure: the database layer's
                // message is copied into errorMessage and false is returned. Any other result
                // counts as success.
                errorMessage = Database.ErrorMessage;
                status = false;
            }
            return status;
        }

        /// <summary>
        /// computerId stays changed even when the load fails, so a later Add or Update uses this
        /// id.
        /// </summary>
        public bool Load(int computerId)
        {
            this.computerId = computerId;
            return Load();
        }

        /// <summary>
        /// Fills the fields from the single row that wc_sel_aclient_prop returns for computerId,
        /// and returns true only in that case.
        /// </summary>
        public bool Load()
        {
            // The identity check comes before any database access, so it runs even when the query
            // would fail.
            DeploymentServerIdentity.Demand(Identity);

            bool status = false;
            string[] paramNames = { "computer" };
            object[] paramValues = { this.computerId };

            DataSet ds = new DataSet("AClientProp");

            // errorMessage is set only when GetDataSet reports failure or returns other than
            // exactly one table.
            if (Database.GetDataSet("wc_sel_aclient_prop", paramNames, paramValues, ref ds) && ds.Tables.Count == 1)
            {
                // If the table holds zero rows or more than one, no field changes and false is
                // returned, with errorMessage left as it was.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    logFile = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["log_file"]);
                    logFileName = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["log_filename"]);
                    maxLogSize = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["log_size"]);
                    logErrors = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["log_errors"]);
                    logInformation = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["log_information"]);
                    logDebug = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["log_debug"]);
                    encryptSessions = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["encrypt_sessions"]);
                    requireEncryptSession = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["require_encrypt_sessions"]);
                    showTrayIcon = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["show_tray_icon"]);
                    allowMode = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["allow_mod"]);
                    // Taken in the stored form and not passed through Encrypt, so the text in the
                    // database is what the ClientID getter decrypts.
                    clientID = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["client_id"]);
                    useMulticast = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["use_mcast"]);
                    multicastAddress = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["mcast_addr"]);
                    multicastPort = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["mcast_port"]);
                    multicastTTL = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["mcast_ttl"]);
                    tcpAddress = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["tcp_addr"]);
                    tcpPort = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["tcp_port"]);
                    consoleName = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["console_name"]);
                    dsAuthentication = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["ds_authentication"]);
                    promptReboot = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["prompt_reboot"]);
                    promptExecute = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["prompt_execute"]);
                    promptRemoteControl = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["prompt_remote_control"]);
                    secondsToWait = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["seconds_to_wait"]);
                    useTimeToWait = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["use_timeout"]);
                    allowRemoteControl = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["allow_remote_control"]);
                    setSpeedLimit = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["set_speed_limit"]);
                    speedLimit = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["speed_limit"]);
                    connectParadigm = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["connection_paradigm"]);
                    useHardTimeout = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["use_hard_timeout"]);
                    hardTimeout = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["hard_timeout"]);
                    reconnectInterval = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["reconnect_interval"]);
                    closeTimeout = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["close_timeout"]);
                    blockedDaysFlags = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["blocked_days"]);
                    ScheduledBlockStart = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["block_start"]);
                    scheduledBlockEnd = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["block_end"]);
                    if (ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["sleep_time"]).Equals(System.DBNull.Value))
                    {
                        sleepTime = "0";
                    }
                    else
                    {
                        sleepTime = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["sleep_time"]);
                    }
                    wakeOnLanProxy = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["wol_proxy"]);
                    mcastProxy = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["mcast_proxy"]);
                    mcastRate = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["mcast_proxy_rate"]);
                    enableDirectDiskAccess = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["enable_direct_disk_access"]);
                    updateBootworkTransport = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["update_bootwork_transport"]);
                    updateBootworkIP = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["update_bootwork_ip"]);
                    bootDiskMessageUsage = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["boot_disk_message_usage"]);
                    syncTimeWithServer = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["time_sync"]);
                    forceReboot = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["force_reboot"]);
                    bootDrive = ExpressDatabase.ConvertString(ds.Tables[0].Rows[0]["boot_drive"]);
                    // After a successful load the server name is cleared. Settings that are not
                    // columns of this result keep their previous values, among them sidFileSys,
                    // reconnectWait, downloadWait, useRCDriver, lastUserModify, lastClientUpd,
                    // installDir and userName.
                    serverName = "";
                    status = true;
                }
            }
            else
            {
                errorMessage = Database.ErrorMessage;
            }

            return status;
        }

        /// <summary>
        /// Same steps as the parameterised Add, argument for argument, including the unencrypted
        /// clientID, but it finishes by calling Update().
        /// </summary>
        public bool Update(int logFile, string logFileName,int maxLogSize,
        int logErrors, int logInformation, int logDebug,
        int encryptSessions, int requireEncryptSession,
        int showTrayIcon, int allowMode,
        string clientID, 
        int useMulticast,
        string multicastAddress, int multicastPort, int multicastTTL,
        string tcpAddress, int tcpPort,
        string consoleName, int promptReboot,
        int promptExecute, int promptRemoteControl,
        int secondsToWait, int useTimeToWait,
        int allowRemoteControl, int setSpeedLimit,
        int speedLimit, int connectParadigm,
        int useHardTimeout, int hardTimeout,
        int reconnectInterval, int closeTimeout,
        int blockedDaysFlags, string ScheduledBlockStart,
        string scheduledBlockEnd, string sleepTime,
        int wakeOnLanProxy, int mcastProxy,
        int mcastRate, int enableDirectDiskAccess,
        int updateBootworkTransport, int updateBootworkIP,
        int bootDiskMessageUsage, int syncTimeWithServer,
        int forceReboot, string bootDrive, int dsAuthentication)
        {
            this.logFile = logFile;
            this.logFileName = logFileName;
            this.maxLogSize = Convert.ToString(maxLogSize);
            this.logErrors = logErrors;
            this.logInformation = logInformation;
            this.logDebug = logDebug;
            this.encryptSessions = encryptSessions;
            this.requireEncryptSession = requireEncryptSession;
            this.showTrayIcon = showTrayIcon;
            this.allowMode = allowMode;
            this.clientID = clientID;
            this.useMulticast = useMulticast;
            this.multicastAddress = multicastAddress;
            this.multicastPort = Convert.ToString(multicastPort);
            this.multicastTTL = Convert.ToString(multicastTTL);
            this.tcpAddress = tcpAddress;
            this.tcpPort = Convert.ToString(tcpPort);
            this.consoleName = consoleName;
            this.dsAuthentication = dsAuthentication;
            this.promptReboot = promptReboot;
            this.promptExecute = promptExecute;
            this.promptRemoteControl = promptRemoteControl;
            this.secondsToWait = Convert.ToString(secondsToWait);
            this.useTimeToWait = useTimeToWait;
            this.allowRemoteControl = allowRemoteControl;
            this.setSpeedLimit = setSpeedLimit;
            this.speedLimit = Convert.ToString(speedLimit);
            this.connectParadigm = connectParadigm;
            this.useHardTimeout = useHardTimeout;
            this.hardTimeout = Convert.ToString(hardTimeout);
            this.reconnectInterval = Convert.ToString(reconnectInterval);
            this.closeTimeout = Convert.ToString(closeTimeout);
            this.blockedDaysFlags = blockedDaysFlags;
            this.ScheduledBlockStart = ScheduledBlockStart;
            this.scheduledBlockEnd = scheduledBlockEnd;
            this.sleepTime = sleepTime;
            this.wakeOnLanProxy = wakeOnLanProxy;
            this.mcastProxy = mcastProxy;
            this.mcastRate = Convert.ToString(mcastRate);
            this.enableDirectDiskAccess = enableDirectDiskAccess;
            this.updateBootworkTransport = updateBootworkTransport;
            this.updateBootworkIP = updateBootworkIP;
            this.bootDiskMessageUsage = bootDiskMessageUsage;
            this.syncTimeWithServer = syncTimeWithServer;
            this.forceReboot = forceReboot;
            this.bootDrive = bootDrive;
            return Update();
        }
        /// <summary>
        /// Calls the same stored procedure with the same 55 names and values as Add(). It differs
        /// in two ways: an empty sleepTime is sent as 0, and any exception is caught, its message
        /// stored in errorMessage and false returned.
        /// </summary>
        public bool Update()
        {
            bool status = true;
            try
            {
                string[] paramNames = { "computer_id", "log_file", "log_filename", "log_size", "log_errors",
                "log_information", "log_debug", "encrypt_sessions",
                "require_encrypt_sessions", "show_tray_icon", "client_id",
                "use_mcast", "mcast_addr", "mcast_port", "mcast_ttl",
                "tcp_addr", "tcp_port", "console_name", "prompt_reboot",
                "prompt_execute", "prompt_remote_control", "seconds_to_wait",
                "use_timeout", "allow_remote_control",
                "use_rc_drivers", "set_speed_limit", "speed_limit",
                "connection_paradigm", "use_hard_timeout", "hard_timeout",
                "reconnect_interval", "close_timeout", "blocked_days",
                "block_start", "block_end", "sleep_time", "wol_proxy",
                "mcast_proxy", "mcast_proxy_rate","enable_direct_disk_access",
                "update_bootwork_transport", "update_bootwork_ip",
                "boot_disk_message_usage", "time_sync", "force_reboot",
                "boot_drive","allow_mod","update_file_system_sids", 
                "reconnect_wait", "download_wait",
                "last_user_modify", "last_client_upd", "install_dir", "username", "ds_authentication"};
                // For sleepTime, "" is checked by value. An empty string sends 0, while a null
                // string also ends at 0, because Convert.ToInt32 returns 0 for null.
                object[] paramValues = { computerId, logFile, logFileName, Convert.ToInt32(maxLogSize), logErrors,
                logInformation, logDebug, encryptSessions,
                requireEncryptSession, showTrayIcon, clientID, 
                useMulticast, this.multicastAddress, this.multicastPort, Convert.ToInt32(multicastTTL),
                tcpAddress, tcpPort.ToString(), consoleName, promptReboot,
                promptExecute, promptRemoteControl, Convert.ToInt32(secondsToWait),
                useTimeToWait, allowRemoteControl,
                (useRCDriver ? 1 : 0), setSpeedLimit, Convert.ToInt32(speedLimit),
                connectParadigm, useHardTimeout, Convert.ToInt32(hardTimeout),
                Convert.ToInt32(reconnectInterval), Convert.ToInt32(closeTimeout), blockedDaysFlags, 
                scheduledBlockStart, scheduledBlockEnd, ((sleepTime != "") ? Convert.ToInt32(sleepTime) : 0), wakeOnLanProxy, 
                mcastProxy, Convert.ToInt32(mcastRate), enableDirectDiskAccess, 
                updateBootworkTransport, updateBootworkIP, bootDiskMessageUsage, 
                syncTimeWithServer, forceReboot, bootDrive, allowMode, (sidFileSys? 1:0),
                Convert.ToInt32(reconnectWait), Convert.ToInt32(downloadWait), this.lastUserModify, this.lastClientUpd,
                this.installDir, this.userName, this.dsAuthentication};
                // As in Add(), a result of 0 from the database call is the only failure this
                // branch detects.
                if (Database.ExecuteNonQuery("wc_ins_aclient_prop", paramNames, paramValues) == 0)
                {
                    errorMessage = Database.ErrorMessage;
                    status = false;
                }
            }
            catch (Exception ex)
            {
                // Reached for conversion errors in building paramValues as well as for exceptions
                // thrown by the database call.
                errorMessage = ex.Message;
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Uses only its argument, not this object's fields. A new EngineMessenger is asked to send
        /// an update-settings request for that computer id, and its result is returned unchanged.
        /// </summary>
        public bool SendRequest(string computerId)
        {
            EngineMessenger messenger = new EngineMessenger();

            bool status = messenger.SendUpdateSettings(computerId);
            return status;
        }

        /// <summary>
        /// Runs wc_sel_allowed_host for the host and reads the first cell of the first row as a
        /// count. A value above 0 returns true, while no rows or a value of 0 or less returns
        /// false. The boolean that GetDataSet returns does not take part in the decision.
        /// </summary>
        public bool IsHostAllowed(string host)
        {
            string[] paramName = { "server" };
            object[] paramValue = { host };

            DataSet ds = new DataSet();
            Database.GetDataSet("wc_sel_allowed_host", paramName, paramValue, ref ds);
            int cnt = 0;
            if (ds.Tables[0].Rows.Count != 0)
            {
                cnt = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0][0]);
            }
            return cnt > 0 ? true : false;
        }

        /// <summary>
        /// Reads the file as back-to-back 391-byte ServerKeyStruct records and compares each
        /// record's computer name with serverName. On the first match it hands that record's key
        /// and name to the engine and stops reading.
        /// </summary>
        public FileSatus ValidateSecurityFile(string fileName, string serverName)
        {
            FileSatus fileStatus = FileSatus.None;
            FileSys fileSys = new FileSys();

            // A file that fails this check is never opened, and the result is FileNotFound.
            if (fileSys.IsFileExist(fileName))
            {
                try
                {
                    string path = fileSys.GetResolvedPath(fileName);
                    // open the public key file
                    using (FileStream fr = new FileStream(path, FileMode.Open))
                    {
                        using (BinaryReader binReader = new BinaryReader(fr))
                        {
                            int offset = 0;
                            Int32 size = (Int32)binReader.BaseStream.Length;
                            byte[] buf = new byte[SIZE];
                            // Whole records only, and any trailing bytes are ignored. For example
                            // 782 bytes gives 2 records, 800 bytes also gives 2 with 18 bytes
                            // unread, and anything under 391 bytes gives 0 passes, which ends as
                            // FileInValid.
                            int loops = size / SIZE;
                            for (int i = 0; i < loops; i++)
                            {
                                // offset stays 0, so each pass overwrites buf from its start with
                                // the next record in the file.
                                binReader.Read(buf, offset, SIZE);
                                // The record bytes are copied into unmanaged memory so that
                                // PtrToStructure can build the struct from them. The memory is
                                // released before the comparison, within the same pass.
                                IntPtr pointer = Marshal.AllocHGlobal(SIZE);
                                GCHandle gch = GCHandle.Alloc(pointer, GCHandleType.Pinned);
                                Marshal.Copy(buf, offset, pointer, SIZE);
                                ServerKeyStruct sks = (ServerKeyStruct)Marshal.PtrToStructure(pointer, typeof(ServerKeyStruct));
                                gch.Free();
                                Marshal.FreeHGlobal(pointer);
                                // The comparison ignores case. A record for another server only
                                // sets FileDoesNotContainKey and reading goes on, so a later match
                                // still wins.
                                if (string.Compare(serverName, sks.computerName, true) != 0)
                                {
                                    fileStatus = FileSatus.FileDoesNotContainKey;
                                }
                                else
                                {
                                    EngineMessenger messenger = new EngineMessenger();
                                    // The result of AddSecurityKey is not checked: reaching this
                                    // line is enough for FileContainKey.
                                    messenger.AddSecurityKey(sks.securityKey, sks.computerName);
                                    fileStatus = FileSatus.FileContainKey;
                                    break;
                                }
                            }
                            // Status is still None only if the loop never ran, that is, the file
                            // was shorter than one record.
                            if (fileStatus == FileSatus.None) fileStatus = FileSatus.FileInValid;
                            binReader.Close();
                        }
                        fr.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from resolving the path, opening, reading, marshalling or the
                    // messenger call ends here. Its message goes to errorMessage and is passed to
                    // StoreErrorMessage, and the result is FileCannotRead.
                    errorMessage = ex.Message;
                    StoreErrorMessage(ref ex);
                    fileStatus = FileSatus.FileCannotRead;
                }
            }
            else
            {
                fileStatus = FileSatus.FileNotFound;
            }
            return fileStatus;
        }
        #endregion
    }
}
