/*
 * Opens an archive file through the native VzCore library and walks its layers to find the first
 * one whose type starts with "0" or "2" and that has a name, capturing its GUID, its name and the
 * file's creation time. All work happens in the constructor. FindFirst opens an enumeration
 * handle, GetAttribute reads each attribute into one shared unmanaged buffer, FindNext advances,
 * and FindClose releases the handle. The read-only properties then report what was found, and
 * IsValidPackage tells whether any layer qualified.
 */
using System;
using System.Runtime.InteropServices;
using Brareza.DSSDK.Database;
using System.IO;

namespace Brareza.DSSDK.Tools
{
    class SVSPackageInfo
    {        

        // Attribute ids used for querying attributes
        protected const int VZ_ARCHIVE_ATTRIBUTE_LAYER_NAME = 1;
        protected const int VZ_ARCHIVE_ATTRIBUTE_LAYER_ID = 2;
        protected const int VZ_ARCHIVE_ATTRIBUTE_LAYER_TYPE = 3;

        protected const int VZ_ERROR_SUCCESS = 0;
        protected const int VZ_ERROR_BASE = 32000;
        protected const int VZ_ERROR_UNKNOWN = (VZ_ERROR_BASE + 1);
        protected const int VZ_ERROR_INVALID_PARAMETER = (VZ_ERROR_BASE + 2);
        protected const int VZ_ERROR_INSUFFICIENT_BUFFER = (VZ_ERROR_BASE + 3);
        protected const int VZ_ERROR_NOT_IMPLEMENTED = (VZ_ERROR_BASE + 4);
        protected const int VZ_ERROR_NOT_ENOUGH_MEMORY = (VZ_ERROR_BASE + 5);
        protected const int VZ_ERROR_NO_MORE_ITEMS = (VZ_ERROR_BASE + 6);
        protected const int VZ_ERROR_INVALID_FILE_FORMAT = (VZ_ERROR_BASE + 7);
        
        /// <summary>
        /// Filled by FindFirst and FindNext with the current layer's id text, which goes back
        /// unchanged to VzArchiveGetAttribute; it marshals as an inline character array of (2 *
        /// 100) + 2 = 202 characters.
        /// </summary>
        protected struct VZ_ARCHIVE_FIND_INFO
        {
            // string of hex representation of file id (GUID)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (2 * 100) + 2)]
            public string layerId;
        }
        // Imports
        [DllImport("VzCore.dll", EntryPoint = "VzArchiveFindFirstLayer")]
        protected static extern int VzArchiveFindFirstLayer(string archiveFile,
                                                  ref IntPtr vzArchiveFindHandle,
                                                  ref VZ_ARCHIVE_FIND_INFO vzArchiveFindInfo);

        [DllImport("VzCore.dll", EntryPoint = "VzArchiveFindNextLayer")]
        protected static extern int VzArchiveFindNextLayer(IntPtr vzArchiveFindHandle,
                                                 ref VZ_ARCHIVE_FIND_INFO vzArchiveFindInfo);

        [DllImport("VzCore.dll", EntryPoint = "VzArchiveGetAttribute")]
        protected static extern int VzArchiveGetAttribute(string archiveFile,
                                                string layerFileId, int attributeId,
                                                IntPtr attributeBuffer, int bufferSize);

        [DllImport("VzCore.dll", EntryPoint = "VzArchiveFindClose")]
        protected static extern int VzArchiveFindClose(IntPtr vzArchiveFindHandle);
        
        /// <summary>
        /// Zero is the only success code; any nonzero return, including every VZ_ERROR code, counts
        /// as failure.
        /// </summary>
        protected bool VZ_SUCCESS(int expression)
        {
            return 0 == expression;
        }
        protected bool VZ_FAILED(int expression)
        {
            return !(0 == expression);
        }
        
        /// <summary>
        /// type is not reset between layers, so a failed type read leaves the previous layer's
        /// value in place.
        /// </summary>
        private string type="";
        private System.Guid layerGuid;
        private string layerName = "";
        private int creationDate;
        private bool validPackage = false;

        public System.Guid LayerGUID
        {
            get { return layerGuid; }
        }

        public string Type
        {
            get { return type; }
        }

        /// <summary>
        /// Whitespace around the native string is trimmed when read, not when stored.
        /// </summary>
        public string LayerName
        {
            get { return layerName.Trim(); }
        }

        public int CreationDate
        {
            get { return creationDate; }
        }

        public bool IsValidPackage
        {
            get { return validPackage; }
        }

        public SVSPackageInfo(string path)
        {
            // A missing file leaves every field at its default and IsValidPackage false.
            if (File.Exists(path))
            {
                IntPtr vzArchiveFindHandle;
                VZ_ARCHIVE_FIND_INFO vzArchiveFindInfo = new VZ_ARCHIVE_FIND_INFO();

                lock (this)
                {
                    vzArchiveFindHandle = IntPtr.Zero;
                    try
                    {
                        if (VZ_SUCCESS(VzArchiveFindFirstLayer(path, ref vzArchiveFindHandle, ref vzArchiveFindInfo)))
                        {
                            // One 500-byte buffer is reused for every attribute read across all
                            // layers, so each read overwrites the last.
                            int bufferSize = 500;

                            IntPtr attributeBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(bufferSize);
                            do
                            {
                                if (VZ_SUCCESS(VzArchiveGetAttribute(path, vzArchiveFindInfo.layerId, VZ_ARCHIVE_ATTRIBUTE_LAYER_TYPE, attributeBuffer, bufferSize)))
                                {
                                    // Only the first character of the type string is kept; an
                                    // empty string makes Substring throw, and the catch below
                                    // absorbs it.
                                    type = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(attributeBuffer).Substring(0, 1);
                                }
                                if ((type.Equals("0") || type.Equals("2")))
                                {
                                    if (VZ_SUCCESS(VzArchiveGetAttribute(path,
                                                                          vzArchiveFindInfo.layerId,
                                                                          VZ_ARCHIVE_ATTRIBUTE_LAYER_ID,
                                                                          attributeBuffer, bufferSize)))
                                    {
                                        // A string that is not a GUID throws FormatException,
                                        // which is caught below with validPackage still false.
                                        layerGuid = new System.Guid(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(attributeBuffer));
                                    }

                                    if (VZ_SUCCESS(VzArchiveGetAttribute(path,
                                                                          vzArchiveFindInfo.layerId,
                                                                          VZ_ARCHIVE_ATTRIBUTE_LAYER_NAME,
                                                                          attributeBuffer, bufferSize)))
                                    {
                                        layerName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(attributeBuffer);
                                    }
                                    // The first qualifying layer with a non-empty name ends the
                                    // search, and later layers are not read.
                                    if (!layerGuid.CompareTo(null).Equals(0) && !layerName.Equals(""))
                                    {
                                        validPackage = true;
                                        // The date is the archive file's creation time converted
                                        // by ExpressDatabase.ConvertToInt, not a value read from
                                        // the layer.
                                        creationDate = ExpressDatabase.ConvertToInt(File.GetCreationTime(path));
                                        break;

                                    }

                                }
                            } while (VZ_SUCCESS(VzArchiveFindNextLayer(vzArchiveFindHandle, ref vzArchiveFindInfo)));
                            System.Runtime.InteropServices.Marshal.FreeHGlobal(attributeBuffer);
                        }
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        // Runs even when FindFirst failed, in which case the handle may still be
                        // IntPtr.Zero.
                        VzArchiveFindClose(vzArchiveFindHandle);
                    }
                }
                
            }
        }
    }
}
