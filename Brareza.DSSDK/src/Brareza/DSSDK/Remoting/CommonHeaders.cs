/*
 * Names the transaction id, transaction type, public key, shared key and shared IV header keys as
 * constants, so remoting code spells them alike.
 */
namespace Brareza.DSSDK.Remoting
{
	internal class CommonHeaders
	{
		public const string ID = "sc_TransactionID";
		public const string Transaction = "sc_TransactionType";
		public const string PublicKey = "sc_PublicKey";
		public const string SharedKey = "sc_SharedKey";
		public const string SharedIV = "sc_SharedIV";

		public CommonHeaders()
		{
		}
	}
}
