using System;
using System.IO;
using System.Security.Cryptography;

namespace Brareza.DSSDK.Remoting
{
	/// <summary>
	/// Symmetric encryption of the remoting message streams.
	/// </summary>
	internal class CryptoHelper
	{
		/// <summary>
		/// A new provider of the named algorithm (for example "3DES" or "Rijndael"), holding a new
		/// random key and IV.
		/// </summary>
		public static SymmetricAlgorithm GetNewSymmetricProvider(string algorithm)
		{
			SymmetricAlgorithm provider = SymmetricAlgorithm.Create(algorithm);
			if (provider == null)
				throw new SecureRemotingException("Unknown symmetric algorithm: " + algorithm);
			provider.GenerateKey();
			provider.GenerateIV();
			return provider;
		}

		public static Stream GetEncryptedStream(Stream inStream, SymmetricAlgorithm provider)
		{
			return Transform(inStream, provider.CreateEncryptor());
		}

		public static Stream GetDecryptedStream(Stream inStream, SymmetricAlgorithm provider)
		{
			return Transform(inStream, provider.CreateDecryptor());
		}

		/// <summary>
		/// Runs the whole input stream through the transform into a new stream at position 0.
		/// </summary>
		private static Stream Transform(Stream inStream, ICryptoTransform transform)
		{
			MemoryStream outStream = new MemoryStream();
			using (transform)
			{
				CryptoStream cryptoStream = new CryptoStream(outStream, transform, CryptoStreamMode.Write);
				byte[] buffer = new byte[4096];
				int read;
				while ((read = inStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					cryptoStream.Write(buffer, 0, read);
				}
				cryptoStream.FlushFinalBlock();
			}
			outStream.Position = 0;
			return outStream;
		}
	}

	/// <summary>
	/// The shared key of one client's transactions and the time it was last used.
	/// </summary>
	internal class ClientConnectionInfo : IDisposable
	{
		private readonly Guid _transactID;
		private SymmetricAlgorithm _provider;
		private DateTime _lastUsed;

		public ClientConnectionInfo(Guid transactID, SymmetricAlgorithm provider)
		{
			_transactID = transactID;
			_provider = provider;
			_lastUsed = DateTime.UtcNow;
		}

		public SymmetricAlgorithm Provider
		{
			get { return _provider; }
		}

		/// <summary>
		/// UTC time of the last use.
		/// </summary>
		public DateTime LastUsed
		{
			get { return _lastUsed; }
		}

		public void UpdateLastUsed()
		{
			_lastUsed = DateTime.UtcNow;
		}

		void IDisposable.Dispose()
		{
			if (_provider != null)
			{
				_provider.Clear();
				_provider = null;
			}
		}
	}
}
