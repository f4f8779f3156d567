/*
 * Wraps a native ClientSecureSession to get a session key and to encrypt messages. Both methods
 * pin an sbyte buffer, let the native call fill it, read it as a zero-terminated string, pass that
 * string through Password.DecryptOldKey and encode the result with the default code page.
 */
using System;
using System.Text;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using ManagedLib;
using Brareza.DSSDK.Security;

using Brareza.DSSDK.Tools;

namespace Brareza.DSSDK.Messaging

{
    class ClientSS
    {

        private ClientSecureSession objClientSS;
        private DMLog dmlog = DMLog.Instance;
        public ClientSS()
        {
            try
            {
                objClientSS = new ClientSecureSession();
            }
            catch (Exception vIgnored)
            {
                // If construction throws, the error is logged under "ClientSS" and objClientSS
                // stays null.
                dmlog.LogEvent(DMLogLevel.Error, "ClientSS", vIgnored.Message);
            }
        }

        public unsafe byte[] GetSessionKey()
        {
            byte[] ret_val = null;
            // The native call writes into this fixed 500-element buffer; new string(sbyte*) reads
            // it only up to the first zero byte.
            sbyte[] key = new sbyte[500];
            fixed (sbyte* pKeyBuffer = key)
            {
                objClientSS.GetSessionMsg(pKeyBuffer);

                string sSessionMsg = new string (pKeyBuffer);
                sSessionMsg = Password.DecryptOldKey(sSessionMsg);
                ret_val = System.Text.Encoding.Default.GetBytes(sSessionMsg);
            }
            return ret_val; 
        }

        public unsafe byte[] Encrypt(string message)
        {
            byte[] bytes;
            
            bytes = System.Text.Encoding.Default.GetBytes(message);

            // The output buffer is twice the input byte count: a 3-byte message gets 6 sbytes.
            sbyte[] ret = new sbyte[bytes.Length*2];
            fixed (sbyte* pRet = ret)
            {
                fixed (byte* pBytes = bytes)
                {
                    objClientSS.Encrypt(pBytes, (uint)bytes.Length, pRet);
                    string sMessage = new string(pRet);
                    sMessage = Password.DecryptOldKey(sMessage);
                    bytes = System.Text.Encoding.Default.GetBytes(sMessage);
                }
            }
            // The result is one byte longer than the encoded text and ends in a zero byte, so
            // callers receive a zero-terminated buffer.
            byte[] ret_val = new byte[bytes.Length + 1];
            Array.Copy(bytes, ret_val, ret_val.Length - 1);
            ret_val[ret_val.Length - 1] = System.Convert.ToByte('\0');

            return ret_val; 
        }
    }
}
