/*
 * Keeps a password either as a reversible cipher or as a salted hash form that can only be
 * checked. setPassword turns the string into an even-length byte array. Depending on the type, it
 * then either pairs 16 random bytes with their XOR against 16 bytes of md5 hasher output, or hands
 * the array to rc16's six-bit encrypt. getPassword reverses only the reversible form, and
 * verifyPassword rebuilds the hash form to compare. A key given at construction or by setKey is
 * used when present, otherwise the built-in default; releaseCipher zeroes the old buffer before
 * each replacement and at finalization.
 */
using System;
using System.Security.Cryptography;

namespace CryptoLib
{
	/// <summary>
	/// Summary description for protectedPassword.
	/// </summary>
	internal class protectedPassword
	{
		/// <summary>
		/// PW_NOCHANGE tells setPassword to keep the current type; if it is itself the stored type,
		/// setPassword returns ERROR_BAD_KEY.
		/// </summary>
		public enum PW_TYPES : int
		{
			PW_NOCHANGE,
			PW_REVERSIBLE,
			PW_VERIFYABLE
		};

		protected byte[] m_abKey;
		protected bool m_blHaveKey;
		protected byte[] m_abCipher;
		/// <summary>
		/// Counts the bytes of m_abCipher that hold data; 0 means no cipher, which getPassword and
		/// releaseCipher test.
		/// </summary>
		protected int m_iCipherBufSize;
		protected PW_TYPES m_eType;
		protected byte[] m_abDefaultKey = {(byte)'K',(byte)'E',(byte)'Y',(byte)'P',(byte)'H',(byte)'D'};

		public protectedPassword( PW_TYPES p_eType, byte[] p_pbKey ) 
		{
			init( p_eType, p_pbKey);
		}

		public protectedPassword( PW_TYPES p_eType )
		{
			init( p_eType, m_abDefaultKey );
		}


/*
** Constructors & Destructor.
*/
		public protectedPassword()
		{
			// The parameterless form builds a verifiable password with the default key, which the
			// static verifyPassword relies on.
			init( PW_TYPES.PW_VERIFYABLE, m_abDefaultKey );
		}

		public protectedPassword( string p_strPassword, PW_TYPES p_eType, byte[] p_pbKey )
		{
			init( p_eType, p_pbKey );
			setPassword( p_strPassword, p_eType );
		}

		~protectedPassword()
		{
			releaseCipher();
		}

/*
** member functions.
*/
		public int setPassword(string p_strPassword )
		{
			return setPassword( p_strPassword, PW_TYPES.PW_NOCHANGE );
		}

		public int setPassword( string p_strPassword, PW_TYPES p_eType ) 
		{
			int iError = (int)ErrorTable.ERROR_OPERATION_SUCCESS;
			byte[] pwBytes;

			PasswordToEvenLengthByteArray( p_strPassword, out pwBytes );

			// Passing PW_NOCHANGE keeps the stored type, so the one-argument setPassword encrypts
			// by whatever type the object already has.
			if (p_eType !=  (int)PW_TYPES.PW_NOCHANGE)
			{
				m_eType = p_eType;
			}

			if ( m_eType == PW_TYPES.PW_VERIFYABLE )
			{
				// Fresh random bytes on each call mean the same password set twice gives different
				// ciphers; verification never compares the random bytes themselves.
				byte[] randomBytes = new byte[16];
				using ( System.Security.Cryptography.RandomNumberGenerator myRng = System.Security.Cryptography.RandomNumberGenerator.Create() )
				{
					myRng.GetBytes( randomBytes );
				}

				// allocate buffer for password.
				releaseCipher();
				m_abCipher = new byte[32];
				m_iCipherBufSize = 32;

				// get the hash of the password
				byte[] hash;
				md5 hasher;
				if ( m_blHaveKey )
				{
					hasher = new md5(m_abKey);
				}
				else
				{
					hasher = new md5();
				}
				hasher.update(pwBytes);
				hasher.final (out hash);

				// xor password with random data to make list.
				for ( int i=0; i<16; i++)
				{
					// Each pair holds a random byte r and r XOR h, so cipher[2i] ^ cipher[2i+1]
					// gives back hash byte i; for r = 0x5A and h = 0x3C the pair is 0x5A, 0x66,
					// and 0x5A ^ 0x66 = 0x3C.
					m_abCipher[i<<1] = randomBytes[i];
					m_abCipher[(i<<1) + 1] = (byte)(m_abCipher[(i<<1)] ^ hash[i]);
				}
			}
			else if ( m_eType == PW_TYPES.PW_REVERSIBLE)
			{
				rc16 myen;
				if ( m_blHaveKey )
				{
					myen = new rc16(m_abKey, true);
				}
				else
				{
					myen = new rc16(m_abDefaultKey, true);
				}

				releaseCipher();
				// The size is set only on success; on failure it stays 0, so getPassword treats
				// the object as holding no cipher.
				iError = myen.validatedEncryptSixBitSz( pwBytes, out m_abCipher );
				if( iError == (int)ErrorTable.ERROR_OPERATION_SUCCESS )
					m_iCipherBufSize = m_abCipher.Length;
			}
			else
			{
				iError = (int)ErrorTable.ERROR_BAD_KEY;
			}
			return iError;
		}

		public int getPassword( out string p_strPassword )
		{
			// A type other than reversible, or an empty cipher, returns ERROR_BAD_POINTER_PARAM
			// with an empty string.
			int iError = (int)ErrorTable.ERROR_BAD_POINTER_PARAM;

			p_strPassword = "";

			if( m_eType == PW_TYPES.PW_REVERSIBLE && m_iCipherBufSize != 0 )
			{
				rc16 myen;
				byte[] pwBytes;
				if ( m_blHaveKey )
				{
					myen = new rc16(m_abKey, true);
				}
				else
				{
					myen = new rc16(m_abDefaultKey, true);
				}

				// The high bit of the first cipher byte selects which decrypt routine reads the
				// buffer, so a cipher from setCipher may be in either form.
				if( (m_abCipher[0] & 0x80) == 0x80)
				{
					iError = myen.validatedDecryptSz( m_abCipher, out pwBytes);
				}
				else
				{
					iError = myen.validatedDecryptSixBitSz( m_abCipher, out pwBytes); 
				}
				ByteArrayToString( pwBytes, out p_strPassword );
			}
			return iError;
		}

		public int setCipher(byte[] p_abCipher)
		{
			releaseCipher();
			m_iCipherBufSize = p_abCipher.Length;
			// The cipher is copied, so later changes to the caller's array do not affect this
			// object, and releaseCipher zeroes only the copy.
			m_abCipher = (byte[])p_abCipher.Clone();
			return (int)ErrorTable.ERROR_OPERATION_SUCCESS;
		}

		public int getCipher( out byte[] p_pbCipher )
		{
			// Also returns a copy, or null when nothing was ever stored.
			p_pbCipher = m_abCipher == null ? null : (byte[])m_abCipher.Clone();

			return (int)ErrorTable.ERROR_OPERATION_SUCCESS;
		}


		public void setKey( byte[] p_pbKey, int p_iKeyLen ) 
		{
			m_abKey = p_pbKey;
			m_blHaveKey = true;
		}

		public int verifyPassword( string p_strPassword )
		{
			int iError = (int)ErrorTable.ERROR_OPERATION_SUCCESS;

			// Rebuilds the hash form of the candidate with this object's key, then compares only
			// the recovered hash bytes, because the random halves differ each time. The stored
			// cipher must hold at least 32 bytes, and the first mismatch ends the loop with
			// ERROR_PASSWORD_VERIFY.
			protectedPassword pPassword = new protectedPassword(p_strPassword, PW_TYPES.PW_VERIFYABLE, m_abKey);
			for ( int i=0; i<16; i++ )
			{
				if( ( (pPassword.m_abCipher[i<<1] ^ pPassword.m_abCipher[(i<<1) + 1]) !=
					  (m_abCipher[i<<1] ^  m_abCipher[(i<<1) + 1]) ) )
				{
					iError = (int) ErrorTable.ERROR_PASSWORD_VERIFY;
					break;
				}
			}
			return iError;
		}

		public static int verifyPassword( string p_strPassword, byte[] p_abCipher )
		{
			// The default object supplies the default key, so this form only verifies ciphers made
			// with that key.
			protectedPassword pPassword = new protectedPassword();
			pPassword.setCipher( p_abCipher );
			return pPassword.verifyPassword( p_strPassword );
		}

		private void PasswordToEvenLengthByteArray(string p_strIn, out byte[] p_abOutBuf)
		{
			int iByteArrayLength;

			// Length rounds up to even: 5 characters give 6 bytes with a trailing 0, 4 give 4, and
			// an empty string gives 0. Each char keeps only its low byte.
			iByteArrayLength = (int)((p_strIn.Length + 1) & 0xFFFFFFFE);
			p_abOutBuf = new byte[iByteArrayLength];
			int iCount = 0;
			foreach ( char c in p_strIn )
			{
				p_abOutBuf[iCount++] = (byte)c;
			}

			if (iByteArrayLength > p_strIn.Length)
				p_abOutBuf[iCount] = 0;
		}

		private unsafe void ByteArrayToString( byte[] p_abInBuf, out string p_strOut )
		{
			if( p_abInBuf.Length > 0 )
			{
				fixed (byte* myBytes = p_abInBuf)
				{
					int iLength = p_abInBuf.Length;
					// One trailing zero is dropped only from an even-length buffer, undoing the
					// pad from PasswordToEvenLengthByteArray; bytes are read as sbyte through the
					// String(sbyte*, int, int) constructor.
					if (((p_abInBuf.Length & 1) == 0) && (p_abInBuf[p_abInBuf.Length - 1] == 0))
						--iLength;
					sbyte* myChars = (sbyte*)myBytes;
					p_strOut = new String (myChars, 0, iLength);
				}
			}
			else
				p_strOut = "";
		}

		private void init( PW_TYPES p_eType, byte[] p_pbKey )
		{
			m_eType = p_eType;
			m_iCipherBufSize = 0;

			// An empty key leaves m_blHaveKey false, so setPassword and getPassword use the
			// default key for the reversible form and an unkeyed md5 for the hash form.
			if( p_pbKey.Length != 0 )
			{
				m_abKey = p_pbKey;
				m_blHaveKey = true;
			}
		}

		private void releaseCipher()
		{
			// Bytes are overwritten with zeros before the size is cleared, so the old cipher does
			// not remain in the array after replacement.
			if( m_iCipherBufSize != 0 )
			{
				for( int i=0; i<m_iCipherBufSize; i++ )
					m_abCipher[i] = 0;
			}
			m_iCipherBufSize = 0;
		}
	}

}
