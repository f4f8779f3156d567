/*
 * Collects CryptoLib status codes as integer constants: 0 means success, and each of 1 through 18
 * names one error. The struct holds no instance state, so callers compare a returned int against
 * these constants.
 */
namespace CryptoLib
{
	/// <summary>
	/// Internal, so only code in this assembly can use these codes.
	/// </summary>
	internal struct CryptoLibResult
	{
		public const int CRYPTO_SUCCESS           = 0;
		public const int CRYPTO_ERR_NO_MEMORY     = 1;
			
		public const int CRYPTO_ERR_OVERFLOW      = 2;
		public const int CRYPTO_ERR_BOUNDARY      = 3;
		public const int CRYPTO_ERR_UNINIT        = 4;
		public const int CRYPTO_ERR_NO_DLL        = 5;
		public const int CRYPTO_ERR_NO_API        = 6;
		public const int CRYPTO_ERR_INVALID_OS    = 7;
		public const int CRYPTO_ERR_API_FAILURE   = 8;
		public const int CRYPTO_ERR_CREATE_FAILURE= 9;
		public const int CRYPTO_ERR_READ_FAILURE  = 10;
		public const int CRYPTO_ERR_WRITE_FAILURE = 11;
		public const int CRYPTO_ERR_FILE_NOT_FOUND= 12;
		public const int CRYPTO_ERR_FILE_EXISTS   = 13;
		public const int CRYPTO_ERR_INVALID_OBJ   = 14;
		public const int CRYPTO_ERR_INVALID_PARAM = 15;
		public const int CRYPTO_ERR_ODD_LENGTH    = 16;
		public const int CRYPTO_ERR_OUTSTATE      = 17;
		public const int CRYPTO_ERR_MSG_INVALID   = 18;
	}
}
