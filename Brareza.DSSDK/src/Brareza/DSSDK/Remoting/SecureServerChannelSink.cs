using System;
using System.IO;
using System.Collections;
using System.Net;
using System.Timers;
using System.Security.Cryptography;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Remoting
{
	/// <summary>
	/// Server-side sink that negotiates a symmetric key per transaction ID. It decrypts requests
	/// and encrypts responses, and lets plain traffic through only where RequireSecurity allows it.
	/// </summary>
	internal class SecureServerChannelSink : BaseChannelSinkWithProperties, IServerChannelSink
	{
		private readonly string _algorithm = "";
		private readonly bool _oaep;
		private readonly double _connectionAgeLimit;
		private readonly double _sweepFrequency;
		private readonly bool _requireSecurity;
		private IPAddress[] _securityExemptionList;

		/// <summary>
		/// Table of connection info indexed by a string representation of the transaction ID.
		/// </summary>
		private readonly Hashtable _connections;

		private readonly IServerChannelSink _next;

		private System.Timers.Timer _sweepTimer = null;
	/// <summary>
		/// Like all sinks, the constructor should get a reference to the next
		/// sink.  This can be used to create a "chain" of sinks.  A client
		/// message would traverse through the chain (from outermost to innermost)
		/// before being sent as a byte[] or Stream across the wire.
		/// 
		/// When the server receives a message, it will pass that message to the
		/// outermost receiving sink.  That sink will pass the message to its next
		/// sink.  The sink "just inside" will pass the message to its next, etc.
		/// until the message reaches this innermost sink.
		/// 
		/// This is how the architecture actually works, there is the illusion
		/// that the link is extremely restricted in the sense that a message can't
		/// just magically jump over all of the sinks in the chain and get to the
		/// transport sink (the sink that actually connects the process to the
		/// underlying operating system), but that in actually inherently not
		/// true.  It could be done since the Remoting platform has the information
		/// to do it, but it would need to arbitrarily get it to that channel-level,
		/// which isn't really what a message sink is created to do.
		/// </summary>
		/// <param name="nextSink">The next sink in the link chain</param>
		/// <param name="algorithm">The encryption algorithm to use (e.g. AES, RC2, etc)</param>
		/// <param name="oaep">Whether or not Optimal Assymetric Encryption Padding is used.</param>
		/// <param name="connectionAgeLimit">How long a connection stays valid before the sweeper times it out.</param>
		/// <param name="sweeperFrequency">How long to wait between calls to the connection sweeper.</param>
		/// <param name="requireSecurity">Is the server going to require a secure connection be made.</param>
		public SecureServerChannelSink(IServerChannelSink nextSink, 
			string algorithm, 
			bool oaep, 
			double connectionAgeLimit, 
			double sweeperFrequency, 
			bool requireSecurity,
			IPAddress[] securityExemptionList)
		{
			_algorithm = algorithm;
			_oaep = oaep;
			_connectionAgeLimit = connectionAgeLimit;
			_sweepFrequency= sweeperFrequency;
			_requireSecurity = requireSecurity;
			_securityExemptionList = securityExemptionList;

			_next = nextSink;
			// Initial capacity 103 with load factor 0.5 keeps the table sparse, so it uses more
			// memory but has fewer collisions on each lookup.
			_connections = new Hashtable(103, 0.5f);

			StartConnectionSweeper();
		}


		/// <summary>
		/// Creates a symmetric key and IV for the transaction and stores them. It returns both
		/// encrypted with the client's RSA public key from sc_PublicKey.
		/// </summary>
		private ServerProcessing MakeSharedKey(Guid transactID, ITransportHeaders requestHeaders, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			// Make a new symmetric encryption provider
			// This will generate a new, random key and IV
			SymmetricAlgorithm provider = CryptoHelper.GetNewSymmetricProvider(_algorithm);

			// Store this connction for future transactions
			ClientConnectionInfo connectionInfo = new ClientConnectionInfo(transactID, provider);

			lock (_connections.SyncRoot)
			{
				// A repeated public-key request with the same ID replaces the earlier shared key.
				_connections[transactID.ToString()] = connectionInfo;
			}

			// Create a new RSACryptoServiceProvider with a named machine key container
			System.Security.Cryptography.RSACryptoServiceProvider rsaProvider;
            CspParameters csp = new CspParameters(1);
            csp.KeyContainerName = "MyContainer";
            csp.Flags = CspProviderFlags.UseMachineKeyStore; 
            rsaProvider = new System.Security.Cryptography.RSACryptoServiceProvider(csp);

			// Retrive the client's public key
			string publicKey = (string)requestHeaders["sc_PublicKey"];
			if ( publicKey == null || publicKey == string.Empty )
				throw new SecureRemotingException( "No public key found with which to encrypt the shared key.");

			// Load public key into RSACryptoServiceProvider for encrypting
			rsaProvider.FromXmlString( publicKey );
		
			// Get key and IV, and encrypt them using client's public key
			byte[] encryptedSharedKey = rsaProvider.Encrypt(provider.Key, _oaep);
			// Key and IV are encrypted as separate RSA blocks, and each must fit within the size
			// limit of one block.
			byte[] encryptedSharedIV = rsaProvider.Encrypt(provider.IV, _oaep);

			// Build response headers
			responseHeaders = new TransportHeaders();
			responseHeaders["sc_TransactionType"] = ((int)SecureTransaction.SendingSharedKey).ToString();
			responseHeaders["sc_SharedKey"] = Convert.ToBase64String(encryptedSharedKey);
			responseHeaders["sc_SharedIV"] = Convert.ToBase64String(encryptedSharedIV);

			responseMsg = null;
			// The reply carries only headers. An empty stream is returned instead of null, and the
			// message is not passed on.
			responseStream = new MemoryStream();
		
			// Complete ends the handshake here, without calling the next sink.
			return ServerProcessing.Complete;
		}



 
		/// <summary>
		/// ProcessMessage is used to process an IMessage that is going in either
		/// direction (request comes in, and client gets the response).  If the
		/// sink is a sender our receiver, it will get this call.  Our responsibility
		/// here may be to encrypt the messages and/or attack message headers
		/// </summary>
		public ServerProcessing ProcessEncryptedMessage(Guid transactID, IServerChannelSinkStack sinkStack,
			IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, 
			out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			// Get client connection info based on transaction ID
			ClientConnectionInfo info;

			lock (_connections.SyncRoot)
			{
				info = (ClientConnectionInfo)_connections[transactID.ToString()];
			}

			// The entry can be swept between PreviousTransactionWithClient and this lookup,
			// because each takes the lock separately. That case ends here with an exception.
			if ( info == null )
				throw new SecureRemotingException( "No connection information about client." );

			// Mark the connection record as having been used to prevent it from being swept
			info.UpdateLastUsed();

			Stream decryptedStream = CryptoHelper.GetDecryptedStream(requestStream, info.Provider);
			// The source is closed only after GetDecryptedStream returns, so the decrypted stream
			// must not read it later.
			requestStream.Close();

			ServerProcessing srvProc = _next.ProcessMessage(sinkStack, requestMsg, requestHeaders, decryptedStream, out responseMsg, out responseHeaders, out responseStream);

			// Indicate that this is an encrypted message
			responseHeaders["sc_TransactionType"] = ((int)SecureTransaction.SendingEncryptedMessage).ToString();

			Stream encryptedStream = CryptoHelper.GetEncryptedStream(responseStream, info.Provider);
			// Closing the plain response is only valid once GetEncryptedStream has consumed it.
			responseStream.Close();

			responseStream = encryptedStream;

			return srvProc;
		}


		private bool PreviousTransactionWithClient(Guid transactID)
		{
			lock ( _connections.SyncRoot )
			{
				// Guid.Empty never counts as a previous transaction, even if an entry was stored
				// under it.
				return (!transactID.Equals(Guid.Empty) && _connections[transactID.ToString()] != null);
			}
		}


		private ServerProcessing SendEmptyToClient(SecureTransaction transactType, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			responseMsg = null;
			responseStream = new MemoryStream();
			responseHeaders = new TransportHeaders();
			responseHeaders["sc_TransactionType"] = ((int)transactType).ToString();
			
			return ServerProcessing.Complete;
		}


		/// <summary>
		/// Dispatches on sc_TransactionType. Key exchange, encrypted traffic and permitted plain
		/// traffic are handled, and any other type throws.
		/// </summary>
		public ServerProcessing ProcessMessage(
			IServerChannelSinkStack sinkStack, 
			IMessage requestMsg, 
			ITransportHeaders requestHeaders, 
			Stream requestStream, 
			out IMessage responseMsg, 
			out ITransportHeaders responseHeaders, 
			out Stream responseStream)
		{
			// Get details from incoming message headers
			string transactIDText = (string)requestHeaders["sc_TransactionID"];
			// A missing ID header becomes Guid.Empty. A malformed one throws FormatException from
			// the Guid constructor.
			Guid transactID = transactIDText==null? Guid.Empty: new Guid(transactIDText);

			// A missing type header converts to 0. A non-numeric one throws FormatException before
			// any response is built.
			SecureTransaction transactType = (SecureTransaction)Convert.ToInt32((string)requestHeaders["sc_TransactionType"]);
			// This address comes from the transport headers and may be null.
			IPAddress clientAddress = requestHeaders["__IPAddress"] as IPAddress;

			// Preserve channel info for security decisions in subsequent sinks.
			sinkStack.Push(this, null);

			ServerProcessing srvProc;

			// Process incoming message based on transaction type
			switch (transactType)
			{
				case SecureTransaction.SendingPublicKey:
					// Make a new shared key to encrypt stuff with
					srvProc = MakeSharedKey(transactID, requestHeaders, out responseMsg, out responseHeaders, out responseStream);
					break;

				case SecureTransaction.SendingEncryptedMessage:
					// An unknown or expired ID gets an UnknownIdentifier reply rather than an
					// exception, so the client learns that its key is gone.
					if ( PreviousTransactionWithClient(transactID) )
						srvProc = ProcessEncryptedMessage(transactID, sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
					else
						srvProc = SendEmptyToClient(SecureTransaction.UnknownIdentifier, out responseMsg, out responseHeaders, out responseStream);
					break;
				case SecureTransaction.Uninitialized:
					if (!RequireSecurity(clientAddress))
						srvProc = _next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
					else
						throw new SecureRemotingException("Server requires a secure connection for this client");
					break;

				default:
					throw new SecureRemotingException("Invalid request from client: " + transactType + ".");
			}

			// Pop channel info after security decisions in subsequent sinks.
			sinkStack.Pop(this);

			return srvProc;
		}

		private bool RequireSecurity(IPAddress clientAddress)
		{
			// With no client address or no exemption list, the configured default applies.
			if (clientAddress == null || _securityExemptionList == null || _securityExemptionList.Length == 0)
				return _requireSecurity;

			// Test if IP of client is on exemption list
			bool exemptionConfirmed = false;
			foreach (IPAddress address in _securityExemptionList)
			{
				if ( clientAddress.Equals(address) )
				{
					exemptionConfirmed = true;
					break;
				}
			}

			// If confirmed,return the opposite of _requireSecurity
			if ( exemptionConfirmed )
				return !_requireSecurity;

			// Otherwise return the value _requireSecurity
			return _requireSecurity;
		}

		public IServerChannelSink NextChannelSink
		{
			get { return _next; }
		}

		public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
		{
			// Returning null means this sink supplies no response stream of its own.
			return null;
		}

		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
		{
			// There is no asyncronous processing allowed inside this channel sink
			throw new NotSupportedException();
		}


		/// <summary>
		/// This occruring method opens a new thread in which all the connections held
		/// in the connection table can be examined for time out or other validation
		/// purposes.  This is the terminology from .NET docs, but you can simply think
		/// of it as a cleanup thread...
		/// </summary>
		private void StartConnectionSweeper()
		{
			if (_sweepTimer == null)
			{
				// The frequency is given in seconds and the timer takes milliseconds, so 60
				// becomes 60000.
				_sweepTimer = new System.Timers.Timer( _sweepFrequency * 1000);
				_sweepTimer.Elapsed += new ElapsedEventHandler(SweepConnections);
				_sweepTimer.Start();
			}
		}

		/// <summary>
		/// This is the callback for the timer.  This will get called every once and
		/// a while when the sweeper thread wakes up.  We we get here, we're going to
		/// want to check all the connections on our connection table to determine if they
		/// are old or not.  Old connections can be "swept" and removed from the table,
		/// freeing up memory.
		/// </summary>
		private void SweepConnections(object sender, ElapsedEventArgs e)
		{
			ArrayList removeList;
			ClientConnectionInfo cInfo;

			lock (_connections.SyncRoot)
			{
				// The list is presized to the table count, which bounds the number of expired
				// keys.
				removeList = new ArrayList(_connections.Count);

				foreach (DictionaryEntry entry in _connections)
				{
					cInfo = (ClientConnectionInfo)entry.Value;

					// Examine last time used for each stored connection
					DateTime lastUsed = cInfo.LastUsed;
					// An entry expires once LastUsed plus the age limit is earlier than now. With
					// a limit of 300, an entry last used 301 seconds ago is swept. The comparison
					// uses UtcNow, so LastUsed must be kept in UTC.
					if ( lastUsed.AddSeconds(_connectionAgeLimit).CompareTo( DateTime.UtcNow ) < 0 )
					{
						// ... need to collect them to remove them
						// ... need to call the dispose method on the connection info object because it has additional items to dispose of
						removeList.Add(entry.Key);
						((IDisposable)cInfo).Dispose();
					}
				}

				// Keys are removed only after the enumeration ends, because changing a Hashtable
				// while it is being enumerated throws InvalidOperationException.
				foreach ( object key in removeList )
					_connections.Remove( key );

				removeList = null;
			}
		}
	}
}
