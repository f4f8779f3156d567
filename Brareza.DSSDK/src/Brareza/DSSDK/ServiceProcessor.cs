/*
 * Holds one service processor's name, host, credentials and owning computer id, and inserts them
 * as a row through the ins_service_processor procedure. Callers set the properties and SetPassword
 * first, then call Add. Add(UUID) resolves the computer id from a UUID before delegating to Add(),
 * and a failed insert leaves the database message in errorMessage.
 */
using System;
using System.Data;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Messaging;
using Brareza.DSSDK.Remoting;
using System.Resources;
using System.Runtime.InteropServices;

namespace Brareza.DSSDK
{
    /// <summary>
    /// Summary description for ServiceProcessor.
    /// </summary>
    [Guid("523C2AEB-665C-4b83-B6D6-E6923306FA84")]
    public class ServiceProcessor:RemotedObject
    {
        private string name = "";
        private string hostName = "";
        private string userID = "";
        private string password = "";
        private int computerID = -1;
        /// <summary>
        /// Upper bound enforced by the UserID setter and shown in its error text.
        /// </summary>
        private const int MaxUsernameLength = 64;
        private EngineMessenger Engine = new EngineMessenger();

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }

        public string UserID
        {
            set
            {
                // Names longer than 64 characters or empty throw ArgumentException with localized
                // text and keep the previous value; a null value throws NullReferenceException at
                // Length.
                if (value.Length > MaxUsernameLength)
                {
                    string message = string.Format(resources.GetString("ErrorMaxUsernameLengthExceeded"), MaxUsernameLength);
                    throw (new ArgumentException(message));
                }
                else if (value.Length == 0)
                {
                    throw (new ArgumentException(resources.GetString("ErrorUsernameRequired")));
                }
                else
                {
                    userID = value;
                }
            }
            get
            {
                if (userID.Length > 0)
                    return userID;
                return userID;
            }
        }
        public void SetPassword(string pass)
        {
            // Only the encrypted form is kept, and that is what Add sends as the password
            // parameter.
            password = AESPassword.Encrypt(pass);
        }

        public int ComputerID
        {
            get { return computerID; }
            set { computerID = value; }
        }

        public ServiceProcessor()
        {
        }

        public bool Add()
        {
            bool final = true;
            String[] names = {"computer_id", "name", "hostname", "userid", "password" };
            object[] values = { ComputerID, name, hostName, userID, password };

            // Parameters pair with names by position; zero affected rows counts as failure.
            if (Database.ExecuteNonQuery("ins_service_processor", names, values) == 0)
            {
                errorMessage = Database.ErrorMessage;
                final = false;
            }
            return final;
        }

        /// <summary>
        /// Add function based on the UUID of the server, calls Add()
        /// </summary>
        /// <returns></returns>
        public bool Add(string UUID)
        {
            bool returnresult = false;
    

            int computerID = 0;
            Computer find_computer = new Computer();
                
            find_computer.Identity = this.Identity;
            // FindFirst runs under this object's Identity. Only a positive result counts as a
            // match; otherwise nothing is inserted and false is returned.
            computerID = find_computer.FindFirst(UUID);
           
                        
            if (computerID > 0)
            {
                ComputerID = computerID;
                returnresult = Add();

            }

            return returnresult;
        }

        public bool PowerOn(int computerID)
        {
            return false;
        }

        public bool PowerOff(int computerID)
        {
            return false;
        }
    }//end class ServiceProcessor
}
