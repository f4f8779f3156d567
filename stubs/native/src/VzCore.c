/*
 * Stand-in for the maker's layer archive library VzCore.dll, called by Tools/SVSPackageInfo.cs
 * (VzArchiveFindFirstLayer/FindNextLayer/GetAttribute/FindClose). It cannot parse the maker's
 * proprietary layer archive format, so it finds no layer in any file: a readable file gets
 * VZ_ERROR_INVALID_FILE_FORMAT, an unreadable one VZ_ERROR_UNKNOWN, and the caller then reports
 * the file as not a valid package. Signatures follow the DllImports: ANSI strings (UTF-8 char* on
 * Mono), ref IntPtr as void**, ref VZ_ARCHIVE_FIND_INFO as a pointer to a struct holding an
 * inline char[202].
 */
#include <stdio.h>
#include <string.h>

#define VZ_ERROR_SUCCESS 0
#define VZ_ERROR_BASE 32000
#define VZ_ERROR_UNKNOWN (VZ_ERROR_BASE + 1)
#define VZ_ERROR_INVALID_PARAMETER (VZ_ERROR_BASE + 2)
#define VZ_ERROR_NO_MORE_ITEMS (VZ_ERROR_BASE + 6)
#define VZ_ERROR_INVALID_FILE_FORMAT (VZ_ERROR_BASE + 7)

typedef struct {
	char layerId[(2 * 100) + 2];
} VZ_ARCHIVE_FIND_INFO;

static int check_archive(const char *archiveFile)
{
	FILE *f;

	if (archiveFile == NULL)
		return VZ_ERROR_INVALID_PARAMETER;
	f = fopen(archiveFile, "rb");
	if (f == NULL)
		return VZ_ERROR_UNKNOWN;
	fclose(f);
	/* Readable, but not a layer archive this stand-in can read. */
	return VZ_ERROR_INVALID_FILE_FORMAT;
}

int VzArchiveFindFirstLayer(const char *archiveFile, void **vzArchiveFindHandle,
			    VZ_ARCHIVE_FIND_INFO *vzArchiveFindInfo)
{
	if (vzArchiveFindHandle == NULL || vzArchiveFindInfo == NULL)
		return VZ_ERROR_INVALID_PARAMETER;
	*vzArchiveFindHandle = NULL;
	vzArchiveFindInfo->layerId[0] = 0;
	return check_archive(archiveFile);
}

int VzArchiveFindNextLayer(void *vzArchiveFindHandle, VZ_ARCHIVE_FIND_INFO *vzArchiveFindInfo)
{
	/* No find is ever started, so no handle is ever valid. */
	if (vzArchiveFindHandle == NULL || vzArchiveFindInfo == NULL)
		return VZ_ERROR_INVALID_PARAMETER;
	return VZ_ERROR_NO_MORE_ITEMS;
}

int VzArchiveGetAttribute(const char *archiveFile, const char *layerFileId, int attributeId,
			  void *attributeBuffer, int bufferSize)
{
	if (attributeBuffer == NULL || bufferSize <= 0 || layerFileId == NULL)
		return VZ_ERROR_INVALID_PARAMETER;
	((char *)attributeBuffer)[0] = 0;
	return check_archive(archiveFile);
}

int VzArchiveFindClose(void *vzArchiveFindHandle)
{
	if (vzArchiveFindHandle == NULL)
		return VZ_ERROR_INVALID_PARAMETER;
	return VZ_ERROR_SUCCESS;
}
