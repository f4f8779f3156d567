using System;

namespace CryptoLib {
	/// <summary>
	/// Implementation of the CombFibo random generator.
	/// </summary>
	internal class scRng: RandomNumberGenerator {
		/// <summary>
		/// Combined RNG first seed.
		/// </summary>
		private uint m_lCombo_x;
		/// <summary>
		/// Combined RNG second seed.
		/// </summary>
		private uint m_lCombo_y;
		/// <summary>
		/// Combined RNG third seed.
		/// </summary>
		private uint m_lCombo_z;
		/// <summary>
		/// Combined RNG temporary value.
		/// </summary>
		private uint m_lCombo_v;
		/// <summary>
		/// Constructor.
		/// </summary>
		public scRng(uint p_lSeed) {
			// Initialize combined RNG from specified seed (MUST BE ODD ONES).
			m_lCombo_x = p_lSeed * 8 + 3;
			// Multiplying keeps odd numbers odd, so odd seeds keep the x and y product from
			// drifting toward zero bits.
			m_lCombo_y = p_lSeed * 2 + 1;
			m_lCombo_z = p_lSeed | 1;
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~scRng() {
		}

		#region Base Class Implementation

		/// <summary>
		/// Gets a random byte.
		/// </summary>
		/// <returns>Random byte.</returns>
		public override byte GetByte() {
			// Generate a uint and fold its four bytes into one.
			uint lRand = GenLong();
			byte bL1 = (byte) (lRand & 0x000000FF);
			byte bL2 = (byte) ((lRand & 0x0000FF00) >> 8);
			byte bL3 = (byte) ((lRand & 0x00FF0000) >> 16);
			byte bL4 = (byte) ((lRand & 0xFF000000) >> 24);
			return (byte) (bL1 ^ bL2 ^ bL3 ^ bL4);
		}

		/// <summary>
		/// Gets a random unsigned value between two values.
		/// </summary>
		/// <param name="p_lMin">Minimum allowed value (inclusive).</param>
		/// <param name="p_lMax">Maximum allowed value (inclusive).</param>
		/// <returns>Random unsigned value between p_lMin and p_lMax.</returns>
		public override uint GetLong(uint p_lMin, uint p_lMax) {
			uint iRange = p_lMax - p_lMin;
			int bPrecision = CountBitPrecision(iRange);

			uint lRand;
			do {
				// Redraws until the value fits, e.g. range 5 uses 3 bits and rejects 6 and 7.
				lRand = CropPrecision(GenLong(), bPrecision);
			}
			while (lRand > iRange);

			return lRand + p_lMin;
		}
		#endregion

		/// <summary>
		/// Calculates a random uint from the current seeds.
		/// </summary>
		/// <returns>32bit Random value.</returns>
		private uint GenLong() {
			// x and y advance as a multiplicative Fibonacci sequence that wraps at 32 bits.
			m_lCombo_v = m_lCombo_x * m_lCombo_y;
			m_lCombo_x = m_lCombo_y;
			m_lCombo_y = m_lCombo_v;
			// Multiply-with-carry step: low half times the multiplier plus the carry held in the
			// high half.
			m_lCombo_z = (m_lCombo_z & 0x0000FFFF) * 30903U + (m_lCombo_z >> 16);
			return m_lCombo_y + m_lCombo_z;
		}
	}
}
