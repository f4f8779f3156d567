/*
 * Implements a 16-bit-word variant of the RC4 stream cipher. A 65536-entry permutation of ushort
 * values is keyed by an RC4-style schedule over the key, which is read as little-endian 16-bit
 * words. Each call to the private transmute(ushort) then advances two indices and XORs one input
 * word with one keystream word. The byte-array transmute XORs whole words and hands an odd
 * trailing byte to an embedded rc4 keyed with the same key, while the 7-bit and 6-bit
 * Encrypt/Decrypt pairs wrap the cipher in encodings that move the top bits of each cipher byte
 * into packed side bytes. All methods share the state array and the m_wX/m_wY indices, so both
 * sides must process the same words in the same order from the same key for their keystreams to
 * line up.
 */
using System;

namespace CryptoLib
{
    // See the comments in base for optimization of overhead.

    // This descendent class is 2 byte at a time rc4
    internal class rc16 : rcBase
    {
        // all public entry points are in the base class

        private rc4      m_oRC4;
        /// <summary>
        /// The keystream permutation; since every index is a ushort, any index from 0 to 65535 is
        /// in range and the array never needs a bounds check in the accessors.
        /// </summary>
        private ushort[] m_awState = new ushort[65536];

        // constructor
        public rc16()
        {
            // With no key, the embedded rc4 and this state start unkeyed; the state is the
            // identity permutation until prepareKey is called.
            m_oRC4 = new rc4( true );
            rc16Construct( true );
        }

        public rc16( bool p_blDoCRC )
        {
            m_oRC4 = new rc4( p_blDoCRC );
            rc16Construct( p_blDoCRC );
        }

        /// <summary>
        /// rc16Construct fills the identity permutation first, and prepareKey then re-initializes
        /// and schedules it, so the object is ready to transmute when this returns.
        /// </summary>
        public rc16( Byte [] p_bKeyData)
        {
            m_oRC4 = new rc4( p_bKeyData, true );
            rc16Construct( true );
            prepareKey(p_bKeyData);
        }

        public rc16( Byte [] p_bKeyData, bool p_blDoCRC )
        {
            m_oRC4 = new rc4( p_bKeyData, p_blDoCRC );
            rc16Construct( p_blDoCRC );
            prepareKey(p_bKeyData);
        }

        ~rc16()
        {
        }

        /// <summary>
        /// Keys both the embedded rc4 and the 16-bit state and returns the rc4's error code, which
        /// is the only error source here. It expects at least one key byte, because the final word
        /// assignment reads the key by index.
        /// </summary>
        public override int prepareKey(Byte [] p_bKeyData)
        {
            // the embedded rc4 is keyed as well; it handles the odd trailing byte
            m_oRC4.prepareKey( p_bKeyData );
            m_iLastError = m_oRC4.GetLastError();

            ushort [] awKeyData;
            // Word count rounded up: a 5-byte key gives 3 words, b0|b1<<8, b2|b3<<8, then b4
            // alone.
            int iAlignedSixteenBits = (p_bKeyData.Length + 1) >> 1;

            awKeyData = new ushort[iAlignedSixteenBits];

            int iManagedBufferCount;
            int iNativeBufferCount;
            // Packs every word but the last from byte pairs, low byte first; the last word is
            // handled below because it may have only one byte.
            for( iManagedBufferCount = 0, iNativeBufferCount = 0;
                 iManagedBufferCount < iAlignedSixteenBits-1;
                 iManagedBufferCount++, iNativeBufferCount += 2)
            {
                awKeyData[iManagedBufferCount] =
                        (ushort) ( (p_bKeyData[iNativeBufferCount])   +
                                   (p_bKeyData[iNativeBufferCount+1] << 8) );
            }


            // An even length means the last word is a full pair; otherwise the lone trailing byte
            // becomes the word with a zero high byte.
            if ( iAlignedSixteenBits << 1 == p_bKeyData.Length )
                awKeyData[iManagedBufferCount] = (ushort) ( (p_bKeyData[iNativeBufferCount]) +
                                                            (p_bKeyData[iNativeBufferCount+1] << 8) );
            else
                awKeyData[iManagedBufferCount] = p_bKeyData[p_bKeyData.Length-1];

            // Resetting the indices makes keying repeatable: the same key always yields the same
            // keystream from its first word.
            m_wX = 0;
            m_wY = 0;


            // set each 16 bit value in the state array to its own index value
            uint iterationMax = 65536;

            for (uint i = 0; i < iterationMax; i++)
            {
                setStateElement((ushort) i, (ushort) i);
            }

            ushort wKeyIndex = 0;
            ushort wKeyDataSwap = 0;
            // RC4 key schedule over 65536 entries: j accumulates key word plus S[i], then S[i] and
            // S[j] are swapped, with key words reused cyclically.
            for (uint i = 0; i < iterationMax; i++)
            {
                // The ushort cast reduces the sum modulo 65536, so j always stays a valid state
                // index.
                wKeyDataSwap = (ushort)(awKeyData[wKeyIndex] + getStateElement((ushort) i) + wKeyDataSwap);

                stateElementSwap( (ushort) i, wKeyDataSwap);

                wKeyIndex = (ushort) ((wKeyIndex+1) % (iAlignedSixteenBits));

            }

            return( m_iLastError );
        }

        /// <summary>
        /// One RC4 generation step on words: x advances by one, y adds S[x], the two entries are
        /// swapped, and S[S[x]+S[y]] (mod 65536) is XORed into the value. XOR makes the same call
        /// both encrypt and decrypt.
        /// </summary>
        private ushort transmute( ushort p_uValue )
        {
            /* Compute the cipher byte.  */
            m_wX = (ushort)((m_wX + 1) );
            m_wY = (ushort)(getStateElement(m_wX) + m_wY);

            stateElementSwap( m_wX, m_wY );


            ushort uIdx = (ushort) (getStateElement(m_wX) + getStateElement(m_wY));

            return( (ushort) (p_uValue ^ getStateElement(uIdx) ) );
        }

        /// <summary>
        /// Allocates an output of exactly p_iDataLen bytes and XORs p_iDataLen/2 words through the
        /// 16-bit stream. For 5 bytes, bytes 0–3 go through two word steps and byte 4 through the
        /// embedded rc4.
        /// </summary>
        public override unsafe int transmute( Byte [] p_abInBuf, int p_iDataLen, out Byte[] p_abOutBuf )
        {
            // 65536 byte sets at a time
            uint iterationMax = (uint) p_iDataLen >> 1;

            // this could be a problem.  Changing the signature would result in
            //  increased memory fragmentation
            p_abOutBuf = new Byte[p_iDataLen];

            fixed (Byte* pbInBuf = p_abInBuf, pbOutBuf = p_abOutBuf)
            {
                // Both buffers are read and written as 16-bit words through reinterpreted
                // pointers, so words follow the platform's memory byte order.
                ushort * pwInBuf  = (ushort *) pbInBuf;
                ushort * pwOutBuf = (ushort *) pbOutBuf;

                // in the case of an odd count buffer length, we need to transmute that last byte
                //  outside of this loop.
                if ((p_iDataLen & 1) != 0)
                {
                    // The odd byte draws from the rc4's own keystream, which is independent of the
                    // 16-bit state, so doing it before the word loop leaves the word keystream
                    // unchanged.
                    Byte [] bTempBuf = new byte[1];
                    bTempBuf[0] = p_abInBuf[p_iDataLen-1];
                    Byte [] bTempOutBuf;
                    m_oRC4.transmute(bTempBuf, 1, out bTempOutBuf);
                    p_abOutBuf[p_iDataLen - 1] = bTempOutBuf[0];
                }

                for (uint i = 0; i < iterationMax; i++)
                {
                    // C# doesn't recognize that dereferencing a pointer may modify the
                    //  pointer and is hitting uninitialized variable warnings.
                    // using unchecked to overcome this problem.
                    unchecked { *(pwOutBuf + i) = this.transmute(*(pwInBuf + i)); }
                }
            }

            // Clears and returns the error code; this path reports no failures of its own.
            return( m_iLastError = 0 );
        }

        /// <summary>
        /// Reverses Encrypt7Bit: it rebuilds each cipher byte from a data byte plus its top bit
        /// stored in the group's packed byte, pairs bytes low then high into words, XORs them, and
        /// writes the plain words at p_iOutBufIdx. The caller must size p_abOutBuf, because writes
        /// go through a raw pointer.
        /// </summary>
        public override unsafe int Decrypt7Bit(Byte[] p_abInBuf, int p_iInBufLen, ref Byte[] p_abOutBuf, ref int p_iOutBufIdx)
        {
            m_iLastError = 0;

            if( p_iInBufLen > 0 )
            {
                int iSevenBitMask   = 64;
                int iLimiter        = 0x7F;
                int iLastChar;
                int iByteIdx        = -1;
                int iBitsInByte     = 0;

                // The final input byte is always the packed byte of the last, possibly partial,
                // group, so it is saved and excluded from the count of bytes decoded as data.
                iLastChar = p_abInBuf[--p_iInBufLen];

                fixed (Byte* pbOutBuf = p_abOutBuf)
                {
                    ushort * pwOutBuf  = (ushort*) (pbOutBuf + p_iOutBufIdx);

                    for (uint i = 0; i < p_iInBufLen; i++)
                    {
                        // A new group starts every 8 input positions: 7 data bytes followed by
                        // their packed byte. iByteIdx++ steps past the previous group's packed
                        // byte, or from -1 to 0 for the first group.
                        if (i % 8 == 0)
                        {
                            iByteIdx++;
                            // The packed byte sits 7 ahead only in a full group that is not the
                            // last; any other group takes its bits from the saved final byte.
                            if( i + 7 < p_iInBufLen )
                                iBitsInByte = p_abInBuf[iByteIdx + 7];
                            else
                                iBitsInByte = iLastChar;

                            // Counts the packed byte's position so that i advances 8 per group,
                            // keeping the i % 8 tests aligned with the input.
                            ++i;

                            iSevenBitMask = 0x40;
                        }

                        // Flag bits are read from bit 6 downward. A set flag keeps the data byte's
                        // forced-on bit 7, and a clear flag masks it off with 0x7F.
                        iLimiter = ((iBitsInByte & iSevenBitMask) != 0) ? 0xFF : 0x7F;
                        iSevenBitMask >>= 1;
                        Int32 iLow  = (Byte) (p_abInBuf[iByteIdx++] & iLimiter);

                        ++i;

                        if (i % 8 == 0)
                        {
                            iByteIdx++;
                            if( i + 7 < p_iInBufLen )
                                iBitsInByte = p_abInBuf[iByteIdx + 7];
                            else
                                iBitsInByte = iLastChar;

                            ++i;

                            iSevenBitMask = 0x40;
                        }

                        iLimiter = ((iBitsInByte & iSevenBitMask) != 0) ? 0xFF : 0x7F;
                        iSevenBitMask >>= 1;
                        Int32 iHigh = (Byte) (p_abInBuf[iByteIdx++] & iLimiter);

                        // The first decoded byte is the low half, matching the order in which
                        // Encrypt7Bit emitted them.
                        Int32 iToDecrypt = (iHigh << 8) + iLow;

                        *pwOutBuf++ = this.transmute((ushort)iToDecrypt);
                        p_iOutBufIdx += 2;
                    }
                }
            }

            return (m_iLastError);  // return status
        }

        /// <summary>
        /// Emits each cipher byte with bit 7 forced on, so every output byte is 0x80–0xFF. The real
        /// bit 7 values are collected from bit 6 down into a packed byte, which is written after
        /// every 7 data bytes. A 2-byte input yields 2 data bytes and then one packed byte with
        /// flags at bits 6 and 5.
        /// </summary>
        public override unsafe void Encrypt7Bit(Byte [] p_abInBuf, ref Byte [] p_abOutBuf, ref int p_iOutBufIdx)
        {
            int iBitIdx       = 6;
            int iPackedByte   = 0;


            if( p_abInBuf.Length > 0 )
            {
                fixed (Byte * pbInBuf = p_abInBuf)
                {
                    ushort * pwInBuf = (ushort *) pbInBuf;

                    // Only whole words are enciphered; an odd trailing input byte is not encoded
                    // by this method.
                    Int32 iByteLength = p_abInBuf.Length / 2;

                    for (Int32 i = 0; i < iByteLength; i++)
                    {
                        ushort uByte = transmute( pwInBuf[i] );

                        Int32 lowByte       = (Byte) (uByte);
                        Int32 highByte      = (Byte) (uByte >> 8);

                        Int32 iBitSet       = ((lowByte & 128) == 0) ? 0 : 1;
                        iPackedByte         |= iBitSet << iBitIdx--;
                        p_abOutBuf[p_iOutBufIdx++]  = (Byte) (lowByte | 0x80);
                        if (iBitIdx < 0)
                        {
                            // The packed byte also carries 0x80, which keeps it in the same output
                            // range as the data bytes.
                            p_abOutBuf[p_iOutBufIdx++] = (Byte) (iPackedByte | 0x80);
                            iBitIdx = 6;
                            iPackedByte = 0;
                        }

                        iBitSet             = ((highByte & 128) == 0) ? 0 : 1;
                        iPackedByte         |= iBitSet << iBitIdx--;
                        p_abOutBuf[p_iOutBufIdx++]  = (Byte) (highByte | 0x80);

                        if (iBitIdx < 0)
                        {
                            p_abOutBuf[p_iOutBufIdx++] = (Byte) (iPackedByte | 0x80);
                            iBitIdx = 6;
                            iPackedByte = 0;
                        }
                    }
                    // Flushes a partial group's flags; when no bits have been collected since the
                    // last flush (index back at 6), nothing extra is written.
                    if (iBitIdx >= 0 && iBitIdx != 6)
                    {
                        p_abOutBuf[p_iOutBufIdx++] = (Byte) (iPackedByte | 0x80);
                    }
                }
            }
        }

        /// <summary>
        /// Reverses Encrypt6Bit with groups of 3 data bytes plus one packed byte. Each data byte's
        /// low 6 bits are joined with 2 high bits taken from the packed byte, read from the mask
        /// 0x30, then 0x0C, then 0x03, and shifted left by 2, 4 and 6 respectively into bits 7–6.
        /// </summary>
        public override unsafe int Decrypt6Bit(Byte[] p_abInBuf, int p_iInBufLen, ref Byte[] p_abOutBuf, ref int p_iOutBufIdx)
        {
            m_iLastError = 0;

            if( p_iInBufLen > 0 )
            {
                int iSixBitMask     = 48;
                int iShift          = 2;
                int iHighShift;
                int iByteIdx        = -1;

                int iLastChar;
                int iBitsInByte     = 0;

                iLastChar = p_abInBuf[ --p_iInBufLen ];

                fixed (Byte* pbOutBuf = p_abOutBuf)
                {
                    ushort * pwOutBuf  = (ushort*) (pbOutBuf + p_iOutBufIdx);

                    //  odd / even odyssey here.  we write out an even number of bytes and
                    // if a bit is there to cross a byte boundary it will go in the high
                    // part of the next message!

                    for (uint i = 0; i < p_iInBufLen; i++)
                    {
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

                        // Example: a packed byte 0x70 with mask 0x30 and shift 2 gives (0x30)<<2 =
                        // 0xC0, so data byte 0x45 decodes to 0xC5.
                        iHighShift = (((iBitsInByte & iSixBitMask) << iShift));
                        iSixBitMask >>= 2;
                        iShift  += 2;
                        Int32 iLow  = (Byte) ((p_abInBuf[iByteIdx++] & 0x3f) | iHighShift);

                        ++i;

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
                        Int32 iHigh = (Byte) ((p_abInBuf[iByteIdx++] & 0x3f) | iHighShift);

                        Int32 iToDecrypt = (iHigh << 8) + iLow;

                        *pwOutBuf++ = this.transmute((ushort)iToDecrypt);
                        p_iOutBufIdx += 2;
                    }
                }
            }

            return (m_iLastError);  // return status
        }

        /// <summary>
        /// Emits each cipher byte as its low 6 bits plus 0x40, giving 0x40–0x7F. Its top two bits
        /// are shifted right by 2, 4 and 6 into a packed byte that starts at 0x40, and that byte is
        /// written after every 3 data bytes.
        /// </summary>
        public override unsafe void Encrypt6Bit(Byte [] p_abInBuf, ref Byte [] p_abOutBuf, ref int p_iOutBufIdx)
        {
            int iShift = 2;
            int iPackedByte = 0x40;

            if( p_abInBuf.Length > 0 )
            {
                fixed (Byte * pbInBuf = p_abInBuf)
                {
                    ushort * pwInBuf = (ushort *) pbInBuf;

                    Int32 iByteLength = p_abInBuf.Length / 2;

                    for (Int32 i = 0; i < iByteLength; i++)
                    {
                        ushort uByte = transmute( pwInBuf[i] );

                        Int32 lowByte       = (Byte) (uByte);
                        Int32 highByte      = (Byte) (uByte >> 8);

                        // Example: cipher byte 0xC5 with iShift 2 gives 0xC0>>2 = 0x30 in the
                        // packed byte and data byte 0x45.
                        Int32 iBitSet       = (lowByte & 192) >> iShift;  // get bits 6 and 7 and right shift them
                        iPackedByte         |= iBitSet;
                        iShift += 2;
                        p_abOutBuf[p_iOutBufIdx++]    = (Byte) ((lowByte & 63) | 0x40);

                        if (iShift == 8)
                        {
                            // iShift reaching 8 means three pairs of bits have filled bits 5–0, so
                            // the group is complete.
                            p_abOutBuf[p_iOutBufIdx++] = (Byte) iPackedByte;
                            iShift = 2;
                            iPackedByte = 0x40;
                        }

                        iBitSet             = (highByte & 192) >> iShift; // get bits 6 and 7 and right shift them
                        iPackedByte         |= iBitSet;
                        iShift += 2;
                        p_abOutBuf[p_iOutBufIdx++]    = (Byte) ((highByte & 63) | 0x40);

                        if (iShift == 8)
                        {
                            p_abOutBuf[p_iOutBufIdx++] = (Byte) iPackedByte;
                            iShift = 2;
                            iPackedByte = 0x40;
                        }
                    }
                    // Writes the partial packed byte whenever at least one data byte is still
                    // waiting on it.
                    if (iShift != 2)
                    {
                        p_abOutBuf[p_iOutBufIdx++] = (Byte) iPackedByte;
                    }
                }
            }
        }

        /// <summary>
        /// Shared constructor setup: it zeroes the indices, records the CRC flag on the base, and
        /// fills the identity permutation that keying starts from.
        /// </summary>
        private void rc16Construct(bool p_blDoCRC)
        {
            m_wX            = 0;
            m_wY            = 0;
            m_blDoCRC       = p_blDoCRC;

            // set each 16 bit value in the state array to its own index value
            for ( uint i =0;i<65536;i++ )
                setStateElement((ushort) i, (ushort) i);
        }

        // index1 and index2 walk the state array.
        //
        // This method exchanges the contents of index1 and index2
        private void stateElementSwap( ushort p_index1, ushort p_index2 )
        {
            // Swapping through a temporary keeps the permutation intact even when both indices are
            // equal.
            ushort tempVal = getStateElement(p_index1);
            setStateElement(p_index1, getStateElement(p_index2));
            setStateElement(p_index2, tempVal);
        }

        private void setStateElement(ushort p_index, ushort p_wVal)
        {
            m_awState[p_index] = p_wVal;
        }

        private ushort getStateElement(ushort p_index)
        {
            return m_awState[p_index];
        }
    }
}
