using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace CryptoLib
{
    /// <summary>
    /// Keeps the cipher state for descendants and builds the CRC-checked binary and
    /// terminated-string formats on top of transmute and the 6- and 7-bit coders. Keystream state
    /// is never reset between calls, so the receiver must make the same calls, in the same order
    /// and with the same lengths, as the sender.
    /// </summary>
    internal abstract class rcBase
    {
        // Super base class for rc4, rc4q, etc.

        // Descendent rc4 classes should append this value to the crc32 before
        //  further processing.
        protected const int CRC_SIZE_OVERHEAD       = 5;
        /// <summary>
        /// Encoded size of the 4 CRC bytes: 4 + 1 high-bit byte in 7-bit form, and 4 + 2 in 6-bit
        /// form (a group of 3 and a group of 1).
        /// </summary>
        protected const int CRC_SIXBIT_SIZE_OVERHEAD= 6;
        private   const int SIZEOF_32BIT_INT        = 4;


        protected bool      m_blDoCRC;
        protected int       m_iLastError;
        protected ushort    m_wX;
        protected ushort    m_wY;

        // **NOTE**:
        //  There are optimizations that can be performed in the key
        //   preparation for rc4 that will greatly increase its performance.
        //   For more info, section 3.2 Speeding up the Cipher, discusses
        //   how to avoid state swaps in the key scheduling stage.
        //

        // This prepares the secret key state to encrypt/decrypt.  It must be
        //  called before transmute will work correctly
        public abstract int prepareKey(Byte[] p_bKeyData);

        // Transmute data.  Data buffer passed in is transmuted (encrypted/decrypted)
        //  when transmute is called.  If CRC is desired on the data, this method
        //  can optionally add 4 bytes to the end of the data block containing
        //  the 32 bit CRC value. This amounts to a 5 byte overhead.
        public abstract int transmute( Byte [] p_abInBuf, int p_iInBufLen, out Byte[] p_abOutBuf );

        // **NOTE:** transmute can do inline encryption in the input buffer. That is
        //  if p_pvInBuf is the same as p_pvOutBuf, then all the input buffer will
        //  be clobbered as though the encrypted/decrypted results are going to a
        //  separate buffer.

        /// <summary>
        /// Decrypts p_abInbuf using 7bit encryption
        /// </summary>
        /// <param name="p_abInBuf"></param>
        /// <param name="p_iInBufLen"></param>
        /// <param name="p_abOutBuf"></param>
        /// <param name="p_iOutBufIdx"></param>
        /// <returns></returns>
        public abstract int Decrypt7Bit(Byte[] p_abInBuf, int p_iInBufLen, ref Byte[] p_abOutBuf, ref int p_iOutBufIdx);

        /// <summary>
        /// encrypts p_abInbuf using 7bit encryption
        /// </summary>
        /// <param name="p_abInBuf"></param>
        /// <param name="p_abOutBuf"></param>
        /// <param name="p_iOutBufIdx"></param>
        public abstract void Encrypt7Bit(Byte[] p_abInBuf, ref Byte[] p_abOutBuf, ref int p_iOutBufIdx);

        /// <summary>
        /// Decrypts p_abInBuf using 6 bit encryption
        /// </summary>
        /// <param name="p_abInBuf"></param>
        /// <param name="p_iInBufLen"></param>
        /// <param name="p_abOutBuf"></param>
        /// <param name="p_iOutBufIdx"></param>
        /// <returns></returns>
        public abstract int Decrypt6Bit(Byte[] p_abInBuf, int p_iInBufLen, ref Byte[] p_abOutBuf, ref int p_iOutBufIdx);
        /// <summary>
        /// encrypts p_abInbuf using 6 bit encryption
        /// </summary>
        /// <param name="p_abInBuf"></param>
        /// <param name="p_abOutBuf"></param>
        /// <param name="p_iOutBufIdx"></param>
        public abstract void Encrypt6Bit(Byte[] p_abInBuf, ref Byte[] p_abOutBuf, ref int p_iOutBufIdx);

        public int GetLastError()
        {
            return( m_iLastError );
        }

        public int transmute( Byte [] p_abInBuf, out Byte[] p_abOutBuf )
        {
            return( transmute( p_abInBuf, p_abInBuf.Length, out p_abOutBuf ) );
        }

        /// <summary>
        /// With CRC on, the input is the encrypted message followed by 4 encrypted CRC bytes, so it
        /// must hold at least 4 bytes or the array size goes negative. The message is transmuted
        /// before the CRC, matching the keystream order of validatedEncryptBinary. Returns 18 on a
        /// CRC mismatch and leaves m_iLastError untouched.
        /// </summary>
        public int validatedDecryptBinary( Byte [] p_abInBuf, out Byte [] p_abOutBuf )
        {
            uint uRetCRC     = 0;
            int  iStatus     = 0;
            int  iOutBufSize = ( m_blDoCRC ) ? p_abInBuf.Length - 4 : p_abInBuf.Length;

            p_abOutBuf           = new Byte[iOutBufSize];

            iStatus = transmute( p_abInBuf, iOutBufSize, out p_abOutBuf );

            if( iStatus == 0 && m_blDoCRC )
            {
                byte []abCRC;

                // extract the crc from the message
                abCRC        = new byte[4];
                Array.Copy( p_abInBuf, iOutBufSize, abCRC, 0, 4 );

                // try and decrypt it
                byte [] abDecryptedCRC;
                iStatus      = transmute( abCRC, abCRC.Length, out abDecryptedCRC );
                // The CRC bytes are little-endian.
                uRetCRC      = Get32bitValFromByteArray( abDecryptedCRC );

                // calculate a CRC based on the message that was sent to us.
                uint uCalculatedCRC;
                uCalculatedCRC = CryptoLib.crc32.crc32Buf( p_abOutBuf );
                if( uRetCRC != uCalculatedCRC )
                    iStatus = 18;
            }

            return( iStatus );
        }

        public int validatedEncryptBinary( Byte [] p_abInBuf, out Byte [] p_abOutBuf )
        {
            int iRetStatus = 0;

            // buffer could have changed after encryption
            p_abOutBuf           = new Byte[p_abInBuf.Length];

            if( m_blDoCRC )
            {
                Byte [] abEncryptedMsg;
                if( transmute( p_abInBuf, out abEncryptedMsg ) == 0 )
                {
                    // calculate and encrypt the crc
                    Byte [] abEncryptedCRC;
                    // The CRC covers the plaintext and is encrypted after the message, so its
                    // keystream follows on from the message bytes.
                    uint    uCRC   = CryptoLib.crc32.crc32Buf( p_abInBuf );
                    Val32bitToByteArray( uCRC, out abEncryptedCRC );

                    Byte [] abOutBuf;                
                    iRetStatus = transmute( abEncryptedCRC, abEncryptedCRC.Length, out abOutBuf );

                    // buffer could have changed after encryption
                    p_abOutBuf           = new Byte [p_abInBuf.Length + abEncryptedCRC.Length];

                    Array.Copy( abEncryptedMsg, 0, p_abOutBuf, 0, abEncryptedMsg.Length );
                    // append the crc to the end of the encrypted message
                    abOutBuf.CopyTo( p_abOutBuf, abEncryptedMsg.Length );
                }
            }
            else
            {
                iRetStatus = transmute( p_abInBuf, out p_abOutBuf );
            }

            return( iRetStatus );
        }

        /// <summary>
        /// Decrypts p_szInBuf with 7 bit encryption and stores result in p_abOutBuf
        /// </summary>
        /// <param name="p_szInBuf"></param>
        /// <param name="p_abOutBuf"></param>
        /// <returns></returns>
        public int validatedDecryptSz(Byte [] p_szInBuf, out Byte [] p_abOutBuf)
        {
            return (validatedDecryptSz(p_szInBuf, out p_abOutBuf, true));
        }

        /// <summary>
        /// Encrypts p_abInbuf with 7 bit encryption and stores result in p_szOutBuf
        /// </summary>
        /// <param name="p_abInBuf"></param>
        /// <param name="p_szOutBuf"></param>
        /// <returns></returns>
        public int validatedEncryptSz(Byte [] p_abInBuf, out Byte [] p_szOutBuf)
        {
            return (validatedEncryptSz(p_abInBuf, out p_szOutBuf, true));
        }
        /// <summary>
        /// Decrypts p_szInBuf with six bit encryption and stores result in p_abOutBuf
        /// </summary>
        /// <param name="p_szInBuf"></param>
        /// <param name="p_abOutBuf"></param>
        /// <returns></returns>
        public int validatedDecryptSixBitSz(Byte[] p_szInBuf, out Byte[] p_abOutBuf)
        {
            return (validatedDecryptSz(p_szInBuf, out p_abOutBuf, false));
        }

        /// <summary>
        /// Encrypts p_abInbuf with six bit encryption and stores result in p_szOutBuf
        /// </summary>
        /// <param name="p_abInBuf"></param>
        /// <param name="p_szOutBuf"></param>
        /// <returns></returns>
        public int validatedEncryptSixBitSz(Byte[] p_abInBuf, out Byte[] p_szOutBuf)
        {
            return (validatedEncryptSz(p_abInBuf, out p_szOutBuf, false));
        }

        /// <summary>
        /// Decrypts p_szInBuf with either six or seven bit encryption.
        ///  Uses a crc32 to validate incoming messages.
        /// parameter p_blUse7Bit defines which type of encryption to use.
        /// </summary>
        /// <param name="p_szInBuf"></param>
        /// <param name="p_abOutBuf"></param>
        /// <param name="p_blUse7Bit"></param>
        /// <returns></returns>
        private int validatedDecryptSz(Byte[] p_szInBuf, out Byte[] p_abOutBuf, bool p_blUse7Bit)
        {
            // Expects encoded bytes followed by one terminator byte. With CRC on, the last 5
            // (7-bit) or 6 (6-bit) bytes before the terminator are the CRC, which the encoder
            // flushed as separate groups. The message is decoded before the CRC to keep the
            // keystream order of validatedEncryptSz. Returns 2 when a decode gets no bytes, 18 on
            // a CRC mismatch, and 0 otherwise.
            int iSzInSize;

            iSzInSize = p_szInBuf.Length - 1; // don't count the '\0' terminator

            int iOffsetFromCRC = (p_blUse7Bit) ? CRC_SIZE_OVERHEAD : CRC_SIXBIT_SIZE_OVERHEAD;

            Byte[] abEncryptedCRC = new Byte[iOffsetFromCRC];

            // extract the CRC - we will decode it later
            if (m_blDoCRC)
            {
                // For example, 18 input bytes, 7-bit with CRC: 17 are encoded, 12 of them message
                // and 5 CRC.
                if (iSzInSize >= iOffsetFromCRC)
                    iSzInSize -= iOffsetFromCRC;

                if (p_szInBuf.Length - iSzInSize >= iOffsetFromCRC)
                {
                    Array.Copy(p_szInBuf, iSzInSize, abEncryptedCRC, 0, iOffsetFromCRC);
                }
            }

            // Decoding never yields more bytes than it reads, so this is large enough.
            Byte[] abDecryptedString = new Byte[iSzInSize+1];
            int  iStatus;
            int  iOutBufIdx = 0;
            if (p_blUse7Bit)
            {
                iStatus = Decrypt7Bit(p_szInBuf, iSzInSize, ref abDecryptedString, ref iOutBufIdx);
            }
            else
            {
                iStatus = Decrypt6Bit(p_szInBuf, iSzInSize, ref abDecryptedString, ref iOutBufIdx);
            }

            p_abOutBuf = new Byte[iOutBufIdx];
            Array.Copy(abDecryptedString, 0, p_abOutBuf, 0, iOutBufIdx);

            if (iStatus == 0 && m_blDoCRC)
            {
                // calculate a CRC based on the message that was sent to us.
                uint uCalculatedCRC;
                // The CRC is computed over the decoded plaintext, as the sender computed it.
                uCalculatedCRC = CryptoLib.crc32.crc32Buf(p_abOutBuf);

                // decrypt the CRC - the length of this buffer is known based
                // on the crc value I get back the the int converted to a string + '\0'
                // the size of the string will be five bytes.  5 bytes will not change.
                Byte[] abDecryptedCRC = new Byte[Marshal.SizeOf<uint>(uCalculatedCRC) + 1];

                iOutBufIdx = 0;

                if (p_blUse7Bit)
                {
                    iStatus = Decrypt7Bit(abEncryptedCRC, iOffsetFromCRC, ref abDecryptedCRC, ref iOutBufIdx);
                }
                else
                {
                    iStatus = Decrypt6Bit(abEncryptedCRC, iOffsetFromCRC, ref abDecryptedCRC, ref iOutBufIdx);
                }

                if (iStatus == 0)
                {
                    uint uRetCRC;
                    uRetCRC = Get32bitValFromByteArray(abDecryptedCRC);

                    if (uCalculatedCRC != uRetCRC)
                    {
                        m_iLastError = 18;
                    }
                    else
                    {
                        m_iLastError = 0;
                    }
                }
            }

            return (m_iLastError);
        }


        /// <summary>
        /// encrypts p_abInBuf with either six or seven bit encryptions and stores
        ///  the result in p_szOutBuf.  Appends a crc32 of the
        ///  outgoing message.
        /// parameter p_blUse7Bit defines which type of encryption to use.
        /// </summary>
        /// <param name="p_abInBuf"></param>
        /// <param name="p_szOutBuf"></param>
        /// <param name="p_blUse7Bit"></param>
        /// <returns></returns>
        private int validatedEncryptSz(Byte[] p_abInBuf, out Byte[] p_szOutBuf, bool p_blUse7Bit)
        {
            // 0 when CRC is off.
            int iOffsetFromCRC = (m_blDoCRC) ? (p_blUse7Bit) ? CRC_SIZE_OVERHEAD  : CRC_SIXBIT_SIZE_OVERHEAD : 0;

            int iMinBufferSizeMod;
            if (p_blUse7Bit)
            {
                // One high-bit byte per started group, which is n/7 or n/3 rounded up.
                iMinBufferSizeMod = ((p_abInBuf.Length + 6) / 7);
            }
            else
            {
                iMinBufferSizeMod = ((p_abInBuf.Length + 2) / 3);
            }

            // Adds the terminator and the CRC's fixed encoded size. For example, 10 bytes, 7-bit
            // with CRC: 10 + 2 + 1 + 5 = 18, exactly the number written.
            int iMinBufferSize = p_abInBuf.Length + iMinBufferSizeMod + 1 + iOffsetFromCRC;

            p_szOutBuf = new Byte[iMinBufferSize];
            uint uCRC = 0;

            // calculate a CRC based on the message we are about to send.
            if (m_blDoCRC)
                uCRC = CryptoLib.crc32.crc32Buf(p_abInBuf);

            int iOutputBufIdx = 0;
            // encrypt the message
            if (p_blUse7Bit)
            {
                Encrypt7Bit(p_abInBuf, ref p_szOutBuf, ref iOutputBufIdx);
            }
            else
            {
                Encrypt6Bit(p_abInBuf, ref p_szOutBuf, ref iOutputBufIdx);
            }

            if (m_blDoCRC)
            {
                byte[] abCRC;
                // Written little-endian, then encoded as its own groups, which fixes its length at
                // 5 or 6.
                Val32bitToByteArray(uCRC, out abCRC);

                // encrypt the CRC                
                if (p_blUse7Bit)
                {
                    Encrypt7Bit(abCRC, ref p_szOutBuf, ref iOutputBufIdx);
                }
                else
                {
                    Encrypt6Bit(abCRC, ref p_szOutBuf, ref iOutputBufIdx);
                }                
            }

            // Every encoded byte has 0x80 or 0x40 set, so the terminator is the only zero byte.
            p_szOutBuf[iOutputBufIdx] = (byte) '\0';
            return (m_iLastError = 0);
        }

        // ---------- helper functions to read and write 32 bit uints in byte arrays ---------
        private uint Get32bitValFromByteArray(Byte [] p_bBuf)
        {
            return( Get32bitValFromByteArray( p_bBuf, 0 ) );
        }

        /// <summary>
        /// Little-endian read of 4 bytes at p_idx, returning 0 when fewer than 4 remain. For
        /// example, 78 56 34 12 gives 0x12345678.
        /// </summary>
        private uint Get32bitValFromByteArray(Byte [] p_bBuf, int p_idx)
        {
            uint uRetVal = 0;

            if( p_bBuf.Length - p_idx >= SIZEOF_32BIT_INT )
            {
                p_idx += SIZEOF_32BIT_INT - 1;
                for (int i=0;i<4;i++)
                {
                    uRetVal     =  uRetVal << 8;
                    uRetVal    +=  p_bBuf[p_idx--];
                }
            }

            return( uRetVal );
        }

        /// <summary>
        /// Little-endian write. When fewer than 4 bytes remain from p_idx, the rest of the buffer
        /// is zero-filled instead.
        /// </summary>
        private void Val32bitToByteArray(uint p_uNum, ref Byte [] p_bBuf, int p_idx)
        {
            if( p_bBuf.Length - p_idx >= SIZEOF_32BIT_INT )
            {
                for (int i=0;i<4;++i)
                {
                    p_bBuf[p_idx+i]      =   (byte)p_uNum;
                    p_uNum        >>=   8;
                }
            }
            else
            {
                for( int i = p_idx; i < p_bBuf.Length; i++ )
                    p_bBuf[i] = 0;
            }
        }

        private void Val32bitToByteArray(uint p_uNum, out Byte [] p_bBuf)
        {
            p_bBuf = new byte[SIZEOF_32BIT_INT];
            Val32bitToByteArray( p_uNum, ref p_bBuf, 0 );
        }
    }
}
