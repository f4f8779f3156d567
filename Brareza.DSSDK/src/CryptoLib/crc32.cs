namespace CryptoLib
{
	/// <summary>
	/// CRC-32 (IEEE 802.3: reflected polynomial 0xEDB88320, initial value and final xor
	/// 0xFFFFFFFF), used to validate the messages of the rc ciphers.
	/// </summary>
	internal class crc32
	{
		private static readonly uint[] table = MakeTable();

		private static uint[] MakeTable()
		{
			uint[] t = new uint[256];
			for (uint n = 0; n < 256; n++)
			{
				uint c = n;
				for (int k = 0; k < 8; k++)
				{
					c = ((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1);
				}
				t[n] = c;
			}
			return t;
		}

		public static uint crc32Buf(byte[] buffer)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in buffer)
			{
				crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
			}
			return crc ^ 0xFFFFFFFF;
		}
	}
}
