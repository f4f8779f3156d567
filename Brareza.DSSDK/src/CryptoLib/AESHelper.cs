using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace CryptoLib
{
    internal class AESHelper 
    {
        public static string EncryptData(byte[] key, byte[] iv, byte[] plainText)
        {
            string encryptedString = null;
            //Create an Aes object
            using (Aes rijAlg = Aes.Create("AES"))
            {
                rijAlg.BlockSize = 128;
                rijAlg.KeySize = 128;
                rijAlg.Mode = CipherMode.CBC;
                rijAlg.Key = key;
                rijAlg.IV = iv;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = rijAlg.CreateEncryptor();

                // Create the streams used for encryption. 
                using (MemoryStream memStrm = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(memStrm, encryptor,
                    CryptoStreamMode.Write))
                    {
                        //Writing data to stream automatically does enscryption
                        csEncrypt.Write(plainText, 0, plainText.Length);
                        csEncrypt.Close();
                    }

                    //Obtain just the enrypted data
                    encryptedString = BitConverter.ToString(memStrm.ToArray()).Replace("-", string.Empty);
                    return encryptedString;
                }
            }
        }

        public static string DecryptData(byte[] key, byte[] iv, byte[] encrytedBytes)
        {
            string decryptedString = null;
            using (Aes rijAlg = Aes.Create("AES"))
            {
                rijAlg.BlockSize = 128;
                rijAlg.KeySize = 128;
                rijAlg.Mode = CipherMode.CBC;
                rijAlg.Key = key;
                rijAlg.IV = iv;

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = rijAlg.CreateDecryptor();

                // Create the streams used for decryption. 
                using (MemoryStream memStrm = new MemoryStream())
                {
                    using (CryptoStream csDecrypt = new CryptoStream(memStrm, decryptor,
                    CryptoStreamMode.Write))
                    {
                        csDecrypt.Write(encrytedBytes, 0, encrytedBytes.Length);
                        csDecrypt.Close();
                    }

                    //Obtain just the decrypted data
                    decryptedString = Encoding.UTF8.GetString(memStrm.ToArray());
                    return decryptedString;
                }
            }
        }
    }    
}
