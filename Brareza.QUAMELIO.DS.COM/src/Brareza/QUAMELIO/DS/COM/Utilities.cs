using System;
using System.Net;
using System.Reflection;

namespace Brareza.QUAMELIO.DS.COM
{
    /// <summary>
    /// Static helpers the management wrappers use to build credentials and to make late-bound calls
    /// on the server object.
    /// </summary>
    public class Utilities
    {
        #region Static

        #region Variables

        /// <summary>
        /// Format string with one placeholder, {0}, for the exception text.
        /// </summary>
        public static readonly string ERROR_EXCEPTION = "Method failed. Exception: {0}";

        /// <summary>
        /// This is one shared instance. Its message names both ways to get ready: set TargetServer
        /// and call Authenticate(), or call CreateLocalInstance().
        /// </summary>
        public static Exception EX_WEB = new Exception("Method failed. The web service or local instance is not initialized. Try setting the TargetServer and calling Authenticate() or try calling CreateLocalInstance().");

        #endregion

        #region Methods

        /// <summary>
        /// Create a credential cache and add the supplied credentials to it.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        public static ICredentials CreateCredentials(string url, string userName, string password, string domainName)
        {
            // Stays null unless both user name and password are non-empty. A null cache falls
            // through to the default credentials below.
            CredentialCache cache = null;

            if (userName != null && userName != String.Empty)
            {
                if (password != null && password != String.Empty)
                {
                    // Create the credential cache and add our credentials to it.
                    cache = new CredentialCache();
                    // The domain is optional. A null or empty domain builds the credential without
                    // one.
                    if (domainName != null && domainName != String.Empty)
                        cache.Add(new Uri(url), "Negotiate", new NetworkCredential(userName, password, domainName));
                    else
                        cache.Add(new Uri(url), "Negotiate", new NetworkCredential(userName, password));

                    // Only the user name and domain are logged, never the password.
                    Logger.ReportVerbose(String.Format("Credentials used: Username={0}, DomainName={1}",
                        userName, (domainName == null || domainName == String.Empty ? String.Empty : domainName)));
                }
            }

            if (cache == null)
            {
                Logger.ReportVerbose("Used default credentials");
                // Default credentials are those of the current process's security context.
                return CredentialCache.DefaultCredentials;
            }

            return cache;
        }

        /// <summary>
        /// This wrapper method will execute a method against the Notification Server Core Ctrl object. If the object was
        /// created through a call to .NET remoting, the object will be handled appropriately. If the targeted method throws
        /// an exception, it will be un-wrapped before being thrown.
        /// </summary>
        /// <param name="methodName">The name of the method from the Ctrl class that we want to invoke.</param>
        /// <param name="libObject">The (.NET remoting or local) Ctrl object that contains the methods we want to access.</param>
        /// <param name="parameters">The arguments for the methods</param>
        /// <returns></returns>
        public static object InvokeAPI(string methodName, object libObject, object[] parameters)
        {
            Type type = null;
            MethodInfo method = null;

            // Only TargetInvocationException is unwrapped. Any other exception from the lookup or
            // the call propagates unchanged.
            try
            {
                // If the specified object is a .NET Remoting object, get an instance of the object Ctrl object from it.
                if (libObject.GetType() == typeof(System.Runtime.Remoting.ObjectHandle))
                    libObject = ((System.Runtime.Remoting.ObjectHandle)libObject).Unwrap();

                // Get the type information for the Ctrl object (wether or not it is a remoting object).
                type = libObject.GetType();
                // Lookup is by name among public methods only, so an overloaded name throws
                // AmbiguousMatchException.
                method = type.GetMethod(methodName);

                // Invoke the specified method agains the object.
                return method.Invoke(libObject, parameters);
            }
            catch (TargetInvocationException e)
            {
                // A TargetInvocationException will typically wrap the thrown exception making it difficult to
                // trap. We want to unwrap it and throw its inner exception instead.
                throw e.InnerException;
            }
        }

        #endregion

        #endregion
    }
}
