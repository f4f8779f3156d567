/*
 * Reads, writes and deletes Windows registry values and keys addressed by a full path whose first
 * segment names the hive, such as HKEY_CURRENT_USER\Software\App. Every public method first calls
 * SetRootKey, which splits the path, stores the hive in the shared rootKey field and leaves the
 * remaining subkey path in the argument. Failures raised inside each try block are caught and
 * their message is kept in ErrorMessage, while the method returns null or false instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using Microsoft.Win32;
using System.Reflection;


namespace Brareza.DSSDK.Tools
{
    public class Registry
    {
        #region Fields
        /// <summary>
        /// Hive chosen by the latest SetRootKey call; each public method overwrites it, and it is
        /// null when the first path segment is not a known hive name, which makes the following
        /// OpenSubKey or Delete call throw inside the try.
        /// </summary>
        private Microsoft.Win32.RegistryKey rootKey;
        protected ResourceManager resources = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());
        private String errorMessage = string.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// Holds the message of the most recent caught failure; successful calls do not clear it,
        /// so it is only meaningful right after a method reports failure.
        /// </summary>
        public string ErrorMessage
        {
            get { return errorMessage; }
        }
        #endregion

        #region Methods


        public object GetRegistryValue(String key, String Value)
        {
            // Runs before the try, so a path with no backslash makes SetRootKey throw out of this
            // method instead of being recorded in ErrorMessage.
            SetRootKey(ref key);

            Object value = null;

            try
            {
                Microsoft.Win32.RegistryKey registryKey = rootKey.OpenSubKey(key);

                // OpenSubKey returns null for a missing subkey, so a missing key yields null just
                // as a missing value does.
                if (registryKey != null)
                {
                    value = registryKey.GetValue(Value);
                }
            }
            catch (Exception exception)
            {
                StoreErrorMessage(ref exception);
            }

            return value;
        }

        public bool SetRegistryValue(String key, String Value, object data)
        {
            bool result = false;

            try
            {
                SetRootKey(ref key);

                // Opened writable so SetValue can succeed; when the subkey does not exist,
                // CreateSubKey creates it together with any missing parent keys.
                Microsoft.Win32.RegistryKey registryKey = rootKey.OpenSubKey(key, true);

                if (registryKey == null)
                {
                    registryKey = rootKey.CreateSubKey(key);
                }

                if (registryKey != null)
                {
                    registryKey.SetValue(Value, data);
                    result = true;
                }
            }
            catch (Exception exception)
            {
                StoreErrorMessage(ref exception);
            }

            return result;
        }

        public bool RemoveValue(String key, String Value)
        {
            bool result = false;

            try
            {
                SetRootKey(ref key);
                // A missing subkey leaves registryKey null, and a missing value makes DeleteValue
                // throw because of the true argument; both land in the catch and the method
                // returns false.
                Microsoft.Win32.RegistryKey registryKey = rootKey.OpenSubKey(key, true);
                registryKey.DeleteValue(Value, true);
                result = true;
            }
            catch (Exception exception)
            {
                StoreErrorMessage(ref exception);
            }

            return result;
        }

        public bool RemoveKey(string key, bool destroySubkeys)
        {
            bool result = false;

            try
            {
                SetRootKey(ref key);
                // DeleteSubKeyTree removes the key with all its children, while DeleteSubKey with
                // true throws if the key is absent and fails if it still has subkeys, so
                // destroySubkeys must be true for a non-empty key.
                if (destroySubkeys)
                {
                    rootKey.DeleteSubKeyTree(key);
                }
                else
                {
                    rootKey.DeleteSubKey(key, true);
                }
                result = true;
            }
            catch (Exception exception)
            {
                StoreErrorMessage(ref exception);
            }

            return result;
        }

        /// <summary>
        /// Splits the path at its first backslash and maps the upper-cased prefix to a hive; for
        /// example hkey_current_user\Software\App selects CurrentUser and rewrites key to
        /// Software\App.
        /// </summary>
        private void SetRootKey(ref String key)
        {
            int index = key.IndexOf('\\');
            String rootValue = key.Substring(0, index);
            key = key.Remove(0, index + 1);

            rootValue = rootValue.ToUpper();

            switch (rootValue)
            {
                case "HKEY_LOCAL_MACHINE":
                    rootKey = Microsoft.Win32.Registry.LocalMachine;
                    break;
                case "HKEY_CURRENT_USER":
                    rootKey = Microsoft.Win32.Registry.CurrentUser;
                    break;
                case "HKEY_CLASSES_ROOT":
                    rootKey = Microsoft.Win32.Registry.ClassesRoot;
                    break;
                case "HKEY_CURRENT_CONFIG":
                    rootKey = Microsoft.Win32.Registry.CurrentConfig;
                    break;
                case "HKEY_DYN_DATA":
                    rootKey = Microsoft.Win32.Registry.DynData;
                    break;
                case "HKEY_PERFORMANCE_DATA":
                    rootKey = Microsoft.Win32.Registry.PerformanceData;
                    break;
                case "HKEY_USERS":
                    rootKey = Microsoft.Win32.Registry.Users;
                    break;
                default:
                    rootKey = null;
                    break;
            }
        }

        /// <summary>
        /// Replaces the message with the GenericError resource string, formatted with the SQL error
        /// number as argument 0 and the original message as argument 1.
        /// </summary>
        private void StoreErrorMessage(ref SqlException exception)
        {
            errorMessage = exception.Message;
            String gnericErorrString = String.Format(resources.GetString("GenericError"), exception.Number, errorMessage);
            errorMessage = gnericErorrString;
        }

        private void StoreErrorMessage(ref Exception exception)
        {
            errorMessage = exception.Message;
        }

        #endregion
    }

}
