using System;
using System.Text; // for Unicode conversion

namespace Brareza.DSSDK.Security
{
	/// <summary>
	/// Minimal wrapper for CryptoLib utility
	/// </summary>
	internal class Password
	{
		/// <summary>
		/// Minimal wrapper to provide compatibility with older code encryption/decryption scheme.
		/// </summary>
		public Password()
		{
		
		}

		/// <summary>
		/// Encrypt the phrase into a slightly encrypted form
		/// </summary>
		/// <param name="phrase"></param>
		/// <returns></returns>
		public static string Encrypt(string phrase)
		{
			byte[] problemData = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			// Decrypt must build its pool with the same type and problemData, or the cipher will
			// not reverse.
			CryptoLib.protectedPassword pool = new CryptoLib.protectedPassword(CryptoLib.protectedPassword.PW_TYPES.PW_REVERSIBLE, problemData);

			pool.setPassword( phrase );
			byte [] bytes;
			pool.getCipher( out bytes );

			// Convert the ascii array to a unicode string by using ASCII string encoding class
			Encoding encoder = System.Text.Encoding.ASCII;
            phrase = encoder.GetString( bytes );

			// The CryptoLib adds a trailing '\0' charactor. We will remove that so that
			// a proper string comparison can be performed.
			phrase = phrase.Remove( phrase.Length - 1, 1 );

			return phrase;
		}

		/// <summary>
		/// The old-key pair passes the type to setPassword and omits problemData. Its output is
		/// read only by DecryptOldKey.
		/// </summary>
		public static string EncryptOldKey(string phrase)
		{
			CryptoLib.protectedPassword pool = 
				new CryptoLib.protectedPassword();

			pool.setPassword( phrase, CryptoLib.protectedPassword.PW_TYPES.PW_REVERSIBLE);
			byte[] bytes;
			pool.getCipher( out bytes );

			// Convert the ascii array to a unicode string by using ASCII string encoding class
			Encoding encoder = System.Text.Encoding.ASCII;
			phrase = encoder.GetString( bytes );

			// The CryptoLib adds a trailing '\0' charactor. We will remove that so that
			// a proper string comparison can be performed.
			phrase = phrase.Remove( phrase.Length - 1, 1 );

			return phrase;
		}

		/// <summary>
		/// Decrypts a previously encrypted byte array. The output of this function is then
		/// passed to the CryptoLib to generate the phase.
		/// </summary>
		/// <param name="phrase"></param>
		/// <returns></returns>
		public static string Decrypt(string phrase)
		{
			// An empty phrase returns "" without calling CryptoLib. A null phrase throws on
			// Length.
			if (phrase.Length == 0)
			{
				return "";
			}

			byte[] problemData = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			CryptoLib.protectedPassword pool = 
				new CryptoLib.protectedPassword(CryptoLib.protectedPassword.PW_TYPES.PW_REVERSIBLE, problemData );

			// The CryptoLib adds a end '\0' onto the byte buffer. So, lets try to add it
			// see if that is what the encryption process really does.
			if (phrase[phrase.Length - 1] != '\0')
			{
				phrase += '\0';
			}

			// The pool.setCipher wants a lame ascii byte array.
			// So, we will do the encoding using this simple transition.
			byte [] bytes = new byte[ phrase.Length ];
			int index = 0;
			// Each char is narrowed to its low byte, which reverses Encrypt's ASCII decoding for
			// chars below 0x80.
			foreach( int ascii in phrase )
			{
				bytes[index++] = (byte)ascii;
			}

			pool.setCipher( bytes );
			pool.getPassword( out phrase );

			return phrase;
		}

		public static string DecryptOldKey(string phrase)
		{
			if (phrase.Length == 0)
			{
				return "";
			}

			CryptoLib.protectedPassword pool = 
				new CryptoLib.protectedPassword(CryptoLib.protectedPassword.PW_TYPES.PW_REVERSIBLE);

			// The CryptoLib adds a end '\0' onto the byte buffer. So, lets try to add it
			// see if that is what the encryption process really does.
			if (phrase[phrase.Length - 1] != '\0')
			{
				phrase += '\0';
			}

			// The pool.setCipher wants a lame ascii byte array.
			// So, we will do the encoding using this simple transition.
			byte [] bytes = new byte[ phrase.Length ];
			int index = 0;
			foreach( int ascii in phrase )
			{
				bytes[index++] = (byte)ascii;
			}

			pool.setCipher( bytes );
			pool.getPassword( out phrase );

			return phrase;
		}
	}
}
