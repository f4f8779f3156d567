/*
 * Enumerates secure-transaction states, numbered from 0 in declaration order with Uninitialized
 * first.
 */
namespace Brareza.DSSDK.Remoting
{
	internal enum SecureTransaction
	{
		Uninitialized,
		SendingPublicKey,
		SendingSharedKey,
		SendingEncryptedMessage,
		SendingEncryptedResult,
		UnknownIdentifier
	}
}
