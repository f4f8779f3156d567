/*
 * Implements the RC4 stream cipher over a 256-byte state permutation plus the counters m_wX and
 * m_wY inherited from rcBase, and adds two byte packings of the cipher output. prepareKey must
 * run, directly or through a key-taking constructor, before any transmute call, because the
 * keystream comes from the state it builds. Every byte passed through transmute advances the same
 * state, so both sides agree only when they start from the same key and process the same bytes in
 * the same order. The 7-bit and 6-bit encoders move each cipher byte's high bits into an extra
 * packed byte so no output byte is zero, and their decoders rebuild each byte before decrypting
 * it.
 */
using System;
using System.Data.SqlClient;
namespace CryptoLib
{
    // See the comments in base for optimization of overhead.

    internal class rc4 : rcBase
    {
        // all public entry points are in the base class

        private byte [] m_pbState = new Byte[256];

        // constructor
        public rc4()
        {
            // Defaults the CRC flag to on; no key is applied, so prepareKey must be called before
            // transmute.
            rc4Construct(true);
        }

        public rc4( bool p_blDoCRC )
        {
            rc4Construct( p_blDoCRC );
        }

        public rc4( Byte [] p_bKeyData)
        {
            rc4Construct(p_bKeyData, true);
        }

        public rc4( Byte [] p_bKeyData, bool p_blDoCRC)
        {
            rc4Construct( p_bKeyData, p_blDoCRC );
        }

        private void rc4Construct( bool p_blDoCRC )
        {
            // Stored for the rcBase validated methods, which append and check a CRC32 only when it
            // is true.
            m_blDoCRC = p_blDoCRC;

            m_wX = m_wY = 0;

            // Identity permutation 0..255; prepareKey rebuilds it the same way, so a later key
            // replaces any earlier one instead of mixing with it.
            for (int i=0;i<256;i++)
                m_pbState[i] = (Byte) i;
        }

        private void rc4Construct( Byte [] p_bKeyData, bool p_blDoCRC )
        {
            rc4Construct( p_blDoCRC );

            prepareKey(p_bKeyData);
        }

        ~rc4()
        {
        }

        public override int prepareKey(Byte [] p_bKeyData)
        {
            Byte iIndex1, iIndex2;

            for (int i=0;i<256;i++)
                m_pbState[i] = (Byte) i;

            m_wX = 0;
            m_wY = 0;

            iIndex1 = 0;
            iIndex2 = 0;


            for (int i=0;i<256;i++)
            {
                // Byte arithmetic wraps at 256, giving the step j = (j + S[i] + key[i mod keylen])
                // mod 256; an empty key throws on the first index, and at most the first 256 key
                // bytes are ever read.
                iIndex2 = (Byte) (p_bKeyData[iIndex1] + m_pbState[i] + iIndex2);
                swap(ref m_pbState[i], ref m_pbState[iIndex2]);
                iIndex1 = (Byte) ((iIndex1 + 1)%p_bKeyData.Length);
            }
            return 0;

        }


        public override int transmute( Byte [] p_abInBuf, int p_iInBufLen, out Byte[] p_abOutBuf )
        {
            return( transmute( p_abInBuf, 0, p_iInBufLen, out p_abOutBuf ) );
        }

        public int transmute( Byte [] p_abInBuf, int p_iOffset, int p_iDataLen, out Byte[] p_abOutBuf )
        {
            // The new array of p_iDataLen bytes holds the transformation of p_abInBuf[p_iOffset]
            // through p_abInBuf[p_iOffset + p_iDataLen - 1].
            p_abOutBuf = new Byte[p_iDataLen];

            for (int i = p_iOffset, iEndOffset = p_iOffset + p_iDataLen; i < iEndOffset; i++)
            {
                p_abOutBuf[i - p_iOffset] = transmute(p_abInBuf[i]);
            }

            return( 0 );
        }

        /// <summary>
        /// One RC4 output step: advance x, add S[x] to y, swap the two entries and XOR the input
        /// with S[S[x] + S[y]]; because it is an XOR, the same call both encrypts and decrypts.
        /// </summary>
        private Byte transmute( Byte p_ch )
        {
            m_wX = (ushort) ((m_wX + 1) % 256);
            m_wY = (ushort) ((m_pbState[m_wX] + m_wY)% 256);
            swap(ref m_pbState[m_wX], ref m_pbState[m_wY]);
            int iIndex = (m_pbState[m_wX] + m_pbState[m_wY]) % 256;
            return (Byte)(p_ch ^ m_pbState[iIndex]);
        }

        public override int Decrypt7Bit(Byte[] p_abInBuf, int p_iInBufLen, ref Byte[] p_abOutBuf, ref int p_iOutBufIdx)
        {
            // Stays 2 when the input length is not positive; becomes 0 after a full decode.
            m_iLastError = 2; // status for indeterminate failure

            if (p_iInBufLen > 0)
            {
                int iSevenBitMask = 0x40,
                    iLimiter,
                    iLastChar,
                    iByteIdx        = -1,
                    iBitsInByte     = 0;

                // The final byte is the packed high-bit byte of the last, possibly short, group,
                // and the decremented length becomes that byte's index, which the loop bound then
                // includes.
                iLastChar = p_abInBuf[--p_iInBufLen];

                // Each group is 7 data bytes followed by one packed byte; i counts the packed slot
                // at the group start, and iByteIdx, starting at -1, steps over the previous
                // group's packed byte. With 4 bytes (3 data plus packed), i=0 selects the last
                // byte as the bit source, then bytes 0, 1 and 2 are read with masks 0x40, 0x20 and
                // 0x10 before i passes 3.
                for (uint i = 0; i <= p_iInBufLen; i++)
                {
                    // 8 7 bit packed chars are used to make 7 8 bit chars
                    if( i % 8 == 0)
                    {
                        iByteIdx++;
                        if( i + 7 < p_iInBufLen )
                            iBitsInByte = p_abInBuf[iByteIdx + 7];
                        else
                            iBitsInByte = iLastChar;

                        ++i;

                        iSevenBitMask = 0x40;
                    }

                    // The encoder forces bit 7 on every data byte, so it is kept only when the
                    // matching packed bit records that the cipher byte really had it.
                    iLimiter = ((iBitsInByte & iSevenBitMask) != 0) ? 0xFF : 0x7F;
                    iSevenBitMask >>= 1;

                    Int32 iToDecrypt = (Byte) (p_abInBuf[iByteIdx++] & iLimiter);

                    p_abOutBuf[p_iOutBufIdx++] = transmute((Byte)iToDecrypt);

                }
                m_iLastError = 0;
            }

            return (m_iLastError);  // return status
        }

        public override void Encrypt7Bit(Byte[] p_abInBuf, ref Byte[] p_abOutBuf, ref int p_iOutBufIdx)
        {
            // Packed bits fill from bit 6 down to bit 0, one per data byte, so 7 data bytes
            // produce 8 output bytes; 3 input bytes give 3 data bytes plus 1 packed byte.
            int iBitIdx = 6;
            int iPackedByte = 0;

            for (int i = 0; i < p_abInBuf.Length; i++)
            {
                Byte dByte = transmute(p_abInBuf[i]);

                Int32 iBitSet = ((dByte & 128) == 0) ? 0 : 1;
                iPackedByte |= (iBitSet << iBitIdx--);
                // Bit 7 is forced on so no output byte is zero; its true value is kept in the
                // packed byte.
                p_abOutBuf[p_iOutBufIdx++] = (Byte)(dByte | 0x80);
                if (iBitIdx < 0)
                {
                    p_abOutBuf[p_iOutBufIdx++] = (Byte)(iPackedByte | 0x80);
                    iBitIdx = 6;
                    iPackedByte = 0;
                }
            }
            // Writes the packed byte of a short final group; a full group was already flushed and
            // empty input writes nothing.
            if (iBitIdx >= 0 && iBitIdx != 6)
            {
                p_abOutBuf[p_iOutBufIdx++] = (Byte)(iPackedByte | 0x80);
            }
        }

        public override int Decrypt6Bit(byte[] p_abInBuf, int p_iInBufLen, ref byte[] p_abOutBuf, ref int p_iOutBufIdx)
        {
            m_iLastError = 2; // status for indeterminate failure

            if( p_iInBufLen > 0 )
            {
                // Mask 0x30 with shift 2 moves the first packed pair back to bits 7-6; the next
                // data bytes use 0x0C with shift 4 and 0x03 with shift 6.
                int iSixBitMask     = 48;
                int iShift          = 2;
                int iHighShift;
                int iByteIdx        = -1;

                int iLastChar;
                int iBitsInByte     = 0;

                iLastChar = p_abInBuf[ --p_iInBufLen ];

                for (uint i = 0; i <= p_iInBufLen; i++)
                {
                    // Groups are 3 data bytes followed by one packed byte, walked the same way as
                    // the 7-bit decoder's 8-byte groups.
                    if (i % 4 == 0)
                    {
                        iByteIdx++;
                        if( i + 3 < p_iInBufLen )
                            iBitsInByte = p_abInBuf[iByteIdx + 3];
                        else
                            iBitsInByte = iLastChar;
                        ++i;

                        iSixBitMask = 0x30;
                        iShift = 2;
                    }
                    iHighShift = (((iBitsInByte & iSixBitMask) << iShift));
                    iSixBitMask >>= 2;
                    iShift  += 2;
                    // Example: data byte 0x45 at the first position with packed byte 0x70 gives
                    // (0x45 & 0x3F) | (0x30 << 2) = 0xC5 before decryption.
                    Int32 iToDecrypt = (Byte) ((p_abInBuf[iByteIdx++] & 0x3f) | iHighShift);
                    p_abOutBuf[p_iOutBufIdx++] = transmute((Byte)iToDecrypt);
                }
                m_iLastError = 0;
            }

            return (m_iLastError);  // return status
        }

        public override void Encrypt6Bit(byte[] p_abInBuf, ref byte[] p_abOutBuf, ref int p_iOutBufIdx)
        {
            int iShift = 2;
            int iPackedByte = 0x40;

            for (int i = 0; i < p_abInBuf.Length; i++)
            {
                Byte dByte = transmute(p_abInBuf[i]);
                // Shifts 2, 4 and 6 place the top two bits of successive cipher bytes at bits 5-4,
                // 3-2 and 1-0 of a packed byte that starts at 0x40; cipher 0xC5 gives data byte
                // 0x45 and packed bits 0x30.
                Int32 iBitSet = (dByte & 192) >> iShift;  // get bits 6 and 7 and right shift them
                iPackedByte |= iBitSet;
                iShift += 2;
                // Keeping bit 6 set and bit 7 clear puts every data byte between 0x40 and 0x7F.
                p_abOutBuf[p_iOutBufIdx++] = (Byte)((dByte & 63) | 0x40);

                if (iShift == 8)
                {
                    p_abOutBuf[p_iOutBufIdx++] = (Byte)iPackedByte;
                    iShift = 2;
                    iPackedByte = 0x40;
                }
            }
            // Flushes a partial group; after 3 bytes iShift is already back to 2, so full groups
            // and empty input add nothing.
            if (iShift != 2)
            {
                p_abOutBuf[p_iOutBufIdx++] = (Byte)iPackedByte;
            }
        }

        private void swap (ref Byte a, ref Byte b)
        {
            Byte c = a;
            a = b;
            b = c;

        }
    }
}
