/*
 * Wraps two native handles, an archive pointer and a packager pointer, behind methods that take
 * .NET strings, copy each into unmanaged ANSI memory through GetUnManagedString, and pass the
 * pointers to Module1 functions. Each wrapper returns Module1's integer code unchanged. Create,
 * open and close go through m_pCApack, while adding and extracting files go through m_pCFileP.
 * Nothing in this class assigns either handle or pArchiveHeader, so they hold whatever the caller
 * stores before the first call. The Import6 to Import15 methods extract fixed lists of named
 * entries for versions 6 through 15, the same range IsVersionSupported accepts.
 */
using System;
using System.Runtime.InteropServices;

namespace ApackManagedLib
{
    /// <summary>
    /// Implements IDisposable but declares no finalizer, so cleanup runs only when Dispose is
    /// called, directly or through a using block.
    /// </summary>
    public unsafe class ApackManaged : IDisposable
    {
        /// <summary>
        /// Archive handle shared by CreateArchive, OpenArchiveFile and Close. It is public and raw,
        /// so whoever assigns it also owns its lifetime, and Close does not reset it.
        /// </summary>
        public CApackArchive* m_pCApack;
        /// <summary>
        /// Packager handle used only by AddFile and ExtractFileFromArchive, and therefore by every
        /// ImportN method. It is passed to Module1 separately from the archive handle, so any link
        /// between the two is set up wherever both are assigned.
        /// </summary>
        public CFilePackager* m_pCFileP;

        public String bin_file;

        /// <summary>
        /// Passed only to ArchiveCreate. OpenArchiveFile does not send a header, so this field
        /// matters only when a new archive is created.
        /// </summary>
        public ARCHIVE_HEADER* pArchiveHeader;

        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Converts the path to ANSI and passes it, together with the archive handle and the header
        /// pointer, to Module1.ArchiveCreate. The result code is returned unchanged and is not
        /// checked here.
        /// </summary>
        public int CreateArchive(String szArchiveFile)
        {
            sbyte* pszArchFile = null;
            // If the conversion throws, GetUnManagedString catches it and returns null, and that
            // null pointer is still passed on as the file name.
            pszArchFile = GetUnManagedString(szArchiveFile);

            int retVal = Module1.ArchiveCreate(m_pCApack, pszArchFile, pArchiveHeader);
            return retVal;
        }

        /// <summary>
        /// Both strings are converted first, and the pair goes to PackagerAddFile through the
        /// packager handle, not the archive handle. A null Filename or Rootpath reaches Module1 as
        /// a null pointer.
        /// </summary>
        public int AddFile(String Filename, String Rootpath)
        {
            sbyte* pszFile;
            sbyte* pszRootpath = null;

            pszFile = GetUnManagedString(Filename);
            pszRootpath = null;
            pszRootpath = GetUnManagedString(Rootpath);

            // The code from PackagerAddFile is returned unchanged, so any meaning given to zero or
            // non-zero belongs to Module1.
            int retVal = Module1.PackagerAddFile(m_pCFileP, pszFile, pszRootpath);
            return retVal;
        }

        /// <summary>
        /// Uses only the archive handle. The packager handle is not touched, and neither field is
        /// cleared, so both still hold the same values after this call.
        /// </summary>
        public int Close()
        {
            int retVal = Module1.ArchiveClose(m_pCApack);
            return retVal;
        }

        /// <summary>
        /// Opens an existing archive by name without using pArchiveHeader. As in the other
        /// wrappers, the name is copied into unmanaged memory before the call.
        /// </summary>
        public int OpenArchiveFile(String strName)
        {
            int retVal;

            sbyte* m_szArchFile = GetUnManagedString(strName);

            // The third argument is fixed at 1 for every open made through this class.
            retVal = Module1.ArchiveOpen(m_pCApack, m_szArchFile, 1);

            return retVal;
        }

        /// <summary>
        /// file is the entry name inside the archive and tempPath is the destination handed to the
        /// packager. Every ImportN method calls this once per listed entry, passing its own
        /// directory argument as tempPath.
        /// </summary>
        public int ExtractFileFromArchive(String file, String tempPath)
        {
            int retVal;
            sbyte* temppath;

            sbyte* fileName = GetUnManagedString(file);
            temppath = GetUnManagedString(tempPath);

            // The packager's code is returned to the caller. The ImportN methods discard it.
            retVal = Module1.PackagerExtractFile(m_pCFileP, fileName, temppath);
            return retVal;
        }

        /// <summary>
        /// Copies a managed string into unmanaged memory with Marshal.StringToHGlobalAnsi, which
        /// adds a terminating null byte and encodes with the system ANSI code page. Memory from
        /// that call is released with Marshal.FreeHGlobal, and whoever holds the returned pointer
        /// owns it. A null string gives a null pointer, because StringToHGlobalAnsi returns
        /// IntPtr.Zero for null.
        /// </summary>
        public sbyte* GetUnManagedString(string s)
        {
            // Starts as null so that either caught exception leaves null as the return value.
            sbyte* ptr = null;

            try
            {
                // IntPtr converts explicitly only to void*, so the value is cast to void* first
                // and then to sbyte*. Characters with no ANSI equivalent are replaced during the
                // copy.
                ptr = (sbyte*)(void*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
            }
            catch (ArgumentException)
            {
                // The string is too long.
            }
            catch (OutOfMemoryException)
            {
                // There is insufficient memory to satisfy the request.
            }

            // Callers get null both for a null input and for a caught failure, and cannot tell
            // these cases apart.
            return ptr;
        }

        /// <summary>
        /// Extracts a fixed list of entries into tempDir, one call per name, in the listed order.
        /// No result code is checked, so a failing entry does not stop the ones after it. The
        /// method returns true in every case, and ~evtfold.dat appears twice in this list.
        /// </summary>
        public Boolean Import6(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evttimes.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Compared with Import6, this list drops ~evttimes.dat and adds ~tskreth.dat, the six
        /// ~unat* entries and ~nciface.dat, giving 26 calls. The return value is again always true.
        /// </summary>
        public Boolean Import7(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Import7's list plus ~cfgitem.dat and ~ncfgitm.dat, for 28 calls in total.
        /// </summary>
        public Boolean Import8(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            this.ExtractFileFromArchive("~cfgitem.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgitm.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Extracts exactly the same 28 entries, in the same order, as Import8.
        /// </summary>
        public Boolean Import9(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            this.ExtractFileFromArchive("~cfgitem.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgitm.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Import9's list plus ~dnssuffix.dat, ~starouteset.dat, ~starouteitm.dat, ~bootoptions.dat
        /// and ~sysprepanswers.dat, for 33 calls. Every entry from the earlier lists keeps its
        /// position.
        /// </summary>
        public Boolean Import10(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            this.ExtractFileFromArchive("~cfgitem.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgitm.dat", tempDir);
            this.ExtractFileFromArchive("~dnssuffix.dat", tempDir);
            this.ExtractFileFromArchive("~starouteset.dat", tempDir);
            this.ExtractFileFromArchive("~starouteitm.dat", tempDir);
            this.ExtractFileFromArchive("~bootoptions.dat", tempDir);
            this.ExtractFileFromArchive("~sysprepanswers.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Adds ~svsmangelayers.dat after the Import10 list, for 34 calls.
        /// </summary>
        public Boolean Import11(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            this.ExtractFileFromArchive("~cfgitem.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgitm.dat", tempDir);
            this.ExtractFileFromArchive("~dnssuffix.dat", tempDir);
            this.ExtractFileFromArchive("~starouteset.dat", tempDir);
            this.ExtractFileFromArchive("~starouteitm.dat", tempDir);
            this.ExtractFileFromArchive("~bootoptions.dat", tempDir);
            this.ExtractFileFromArchive("~sysprepanswers.dat", tempDir);
            this.ExtractFileFromArchive("~svsmangelayers.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Same 34 entries, in the same order, as Import11.
        /// </summary>
        public Boolean Import12(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            this.ExtractFileFromArchive("~cfgitem.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgitm.dat", tempDir);
            this.ExtractFileFromArchive("~dnssuffix.dat", tempDir);
            this.ExtractFileFromArchive("~starouteset.dat", tempDir);
            this.ExtractFileFromArchive("~starouteitm.dat", tempDir);
            this.ExtractFileFromArchive("~bootoptions.dat", tempDir);
            this.ExtractFileFromArchive("~sysprepanswers.dat", tempDir);
            this.ExtractFileFromArchive("~svsmangelayers.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Adds ~waittsk.dat after the Import12 list, for 35 calls.
        /// </summary>
        public Boolean Import13(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            this.ExtractFileFromArchive("~cfgitem.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgitm.dat", tempDir);
            this.ExtractFileFromArchive("~dnssuffix.dat", tempDir);
            this.ExtractFileFromArchive("~starouteset.dat", tempDir);
            this.ExtractFileFromArchive("~starouteitm.dat", tempDir);
            this.ExtractFileFromArchive("~bootoptions.dat", tempDir);
            this.ExtractFileFromArchive("~sysprepanswers.dat", tempDir);
            this.ExtractFileFromArchive("~svsmangelayers.dat", tempDir);
            this.ExtractFileFromArchive("~waittsk.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Same 35 entries, in the same order, as Import13.
        /// </summary>
        public Boolean Import14(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            this.ExtractFileFromArchive("~cfgitem.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgitm.dat", tempDir);
            this.ExtractFileFromArchive("~dnssuffix.dat", tempDir);
            this.ExtractFileFromArchive("~starouteset.dat", tempDir);
            this.ExtractFileFromArchive("~starouteitm.dat", tempDir);
            this.ExtractFileFromArchive("~bootoptions.dat", tempDir);
            this.ExtractFileFromArchive("~sysprepanswers.dat", tempDir);
            this.ExtractFileFromArchive("~svsmangelayers.dat", tempDir);
            this.ExtractFileFromArchive("~waittsk.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Adds ~datsk.dat after the Import14 list, for 36 calls. This is the highest version that
        /// IsVersionSupported accepts.
        /// </summary>
        public Boolean Import15(String tempDir)
        {
            this.ExtractFileFromArchive("~evt.dat", tempDir);
            this.ExtractFileFromArchive("~evtcond.dat", tempDir);
            this.ExtractFileFromArchive("~conditem.dat", tempDir);
            this.ExtractFileFromArchive("~task.dat", tempDir);
            this.ExtractFileFromArchive("~cfgtask.dat", tempDir);
            this.ExtractFileFromArchive("~copyfile.dat", tempDir);
            this.ExtractFileFromArchive("~rbtask.dat", tempDir);
            this.ExtractFileFromArchive("~regtask.dat", tempDir);
            this.ExtractFileFromArchive("~scrtask.dat", tempDir);
            this.ExtractFileFromArchive("~insttask.dat", tempDir);
            this.ExtractFileFromArchive("~imgtask.dat", tempDir);
            this.ExtractFileFromArchive("~parttask.dat", tempDir);
            this.ExtractFileFromArchive("~cfgchoic.dat", tempDir);
            this.ExtractFileFromArchive("~cfgset.dat", tempDir);
            this.ExtractFileFromArchive("~evtfold.dat", tempDir);
            this.ExtractFileFromArchive("~captpct.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgset.dat", tempDir);
            this.ExtractFileFromArchive("~tskreth.dat", tempDir);
            this.ExtractFileFromArchive("~unattend.dat", tempDir);
            this.ExtractFileFromArchive("~unatsetup.dat", tempDir);
            this.ExtractFileFromArchive("~unatsection.dat", tempDir);
            this.ExtractFileFromArchive("~unatvars.dat", tempDir);
            this.ExtractFileFromArchive("~unatval.dat", tempDir);
            this.ExtractFileFromArchive("~unatxtd.dat", tempDir);
            this.ExtractFileFromArchive("~nciface.dat", tempDir);
            this.ExtractFileFromArchive("~initdeploy.dat", tempDir);
            this.ExtractFileFromArchive("~cfgitem.dat", tempDir);
            this.ExtractFileFromArchive("~ncfgitm.dat", tempDir);
            this.ExtractFileFromArchive("~dnssuffix.dat", tempDir);
            this.ExtractFileFromArchive("~starouteset.dat", tempDir);
            this.ExtractFileFromArchive("~starouteitm.dat", tempDir);
            this.ExtractFileFromArchive("~bootoptions.dat", tempDir);
            this.ExtractFileFromArchive("~sysprepanswers.dat", tempDir);
            this.ExtractFileFromArchive("~svsmangelayers.dat", tempDir);
            this.ExtractFileFromArchive("~waittsk.dat", tempDir);
            this.ExtractFileFromArchive("~datsk.dat", tempDir);
            return true;
        }

        /// <summary>
        /// Accepts exactly the versions that have an ImportN method. For example, 5 gives false, 6
        /// and 15 give true, and 16 gives false. Choosing which ImportN to call is left to the
        /// caller, since nothing here dispatches on the version.
        /// </summary>
        public Boolean IsVersionSupported(Int32 Version)
        {
            // Both bounds are inclusive, so 6 and 15 are the first and last accepted values.
            // Negative numbers and zero fall below the range and return false.
            return ((Version >= 6) && (Version <= 15)) ? true : false;
        }

        #region IDisposable Members
        /// <summary>
        /// Only the explicit path (disposing true) does any work. With disposing false nothing
        /// runs, so a subclass that adds a finalizer releases nothing through this method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        /// <summary>
        /// Can be called more than once, and each call runs ReleaseResources again. It does not
        /// clear the public handle fields, so they keep their values after disposal.
        /// </summary>
        public void Dispose()
        {
            //
            // Call the protected Dispose(bool) helper and indicate 
            // that we are explicitly disposing
            //
            this.Dispose(true);
            
            //
            // Tell the garbage collector not to call the finalizer
            // when it cleans up since cleanup has already been completed
            // 
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

}
