/*
 * Stand-in for the maker's disk image library atrsimg.dll, called by Tools/PartitionInfo.cs
 * (ATRSIMG_*). It cannot parse the maker's proprietary image format, so it opens no image:
 * ATRSIMG_OpenImage returns -1 (PartitionInfo.ErrorCode.HandleUnavailable) for a file it cannot
 * open and -2 (ErrorCode.InvalidImage) for one it can open but not read as an image. Every other
 * entry point is given a handle that was never issued and answers accordingly (-1, 0 or none).
 * Signatures follow the DllImports: ANSI strings (UTF-8 char* on Mono), int handles, uint volumes,
 * UInt64 sizes, bool returned as one byte (MarshalAs I1). A returned string is freed by the
 * marshaller, so GetDescription returns NULL rather than a static string.
 */
#include <stdio.h>
#include <stdint.h>

#define ATRSIMG_HANDLE_UNAVAILABLE (-1)
#define ATRSIMG_INVALID_IMAGE (-2)

int ATRSIMG_OpenImage(const char *path, unsigned int mode, const char *password)
{
	FILE *f;

	if (path == NULL || path[0] == 0)
		return ATRSIMG_HANDLE_UNAVAILABLE;
	f = fopen(path, (mode & 0x2) ? "r+b" : "rb");
	if (f == NULL)
		return ATRSIMG_HANDLE_UNAVAILABLE;
	fclose(f);
	/* Readable, but not an image this stand-in can read. */
	return ATRSIMG_INVALID_IMAGE;
}

void ATRSIMG_CloseImage(int handle)
{
}

int ATRSIMG_SetPassword(int handle, const char *password)
{
	return ATRSIMG_HANDLE_UNAVAILABLE;
}

char *ATRSIMG_GetDescription(int handle)
{
	return NULL;
}

int ATRSIMG_SetDescription(int handle, const char *description)
{
	return ATRSIMG_HANDLE_UNAVAILABLE;
}

unsigned int ATRSIMG_VolumeCount(int handle)
{
	return 0;
}

uint64_t ATRSIMG_VolumeOrigSize(int handle, unsigned int volume)
{
	return 0;
}

uint64_t ATRSIMG_VolumeMinSize(int handle, unsigned int volume)
{
	return 0;
}

uint64_t ATRSIMG_VolumeMaxSize(int handle, unsigned int volume)
{
	return 0;
}

float ATRSIMG_VolumeOrigPct(int handle, unsigned int volume)
{
	return 0.0f;
}

unsigned int ATRSIMG_VolumeType(int handle, unsigned int volume)
{
	/* PartitionInfo.VolumeType.None */
	return (unsigned int)-1;
}

unsigned char ATRSIMG_VolumeCanResize(int handle, unsigned int volume)
{
	return 0;
}

unsigned int ATRSIMG_VolumeSlot(int handle, unsigned int volume)
{
	return (unsigned int)-1;
}

uint64_t ATRSIMG_DiskOrigSize(int handle, unsigned int volume)
{
	return 0;
}

uint64_t ATRSIMG_TotalMinSize(int handle)
{
	return 0;
}
