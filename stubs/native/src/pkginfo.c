/*
 * Stand-in for the maker's native package reader, pkginfo.dll (new package format) and RIPInfo.dll
 * (old package format), which Tools/PackageInfo.cs calls with the same entry points. It cannot parse
 * the maker's proprietary package formats, so it opens no package: PkgOpen answers false for every
 * file (the caller then falls back to the old format, the layer archive check and the file
 * extension), and the getters report "nothing open". Built twice, as libpkginfo.so and
 * libRIPInfo.so, for the two DllImport names.
 * Signatures follow the DllImports: default charset (ANSI, a UTF-8 char* on Mono), bool returned
 * as one byte (MarshalAs I1), sbyte* buffers filled as C strings.
 */
#include <stdio.h>
#include <string.h>

unsigned char PkgOpen(const char *path)
{
	FILE *f;

	if (path == NULL)
		return 0;
	f = fopen(path, "rb");
	if (f == NULL)
		return 0;
	/* The file is readable, but its format is not one this stand-in can read. */
	fclose(f);
	return 0;
}

float PkgGetVersion(void)
{
	return 0.0f;
}

int PkgGetCreationDate(void)
{
	return 0;
}

static int copy_empty(signed char *buffer, int bufferSize)
{
	if (buffer != NULL && bufferSize > 0)
		buffer[0] = 0;
	return 0;
}

int PkgGetTitle(signed char *title, int bufferSize)
{
	return copy_empty(title, bufferSize);
}

int PkgGetDescription(signed char *desc, int bufferSize)
{
	return copy_empty(desc, bufferSize);
}

int PkgGetOSTypeInt(void)
{
	return 0;
}

int PkgGetFileType(void)
{
	/* PackageInfo.FileType.Unknown */
	return -1;
}

void PkgClose(void)
{
	/* Nothing is ever open. */
}
