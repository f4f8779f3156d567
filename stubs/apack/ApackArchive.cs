// Stand-in for the native archive library behind ApackManagedLib.ApackManaged (CApackArchive,
// CFilePackager, ARCHIVE_HEADER and the Module1 entry points ArchiveCreate, ArchiveOpen,
// ArchiveClose, PackagerAddFile, PackagerExtractFile). The archive is a zip file written and read
// by System.IO.Compression. Result codes: 0 on success, otherwise a Win32 error number (2 file or
// entry not found, 3 path not found, 5 access denied, 13 invalid data, 87 invalid parameter, 1
// archive not open or other failure).
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

/// <summary>The open archive. A zeroed struct is a closed archive.</summary>
public struct CApackArchive
{
    internal IntPtr m_hZip;   // GCHandle of the open ZipArchive

    internal ZipArchive Zip
    {
        get { return m_hZip == IntPtr.Zero ? null : (ZipArchive)GCHandle.FromIntPtr(m_hZip).Target; }
    }
}

/// <summary>Adds files to and extracts files from the archive it was made for.</summary>
public unsafe struct CFilePackager
{
    internal CApackArchive* m_pArchive;

    public CFilePackager(CApackArchive* pArchive)
    {
        m_pArchive = pArchive;
    }
}

/// <summary>Header handed to archive creation; the zip format needs nothing from it.</summary>
public struct ARCHIVE_HEADER
{
}

internal static unsafe partial class Module1
{
    const int ERROR_SUCCESS = 0, ERROR_FAILURE = 1, ERROR_FILE_NOT_FOUND = 2, ERROR_PATH_NOT_FOUND = 3,
        ERROR_ACCESS_DENIED = 5, ERROR_INVALID_DATA = 13, ERROR_INVALID_PARAMETER = 87;

    static int ErrorCode(Exception e)
    {
        if (e is FileNotFoundException) return ERROR_FILE_NOT_FOUND;
        if (e is DirectoryNotFoundException) return ERROR_PATH_NOT_FOUND;
        if (e is UnauthorizedAccessException) return ERROR_ACCESS_DENIED;
        if (e is InvalidDataException) return ERROR_INVALID_DATA;
        if (e is ArgumentException || e is NotSupportedException) return ERROR_INVALID_PARAMETER;
        return ERROR_FAILURE;
    }

    static int OpenZip(CApackArchive* pArchive, string path, FileMode fileMode, ZipArchiveMode zipMode)
    {
        try
        {
            ArchiveClose(pArchive);
            FileStream stream = new FileStream(path, fileMode,
                zipMode == ZipArchiveMode.Read ? FileAccess.Read : FileAccess.ReadWrite);
            try
            {
                pArchive->m_hZip = GCHandle.ToIntPtr(GCHandle.Alloc(new ZipArchive(stream, zipMode)));
            }
            catch
            {
                stream.Dispose();
                throw;
            }
            return ERROR_SUCCESS;
        }
        catch (Exception e)
        {
            return ErrorCode(e);
        }
    }

    /// <summary>Creates (or replaces) the archive file and leaves it open for adding files.</summary>
    internal static int ArchiveCreate(CApackArchive* pArchive, sbyte* pszArchFile, ARCHIVE_HEADER* pHeader)
    {
        return OpenZip(pArchive, new string(pszArchFile), FileMode.Create, ZipArchiveMode.Create);
    }

    /// <summary>Opens an existing archive file: read-only for flag 1, for update otherwise.</summary>
    internal static int ArchiveOpen(CApackArchive* pArchive, sbyte* pszArchFile, int iFlag)
    {
        return OpenZip(pArchive, new string(pszArchFile), FileMode.Open,
            iFlag == 1 ? ZipArchiveMode.Read : ZipArchiveMode.Update);
    }

    /// <summary>Closes the archive, writing out what was added.</summary>
    internal static int ArchiveClose(CApackArchive* pArchive)
    {
        if (pArchive->m_hZip == IntPtr.Zero)
            return ERROR_FAILURE;
        GCHandle handle = GCHandle.FromIntPtr(pArchive->m_hZip);
        pArchive->m_hZip = IntPtr.Zero;
        try
        {
            ((ZipArchive)handle.Target).Dispose();
            return ERROR_SUCCESS;
        }
        catch (Exception e)
        {
            return ErrorCode(e);
        }
        finally
        {
            handle.Free();
        }
    }

    /// <summary>
    /// Adds a file. Its entry name is its path relative to the root path, or its file name when
    /// it does not lie under the root path.
    /// </summary>
    internal static int PackagerAddFile(CFilePackager* pPackager, sbyte* pszFile, sbyte* pszRootpath)
    {
        ZipArchive zip = pPackager->m_pArchive == null ? null : pPackager->m_pArchive->Zip;
        if (zip == null)
            return ERROR_FAILURE;
        try
        {
            string file = Path.GetFullPath(new string(pszFile));
            string root = new string(pszRootpath);
            string name = Path.GetFileName(file);
            if (root.Length > 0)
            {
                root = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                    + Path.DirectorySeparatorChar;
                if (file.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    name = file.Substring(root.Length);
            }
            zip.CreateEntryFromFile(file, name.Replace('\\', '/'));
            return ERROR_SUCCESS;
        }
        catch (Exception e)
        {
            return ErrorCode(e);
        }
    }

    /// <summary>Extracts the named entry into the directory given, replacing any file there.</summary>
    internal static int PackagerExtractFile(CFilePackager* pPackager, sbyte* pszFile, sbyte* pszTempPath)
    {
        ZipArchive zip = pPackager->m_pArchive == null ? null : pPackager->m_pArchive->Zip;
        if (zip == null)
            return ERROR_FAILURE;
        try
        {
            string name = new string(pszFile).Replace('\\', '/');
            ZipArchiveEntry entry = zip.GetEntry(name);
            if (entry == null)
                return ERROR_FILE_NOT_FOUND;
            string target = Path.Combine(new string(pszTempPath), name);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
            entry.ExtractToFile(target, true);
            return ERROR_SUCCESS;
        }
        catch (Exception e)
        {
            return ErrorCode(e);
        }
    }
}
