namespace CryptoLib
{
	/// <summary>
	/// Results of the password operations. Success is CryptoLibResult.CRYPTO_SUCCESS, because
	/// those methods also pass on the cipher results; the failures follow the CryptoLibResult
	/// numbers so the two never overlap.
	/// </summary>
	internal enum ErrorTable : int
	{
		ERROR_OPERATION_SUCCESS = CryptoLibResult.CRYPTO_SUCCESS,
		ERROR_BAD_KEY = 100,
		ERROR_BAD_POINTER_PARAM = 101,
		ERROR_PASSWORD_VERIFY = 102
	}
}
