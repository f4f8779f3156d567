using System;
using System.Reflection;
using Brareza.DSSDK.Remoting;
// ReSharper disable InconsistentNaming
namespace Brareza.QUAMELIO.DS
{
    /// <summary>
    /// Marks a class for the QUAMELIO API; it carries no data and can only be applied to classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class QUAMELIOClass : Attribute
    {
        public QUAMELIOClass() {}
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class QUAMELIOMethod : Attribute
    {
        public QUAMELIOMethod() { }
        /// <summary>
        /// Because the setter is private, this constructor is the only place a unique name can be
        /// assigned.
        /// </summary>
        public QUAMELIOMethod(string uniqueName)
        {
            UniqueName = uniqueName;
        }

        /// <summary>
        /// Starts as an empty string, so UniqueName is never null when the parameterless
        /// constructor is used.
        /// </summary>
        private string _mUniqueName = string.Empty;
        public string UniqueName
        {
            get { return _mUniqueName; }
            private set { _mUniqueName = value; }
        } 
    
    }




    public abstract class ObjectManagement
    {
        /// <summary>
        /// The numeric values (Verbose = 0 through Exception = 4) are what callers pass as the int
        /// VerboseLevel of LogMessage, so reordering members changes the levels callers send.
        /// </summary>
        internal enum LogLevel
        {
            Verbose,
            Info,
            Warning,
            Error,
            Exception
        }

        /// <summary>
        /// LogMessage casts its int Type back to this enum: Basic adds no prefix, while Enter, Exit
        /// and Trace each prefix the text.
        /// </summary>
        internal enum MessageType
        {
            Basic,
            Enter,
            Exit,
            Trace
        }

        // Level and area names used by ScheduleManagement's LogMessage calls; an area is the
        // message type it logs as.
        internal static class Logger
        {
            /// <summary>
            /// These expose enum levels as int constants that can be passed straight to LogMessage:
            /// Trace is Verbose (0) and Error is 3.
            /// </summary>
            internal const int Trace = (int)LogLevel.Verbose;
            internal const int Error = (int)LogLevel.Error;
        }

        internal enum LogAreaValues
        {
            /// <summary>
            /// Each area reuses a MessageType value, so InitializationLogArea passed as Type makes
            /// LogMessage add the entering-method prefix, while InstantiationLogArea (Basic) adds
            /// none.
            /// </summary>
            InstantiationLogArea = MessageType.Basic,
            InitializationLogArea = MessageType.Enter
        }

        private string username;
        private string password;
        private string domain;
        /// <summary>
        /// StoreCredentials sets these flags and AuthenticateObject reads them; both are public and
        /// can also be changed directly.
        /// </summary>
        public bool hasCredentials = false;
        public bool hasDomain = false;
        protected bool authenticated = false;
        #region Properties
        public string Username { get { return username; } }
        public string Password { get { return password; } }
        public string Domain { get { return domain; } }
        public bool Authenticated { get { return authenticated; } }
        #endregion

        /// <summary>
        /// A null or empty domain leaves any earlier domain and hasDomain untouched, so a later
        /// call without a domain still authenticates with the earlier one.
        /// </summary>
        public void StoreCredentials(string username, string password, string domain)
        {
            this.username = username;
            this.password = password;
            if (domain != null && domain.Length != 0)
            {
                this.domain = domain;
                hasDomain = true;
            }
            hasCredentials = true;
        }
       
        /// <summary>
        /// This holds one element. InitializeRemoting fills it with a UrlAttribute, and it stays
        /// null before that call.
        /// </summary>
        protected object[] urlAttributes = new object[1];
        #region Object Management Constructs
       
        /// <summary>
        /// Empty default Constructor of the ObjectManagment Abstract Class
        /// </summary>
        public ObjectManagement() //default constructor
        {

        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Sets up Communication with the Remoting Infrastructure of Deployment Solution
        /// Creates the URL Attributes for sending messages and creating a proxy to them.
        /// </summary>
        /// <param name="sDSIPAddress">IP Address to the Client running Deployment Solultion</param>
        protected void InitializeRemoting(string sDSIPAddress)
        {
            // The code reuses a channel already registered under this name, because
            // ChannelServices refuses a second registration with the same name. A registered
            // channel of another type with this name makes the cast throw.
            var clientChannel = (System.Runtime.Remoting.Channels.Http.HttpClientChannel)System.Runtime.Remoting.Channels.ChannelServices.GetChannel("Brareza HTTP Binary Connection");
            if (clientChannel == null)
            {
                clientChannel = new System.Runtime.Remoting.Channels.Http.HttpClientChannel("Brareza HTTP Binary Connection",
                    new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider());

                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(clientChannel);
            }

            //Deployment Server is listening for connections on port 8080.
            var IPAddress = "http://" + sDSIPAddress + ":8080/BrarezaDeploymentServer";
            urlAttributes[0] = new System.Runtime.Remoting.Activation.UrlAttribute(IPAddress);
        }

        /// <summary>
        /// The method resets authenticated and then sets it to true if the object has security off
        /// or is already authenticated. It stays false when no credentials are stored. Otherwise it
        /// takes Authenticate's result, using the domain overload only when a domain was stored.
        /// </summary>
        public void AuthenticateObject(System.Object obj)
        {
            var sMethod = MethodBase.GetCurrentMethod().Name;
            LogMessage(sMethod, (int)LogLevel.Verbose, (int)MessageType.Enter, null);
            authenticated = false;
            try
            {
                // obj must be a RemotedObject; any other type fails this cast, and the catch wraps
                // the failure.
                if (((RemotedObject)(obj)).IsSecurityEnabled())
                {
                    if (!this.hasCredentials)
                        authenticated = false;
                    else
                    {   
                        if (!((RemotedObject)obj).IsAuthenticated)
                        {
                            //Default the Domain, if no Domain is specified
                            if (!hasDomain)
                                authenticated = ((RemotedObject)(obj)).Authenticate(Username, Password);
                            else
                                authenticated = ((RemotedObject)(obj)).Authenticate(Username, Password, Domain);
                        }
                        else
                            authenticated = true;
                    }
                }
                else
                    authenticated = true;

            }
            catch (Exception e)
            {
                // Any failure, including one from Authenticate, is rethrown as a
                // QUAMELIOException, and authenticated stays false because it was reset before the
                // try.
                throw (ThrowGenericAPIException(e, sMethod));
            }
        }

        #endregion

        #region Impersonation methods

        // An RBS exception is thrown when we can't perform an operation due
        // to permissions.  This exception is thrown instead of a security exception
        // because impersonating allows us to perform operations we couldn't normally
        // and they would throw a security exception.
        internal QUAMELIOInsufficientPermissionException ThrowRbsException(string method)
        {
            // A non-empty username means credentials were supplied but rejected; an empty or null
            // one means none were given. The exception is only logged and returned, and the caller
            // must throw it.
            QUAMELIOInsufficientPermissionException exception;
            if ((Username != null) && (Username.Length > 0))
            {
                exception = new QUAMELIOInsufficientPermissionException("Error:\tCould not authenticate Deployment Solution user.\r\nInvalid credentials were provided for authentication.");
            }
            else
            {
                exception = new QUAMELIOInsufficientPermissionException("Error:\tCould not authenticate Deployment Solution user.\r\nNo credentials were provided for authentication.");
            }

            LogMessage(method, (int)LogLevel.Exception, (int)MessageType.Basic, exception);

            return exception;
        }

        internal QUAMELIOException ThrowGenericAPIException(Exception e, string method)
        {
            // The original message is logged first, and the wrapper is built from e's message and
            // inner exception rather than from e itself.
            LogMessage(e.Message, (int)LogLevel.Exception, (int)MessageType.Basic, e);
            string message = String.Format("Brareza.QUAMELIO.DS API Exception in {0}", method);
            var exception = new QUAMELIOException(message, e.Message, e.InnerException);
            return exception;
        }

        #endregion

        /// <summary>
        /// This normalizes text for comparison by lowercasing and then trimming, so "  Host1 "
        /// becomes "host1"; a null input throws at ToLower.
        /// </summary>
        internal string PrepString(string input)
        {
            string output = input;
            output = output.ToLower();
            output = output.Trim();
            return output;
        }



        /// <summary>
        /// The output is built by prefixing according to Type: Enter with "AuthenticateObject"
        /// gives "Entering method:\tAuthenticateObject". Basic or unknown values leave the text as
        /// is. Message must not be null for the prefixed types, since Insert is called on it.
        /// </summary>
        internal void LogMessage(string Message, int VerboseLevel, int Type, Exception e = null)
        {
            string output = Message;
            switch ((MessageType)Type)
            {
                case MessageType.Enter:
                    output = output.Insert(0, "Entering method:\t");
                    break;

                case MessageType.Exit:
                    output = output.Insert(0, "Exiting method:\t");
                    break;

                case MessageType.Trace:
                    output = output.Insert(0, "TRACE:\t");
                    break;
            }

            return;
        }
    }
}
// ReSharper restore InconsistentNaming
