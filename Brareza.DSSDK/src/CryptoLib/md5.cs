/*
 * Computes MD5 digests step by step. Reinit sets the four chaining words and zeroes the bit count,
 * update appends bytes to a 64-byte block and runs transform on each full block, and final pads
 * the message, adds the 64-bit bit length and writes the 16-byte digest. All state lives in the
 * instance between calls, so the order must be a constructor or reinit, any number of update
 * calls, then one final. Hashing another message needs reinit first, because final leaves the
 * count and chaining words changed. Words are read from and written to bytes least significant
 * byte first.
 */
namespace CryptoLib
{

	using System;

	internal class md5
	{
		/// <summary>
		/// Equals the length of the array that final produces.
		/// </summary>
		public static readonly int MD5_HASH_LENGTH = 16;
		
		/// <summary>
		/// Its leading part is fed to update by final. The leading 0x80 sets the bit just past the
		/// message; the rest is zero fill.
		/// </summary>
		private static byte[] PADDING = new byte[] {
			0x80, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
		};

		// The original MD5 constants.
		private static readonly int S11 = 7;
		/// <summary>
		/// Each S value is a left-rotation amount: round n cycles through Sn1 to Sn4 across its
		/// sixteen steps.
		/// </summary>
		private static readonly int S12 = 12;
		private static readonly int S13 = 17;
		private static readonly int S14 = 22;
		private static readonly int S21 = 5;
		private static readonly int S22 = 9;
		private static readonly int S23 = 14;
		private static readonly int S24 = 20;
		private static readonly int S31 = 4;
		private static readonly int S32 = 11;
		private static readonly int S33 = 16;
		private static readonly int S34 = 23;
		private static readonly int S41 = 6;
		private static readonly int S42 = 10;
		private static readonly int S43 = 15;
		private static readonly int S44 = 21;

		// These are the basic md5 primitives.

		private uint F(uint x, uint y, uint z)
		{
			// Bitwise select: each bit comes from y where x is 1 and from z where x is 0. With
			// x=1100, y=1010 and z=0110 in binary, x&y=1000 and ~x&z=0010, giving 1010.
			return (x & y) | ((~x) & z);
		}

		private uint G(uint x, uint y, uint z)
		{
			// Selects from x where z is 1 and from y where z is 0.
			return (x & z) | (y & (~z));
		}

		private uint H(uint x, uint y, uint z)
		{
			// Each result bit is the parity of the three input bits.
			return (x) ^ (y) ^ (z);
		}

		private uint I(uint x, uint y, uint z)
		{
			// Each bit is y XOR (x OR NOT z).
			return (y) ^ ((x) | (~z));
		}

		private uint ROTATE_LEFT(uint x, int n)
		{
			// Bits shifted out at the top come back in at the bottom, so 0x80000001 rotated by 1
			// gives 0x00000003. Every S value is between 4 and 23, so neither shift reaches 32.
			return (((x) << (n)) | ((x) >> (32-(n))));
		}

		private void FF(ref uint a, uint b, uint c, uint d, uint x, int s, uint ac)
		{
			// Sets a to b + rotl(a + F(b,c,d) + x + ac, s). The sums wrap modulo 2^32 under
			// unchecked uint arithmetic, and GG, HH and II follow the same shape with their own
			// functions.
			a += F(b, c, d) + x + ac;
			a = ROTATE_LEFT(a,s);
			a += b;
		}

		private void GG(ref uint a, uint b, uint c, uint d, uint x, int s, uint ac)
		{
			a += G(b, c, d) + x + ac;
			a = ROTATE_LEFT(a,s);
			a += b;
		}

		private void HH(ref uint a, uint b, uint c, uint d, uint x, int s,uint ac)
		{
			a += H(b, c, d) + x + ac;
			a = ROTATE_LEFT(a,s);
			a += b;
		}

		private void II(ref uint a, uint b, uint c, uint d, uint x, int s,uint ac)
		{
			a += I(b, c, d) + x + ac;
			a = ROTATE_LEFT(a, s);
			a += b;
		}

		/// <summary>
		/// The message length in bits as two words: [0] holds the low 32 bits and [1] holds the
		/// high 32 bits.
		/// </summary>
		private uint[] m_auI = new uint[2];
		/// <summary>
		/// The four chaining words: each transform adds into them, and final writes them out as the
		/// digest.
		/// </summary>
		private uint[] m_auBuf = new uint[4];
		/// <summary>
		/// The block being filled. Only the first (bit count / 8) mod 64 bytes hold current data.
		/// </summary>
		private byte[] m_abIn = new byte[64];
		private byte[] m_abDigest = new byte[16];

		public md5()
		{
			this.reinit();
		}
		
		/// <summary>
		/// Hashes the buffer right away, but final must still be called to get the digest.
		/// </summary>
		public md5(byte[] p_bInputBuf)
		{
			this.reinit();
			this.update(p_bInputBuf);
		}
		
		public void final(out byte[] p_bDigest)
		{
			
			uint[] auiIn = new uint[16];
			p_bDigest = new byte[16];

			// The bit count is taken before padding, because updating with the padding adds to
			// it.
			auiIn[14] = m_auI[0];
			auiIn[15] = m_auI[1];
			// The number of bytes now waiting in m_abIn, taken from the bit count.
			int iMdi = (int)((this.m_auI[0] >> 3) & 0x3F);
			
			// Brings the buffered bytes to 56 mod 64, leaving 8 bytes for the length. With 3 bytes
			// buffered the pad is 53. With 60 buffered the pad is 60, so update flushes a block at
			// 64 and 56 bytes remain. The pad is always between 1 and 64 bytes.
			int iPadLen = (iMdi < 56) ? (56 - iMdi) : (120 - iMdi);
			byte[] abPad = new byte[iPadLen];
			Array.Copy(PADDING, abPad, iPadLen);
			update(abPad);

			// After padding exactly 56 bytes are buffered. They fill words 0 to 13, and the saved
			// count fills words 14 and 15, forming the last block without sending the length
			// through update.
			for (int i = 0, ndx = 0; i < 14; ++i, ndx += 4)
			{
				auiIn[i] = ((UInt32)((this.m_abIn[ndx + 3]) << 24)) | ((UInt32)((this.m_abIn[ndx + 2]) << 16)) | ((UInt32)((this.m_abIn[ndx + 1]) << 8)) | this.m_abIn[ndx];
			}
			
			this.transform(ref this.m_auBuf, auiIn);
			
			// Each chaining word is written low byte first, so a word of 0x04030201 becomes the
			// bytes 01 02 03 04.
			for (int i = 0, ndx = 0; i < 4; ++i, ndx += 4)
			{
				p_bDigest[ndx] = (byte)(this.m_auBuf[i] & 0xFF);
				p_bDigest[ndx + 1] = (byte)((this.m_auBuf[i] >> 8) & 0xFF);
				p_bDigest[ndx + 2] = (byte)((this.m_auBuf[i] >> 16) & 0xFF);
				p_bDigest[ndx + 3] = (byte)((this.m_auBuf[i] >> 24) & 0xFF);
			}			
		}

		public void reinit()
		{
			// Zeroing the count also resets the fill position to 0. Stale bytes left in m_abIn are
			// harmless, because every byte is overwritten before a block is transformed.
			m_auI[0] = (0) & 0xFFFFFFFF;
			m_auI[1] = (0) & 0xFFFFFFFF;
			
			// Load magic initialization constants.			
			m_auBuf[0] = 1732584193;
			m_auBuf[1] = 4023233417;
			m_auBuf[2] = 2562383102;
			m_auBuf[3] = 271733878;
			
			return;
		}

		public void update(byte[] p_bInputBuf)
		{
			int inputLen = p_bInputBuf.Length;
			uint[] auiIn = new uint[16];
			// The fill position is taken from the count before this input is added to it.
			int iMdi = (int) ((this.m_auI[0] >> 3) & 0x3F);
			
			// Update number of bits.
			if ( ( (uint) ((this.m_auI[0] + (inputLen << 3)) & 0xFFFFFFFF) ) < this.m_auI[0])
				this.m_auI[1]++;
			// The check above adds a carry to the high word when the low word wraps. For example,
			// a low word of 0xFFFFFFF8 plus 16 bits wraps to 8, which is less than the old value,
			// so the high word gains 1.
			this.m_auI[0] += (uint) ((inputLen << 3) & 0xFFFFFFFF);
			// Adds the bits of the byte count that the shift by 3 pushes past 32 bits.
			this.m_auI[1] += (uint) ((inputLen >> 29) & 0xFFFFFFFF);
			
			// Bytes are copied one at a time, so input of any length, including zero, only
			// advances the fill position.
			for (int i = 0; i < inputLen; ++i)
			{
				this.m_abIn[iMdi++] = p_bInputBuf[i];
				
				if (64 == iMdi)
				{
					// Decodes the full block as 16 words, low byte first: the bytes 01 02 03 04
					// become 0x04030201.
					for (uint uiLoop = 0, j = 0; uiLoop < 16; ++uiLoop, j+=4)
					{
						// Encodes input (byte) in to output (uint). Assumes len is a
						// multiple of 4.
						auiIn[uiLoop] = ((UInt32) (((this.m_abIn[j+3]) << 24) & 0xFFFFFFFF) ) | ((UInt32) (((this.m_abIn[j+2]) << 16) & 0xFFFFFFFF)) | ((UInt32) (((this.m_abIn[j+1]) << 8) & 0xFFFFFFFF)) | (this.m_abIn[j]) & 0xFFFFFFFF;
					}
					
					this.transform(ref this.m_auBuf, auiIn);
					// The block is consumed, so filling restarts at the front of m_abIn.
					iMdi = 0;
				}
			}
			
			return;
		}

		/// <summary>
		/// Mixes one 16-word block into the chaining words. It runs four rounds of 16 steps, each
		/// round with its own function and its own order of message words, and rotates the roles of
		/// a, b, c and d from step to step.
		/// </summary>
		private void transform(ref uint[] p_pdwBuf, uint[] p_pdwIn)
		{
			
			// Working copies, so the chaining words can be added back after all 64 steps.
			uint a = p_pdwBuf[0];
			uint b = p_pdwBuf[1];
			uint c = p_pdwBuf[2];
			uint d = p_pdwBuf[3];
			
			/* Round 1 */
			this.FF(ref a, b, c, d, p_pdwIn[0], S11, (0xd76aa478) & 0xFFFFFFFF); /* 1 */
			this.FF(ref d, a, b, c, p_pdwIn[1], S12, (0xe8c7b756) & 0xFFFFFFFF); /* 2 */
			this.FF(ref c, d, a, b, p_pdwIn[2], S13, (0x242070db) & 0xFFFFFFFF); /* 3 */
			this.FF(ref b, c, d, a, p_pdwIn[3], S14, (0xc1bdceee) & 0xFFFFFFFF); /* 4 */
			this.FF(ref a, b, c, d, p_pdwIn[4], S11, (0xf57c0faf) & 0xFFFFFFFF); /* 5 */
			this.FF(ref d, a, b, c, p_pdwIn[5], S12, (0x4787c62a) & 0xFFFFFFFF); /* 6 */
			this.FF(ref c, d, a, b, p_pdwIn[6], S13, (0xa8304613) & 0xFFFFFFFF); /* 7 */
			this.FF(ref b, c, d, a, p_pdwIn[7], S14, (0xfd469501) & 0xFFFFFFFF); /* 8 */
			this.FF(ref a, b, c, d, p_pdwIn[8], S11, (0x698098d8) & 0xFFFFFFFF); /* 9 */
			this.FF(ref d, a, b, c, p_pdwIn[9], S12, (0x8b44f7af) & 0xFFFFFFFF); /* 10 */
			this.FF(ref c, d, a, b, p_pdwIn[10],S13, (0xffff5bb1) & 0xFFFFFFFF); /* 11 */
			this.FF(ref b, c, d, a, p_pdwIn[11],S14, (0x895cd7be) & 0xFFFFFFFF); /* 12 */
			this.FF(ref a, b, c, d, p_pdwIn[12],S11, (0x6b901122) & 0xFFFFFFFF); /* 13 */
			this.FF(ref d, a, b, c, p_pdwIn[13],S12, (0xfd987193) & 0xFFFFFFFF); /* 14 */
			this.FF(ref c, d, a, b, p_pdwIn[14],S13, (0xa679438e) & 0xFFFFFFFF); /* 15 */
			this.FF(ref b, c, d, a, p_pdwIn[15],S14, (0x49b40821) & 0xFFFFFFFF); /* 16 */
			
			/* Round 2 */
			this.GG(ref a, b, c, d, p_pdwIn[1], S21, (0xf61e2562) & 0xFFFFFFFF); /* 17 */
			this.GG(ref d, a, b, c, p_pdwIn[6], S22, (0xc040b340) & 0xFFFFFFFF); /* 18 */
			this.GG(ref c, d, a, b, p_pdwIn[11],S23, (0x265e5a51) & 0xFFFFFFFF); /* 19 */
			this.GG(ref b, c, d, a, p_pdwIn[0], S24, (0xe9b6c7aa) & 0xFFFFFFFF); /* 20 */
			this.GG(ref a, b, c, d, p_pdwIn[5], S21, (0xd62f105d) & 0xFFFFFFFF); /* 21 */
			this.GG(ref d, a, b, c, p_pdwIn[10],S22, (0x2441453) & 0xFFFFFFFF);	/* 22 */
			this.GG(ref c, d, a, b, p_pdwIn[15],S23, (0xd8a1e681) & 0xFFFFFFFF); /* 23 */
			this.GG(ref b, c, d, a, p_pdwIn[4], S24, (0xe7d3fbc8) & 0xFFFFFFFF); /* 24 */
			this.GG(ref a, b, c, d, p_pdwIn[9], S21, (0x21e1cde6) & 0xFFFFFFFF); /* 25 */
			this.GG(ref d, a, b, c, p_pdwIn[14],S22, (0xc33707d6) & 0xFFFFFFFF); /* 26 */
			this.GG(ref c, d, a, b, p_pdwIn[3], S23, (0xf4d50d87) & 0xFFFFFFFF); /* 27 */
			this.GG(ref b, c, d, a, p_pdwIn[8], S24, (0x455a14ed) & 0xFFFFFFFF); /* 28 */
			this.GG(ref a, b, c, d, p_pdwIn[13],S21, (0xa9e3e905) & 0xFFFFFFFF); /* 29 */
			this.GG(ref d, a, b, c, p_pdwIn[2], S22, (0xfcefa3f8) & 0xFFFFFFFF); /* 30 */
			this.GG(ref c, d, a, b, p_pdwIn[7], S23, (0x676f02d9) & 0xFFFFFFFF); /* 31 */
			this.GG(ref b, c, d, a, p_pdwIn[12],S24, (0x8d2a4c8a) & 0xFFFFFFFF); /* 32 */
			
			/* Round 3 */
			this.HH(ref a, b, c, d, p_pdwIn[5], S31, (0xfffa3942) & 0xFFFFFFFF); /* 33 */
			this.HH(ref d, a, b, c, p_pdwIn[8], S32, (0x8771f681) & 0xFFFFFFFF); /* 34 */
			this.HH(ref c, d, a, b, p_pdwIn[11],S33, (0x6d9d6122) & 0xFFFFFFFF); /* 35 */
			this.HH(ref b, c, d, a, p_pdwIn[14],S34, (0xfde5380c) & 0xFFFFFFFF); /* 36 */
			this.HH(ref a, b, c, d, p_pdwIn[1], S31, (0xa4beea44) & 0xFFFFFFFF); /* 37 */
			this.HH(ref d, a, b, c, p_pdwIn[4], S32, (0x4bdecfa9) & 0xFFFFFFFF); /* 38 */
			this.HH(ref c, d, a, b, p_pdwIn[7], S33, (0xf6bb4b60) & 0xFFFFFFFF); /* 39 */
			this.HH(ref b, c, d, a, p_pdwIn[10],S34, (0xbebfbc70) & 0xFFFFFFFF); /* 40 */
			this.HH(ref a, b, c, d, p_pdwIn[13],S31, (0x289b7ec6) & 0xFFFFFFFF); /* 41 */
			this.HH(ref d, a, b, c, p_pdwIn[0], S32, (0xeaa127fa) & 0xFFFFFFFF); /* 42 */
			this.HH(ref c, d, a, b, p_pdwIn[3], S33, (0xd4ef3085) & 0xFFFFFFFF); /* 43 */
			this.HH(ref b, c, d, a, p_pdwIn[6], S34, (0x4881d05) & 0xFFFFFFFF); /* 44 */
			this.HH(ref a, b, c, d, p_pdwIn[9], S31, (0xd9d4d039) & 0xFFFFFFFF); /* 45 */
			this.HH(ref d, a, b, c, p_pdwIn[12],S32, (0xe6db99e5) & 0xFFFFFFFF); /* 46 */
			this.HH(ref c, d, a, b, p_pdwIn[15],S33, (0x1fa27cf8) & 0xFFFFFFFF);/* 47 */
			this.HH(ref b, c, d, a, p_pdwIn[2], S34, (0xc4ac5665) & 0xFFFFFFFF);/* 48 */
			
			/* Round 4 */
			this.II(ref a, b, c, d, p_pdwIn[0], S41, (0xf4292244) & 0xFFFFFFFF);/* 49 */
			this.II(ref d, a, b, c, p_pdwIn[7], S42, (0x432aff97) & 0xFFFFFFFF);/* 50 */
			this.II(ref c, d, a, b, p_pdwIn[14],S43, (0xab9423a7) & 0xFFFFFFFF);/* 51 */
			this.II(ref b, c, d, a, p_pdwIn[5], S44, (0xfc93a039) & 0xFFFFFFFF);/* 52 */
			this.II(ref a, b, c, d, p_pdwIn[12],S41, (0x655b59c3) & 0xFFFFFFFF);/* 53 */
			this.II(ref d, a, b, c, p_pdwIn[3], S42, (0x8f0ccc92) & 0xFFFFFFFF);/* 54 */
			this.II(ref c, d, a, b, p_pdwIn[10],S43, (0xffeff47d) & 0xFFFFFFFF);/* 55 */
			this.II(ref b, c, d, a, p_pdwIn[1], S44, (0x85845dd1) & 0xFFFFFFFF);/* 56 */
			this.II(ref a, b, c, d, p_pdwIn[8], S41, (0x6fa87e4f) & 0xFFFFFFFF);/* 57 */
			this.II(ref d, a, b, c, p_pdwIn[15],S42, (0xfe2ce6e0) & 0xFFFFFFFF);/* 58 */
			this.II(ref c, d, a, b, p_pdwIn[6], S43, (0xa3014314) & 0xFFFFFFFF);/* 59 */
			this.II(ref b, c, d, a, p_pdwIn[13],S44, (0x4e0811a1) & 0xFFFFFFFF);/* 60 */
			this.II(ref a, b, c, d, p_pdwIn[4], S41, (0xf7537e82) & 0xFFFFFFFF);/* 61 */
			this.II(ref d, a, b, c, p_pdwIn[11],S42, (0xbd3af235) & 0xFFFFFFFF);/* 62 */
			this.II(ref c, d, a, b, p_pdwIn[2], S43, (0x2ad7d2bb) & 0xFFFFFFFF);/* 63 */
			this.II(ref b, c, d, a, p_pdwIn[9], S44, (0xeb86d391) & 0xFFFFFFFF);/* 64 */
			
			// Adds the block's result to the previous chaining values, wrapping modulo 2^32, and
			// writes into the caller's array in place.
			p_pdwBuf[0] += a;
			p_pdwBuf[1] += b;
			p_pdwBuf[2] += c;
			p_pdwBuf[3] += d;
		}
	}
}
