/*
 * Stand-in for the maker's licence verifier AppLic.dll, called by Security/LicenseInfo.cs
 * (LicVerifier_*). There is no licence to verify here, so it always refuses: LicVerifier_IsValid
 * returns 0 (not valid) whatever path, key, product, version or date it was initialised with, and
 * every day count is 0. Signatures follow the DllImports: ANSI string (UTF-8 char* on Mono),
 * byte[] as a pointer, C# ulong as 64-bit, C# bool parameter as a 4-byte BOOL.
 */
#include <stdint.h>

void LicVerifier_Initialize(const char *exeFileName, const unsigned char *publicKey,
			    uint64_t progID, uint64_t versMaj, uint64_t versMin,
			    uint64_t month, uint64_t year)
{
}

int LicVerifier_IsValid(int bExact)
{
	return 0;
}

int LicVerifier_GetMaintenanceRemainingDays(void)
{
	return 0;
}

int LicVerifier_GetMaintenanceTotalDays(void)
{
	return 0;
}

int LicVerifier_GetTotalDays(void)
{
	return 0;
}

int LicVerifier_GetRemainDays(void)
{
	return 0;
}
