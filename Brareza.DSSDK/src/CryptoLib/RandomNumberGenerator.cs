using System;
using System.Runtime.InteropServices;

namespace CryptoLib {
	/// <summary>
	/// Base class for random number generators.
	/// </summary>
	abstract internal class RandomNumberGenerator {
		/// <summary>
		/// Get a byte with random data.
		/// </summary>
		abstract public byte GetByte();

		#region Support Methods

		/// <summary>
		/// Parity bit for an input number.
		/// </summary>
		/// <param name="value">Input number.</param>
		public int ParityBit(int value) {
			for (int nResult = Marshal.SizeOf(value) * 8 / 2; nResult > 0; nResult /= 2) {
				value ^= value >> nResult;
			}
			return value & 1;
		}

		/// <summary>
		/// Counts byte precision of unsigned value.
		/// </summary>
		/// <param name="value">Value to check its precision.</param>
		/// <returns>Number of highest byte used.</returns>
		public int CountBytePrecision(uint value) {
			// Returns the count of bytes up to the highest non-zero one, e.g. 0x1234 gives 2 and 0
			// gives 0.
			int result = Marshal.SizeOf(value);
			for (; result > 0; --result) {
				if (value >> (result - 1) * 8 != 0) {
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Counts bit precision of unsigned value.
		/// </summary>
		/// <param name="value">Value to check its precision.</param>
		/// <returns>Number of bits in the value, not counting leading 0s.</returns>
		public int CountBitPrecision(uint value) {
			if (value == 0) {
				return 0;
			}
			// Binary search for the highest set bit, e.g. 5 gives 3.
			int nHigh = Marshal.SizeOf(value) * 8, nLow = 0;
			while (nHigh - nLow > 1) {
				int nWise = (nLow + nHigh) / 2;
				if (value >> nWise != 0) {
					nLow = nWise;
				}
				else {
					nHigh = nWise;
				}
			}
			return nHigh;
		}

		/// <summary>
		/// Crops a value to only use the lowest size bits.
		/// </summary>
		/// <param name="value">Value to crop.</param>
		/// <param name="size">Number of bits to leave.</param>
		/// <returns>Cropped value.</returns>
		public uint CropPrecision(uint value, int size) {
			// Shifting by 32 would wrap to a shift of 0, so full width is returned unchanged.
			if (size < Marshal.SizeOf(value) * 8) {
				return (uint) (value & ((1 << size) - 1));
			}
			else {
				return value;
			}
		}

		public virtual int GetBit() {
			return ParityBit(GetByte());
		}

		/// <summary>
		/// Gets a block of random data.
		/// </summary>
		/// <param name="p_bBuffer">Storage for Random Data.</param>
		/// <param name="p_iLength">Required amount of Data.</param>
		public virtual void GetBlock(ref byte[] p_bBuffer, uint p_iLength) {
			// The buffer must hold at least p_iLength bytes.
			for (int index = 0; index < p_iLength; ++index) {
				p_bBuffer[index] = GetByte();
			}
		}

		/// <summary>
		/// Gets a random unsigned value between two values.
		/// </summary>
		/// <param name="p_iMin">Minimum allowed value (inclusive).</param>
		/// <param name="p_iMax">Maximum allowed value (inclusive).</param>
		/// <returns>Random unsigned value between p_iMin and p_iMax.</returns>
		public virtual uint GetLong(uint p_iMin, uint p_iMax) {
			// Values above the range are drawn again rather than folded in, so every value in
			// range is equally likely; p_iMin must not exceed p_iMax or the difference wraps.
			uint iRange = p_iMax - p_iMin;
			int iBytePrecision = CountBytePrecision(iRange);
			int iBitPrecision = CountBitPrecision(iRange);

			uint iValue;
			do {
				// Acquire a uint
				iValue = 0;

				for (int index = 0; index < iBytePrecision; ++index) {
					iValue = (iValue << 8 | GetByte());
				}
				iValue = CropPrecision(iValue, iBitPrecision);
			}
			while (iValue > iRange);

			return iValue + p_iMin;
		}

		#endregion
	}
}
