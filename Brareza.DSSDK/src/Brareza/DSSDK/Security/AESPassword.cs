using System;
using System.Linq;
using System.Text;
using CryptoLib;


namespace Brareza.DSSDK.Security {
    internal class AESPassword
    {
        private static byte[] defaultAESKey = new byte[32];

        private static byte[] defaultAESIV = new byte[16];
     
        /// <summary>
        /// Attempts to encrypt password
        /// </summary>
        /// <param name="plainText">Plain text password</param>
        /// <returns>Encrypted password</returns>
        public static string Encrypt(string plainText)
        {
            try
            {
                byte[] bytesToEncrypt = Encoding.UTF8.GetBytes(plainText);
                return AESHelper.EncryptData(defaultAESKey, defaultAESIV, bytesToEncrypt);
            }
            catch (Exception)
            {
                //Errors will not be shown to the user
                //No need to handle this exception
            }

            return String.Empty;
        }

        /// <summary>
        /// Attempts to decrypt password
        /// </summary>
        /// <param name="encryptedText">Encrypted password</param>
        /// <returns>Plain text password</returns>
        public static string Decrypt(string encryptedText)
        {
            try
            {
                //Convert the hex string to byte array
                byte[] bytesToDecrypt = Enumerable.Range(0, encryptedText.Length)
                                 .Where(x => x % 2 == 0)
                                 .Select(x => Convert.ToByte(encryptedText.Substring(x, 2), 16))
                                 .ToArray();
                return AESHelper.DecryptData(defaultAESKey, defaultAESIV, bytesToDecrypt);
            }
            catch (Exception)
            {
                //Errors will not be shown to the user
                //No need to handle this exception
            }

            return String.Empty;     
        }
    }
}
