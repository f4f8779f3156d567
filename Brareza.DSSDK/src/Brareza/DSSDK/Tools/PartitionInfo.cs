using System;
using System.Runtime.InteropServices;

namespace Brareza.DSSDK.Tools
{
	/// <summary>
	/// Gets partition information
	/// </summary>
	public class PartitionInfo
	{
		/// <summary>
		/// PartitionInfo return codes
		/// </summary>
		public enum ErrorCode 
		{
			/// <summary>
			/// Successful operation
			/// </summary>
			Success = 0,

			/// <summary>
			/// File handle unavailable
			/// </summary>
			HandleUnavailable = -1,

			/// <summary>
			/// Not a valid image
			/// </summary>
			InvalidImage = -2,

			/// <summary>
			/// Could not read image
			/// </summary>
			DirtyImage = -3,

			/// <summary>
			/// File is read only
			/// </summary>
			ReadOnly = -10,

			/// <summary>
			/// Bad password
			/// </summary>
			InvalidPassword = -11,

			/// <summary>
			/// Unknown error
			/// </summary>
			Unknown = -100
		};

		/// <summary>
		/// File opening mode
		/// </summary>
		public enum OpenMode
		{
			/// <summary>
			/// Read only
			/// </summary>
			Read	= 0x00000001,

			/// <summary>
			/// Write
			/// </summary>
			Write	= 0x00000002
		};

		/// <summary>
		/// Volume file system type
		/// </summary>
		public enum VolumeType
		{
			/// <summary>
			/// Unknown volume type
			/// </summary>
			None			= -1,

			/// <summary>
			/// Raw volume
			/// </summary>
			Raw				= 0,

			/// <summary>
			/// Generic FAT
			/// </summary>
			FAT				= 1,

			/// <summary>
			/// FAT12 file system
			/// </summary>
			FAT12			= 2,

			/// <summary>
			/// FAT16 file system
			/// </summary>
			FAT16			= 3,

			/// <summary>
			/// FAT32 file system
			/// </summary>
			FAT32			= 4,

			/// <summary>
			/// NTFS file system
			/// </summary>
			NTFS			= 5,

			/// <summary>
			/// Linux swap space
			/// </summary>
			LinuxSwap		= 6,

			/// <summary>
			/// Linux ext2 file system
			/// </summary>
			EXT2			= 7,

			/// <summary>
			/// Linux ext3 file system
			/// </summary>
			EXT3			= 8,
			
			/// <summary>
			/// Linux Reiser file system
			/// </summary>
			Reiser			= 9,

			/// <summary>
			/// Virtual volume for the entire image
			/// </summary>
			Container		= 1001,

			/// <summary>
			/// HiddenBootWorks partition
			/// </summary>
			HiddenBootWorks = 1002,

			/// <summary>
			/// Embedded BootWorks partition
			/// </summary>
			EmbeddedBootWorks	= 1003,

			/// <summary>
			/// OEM/Restore partition
			/// </summary>
			OEM					= 1004
		};

		private const UInt64 MegabyteConversion = 1024 * 1024;

		#region Imports
		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_OpenImage")]
		private static extern int OpenImageExt(string path, uint mode, string password);
		
		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_CloseImage")]
		private static extern void CloseImageExt(int handle);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_SetPassword")]
		private static extern int SetPasswordExt(int handle, string password);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_GetDescription")]
		private static extern string GetDescriptionExt(int handle);
	
		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_SetDescription")]
		private static extern int SetDescriptionExt(int handle, string description);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_VolumeCount")]
		private static extern uint GetPartitionCountExt(int handle);
	
		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_VolumeOrigSize")]
		private static extern UInt64 GetOriginalSizeExt(int handle, uint volume);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_VolumeMinSize")]
		private static extern UInt64 GetMinimumSizeExt(int handle, uint volume);
	
		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_VolumeMaxSize")]
		private static extern UInt64 GetMaximumSizeExt(int handle, uint volume);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_VolumeOrigPct")]
		private static extern float GetOriginalPercentageExt(int handle, uint volume);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_VolumeType")]
		private static extern uint GetPartitionTypeExt(int handle, uint volume);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_VolumeCanResize")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool IsPartitionResizableExt(int handle, uint volume);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_VolumeSlot")]
		private static extern uint GetPartitionSlotExt(int handle, uint volume);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_DiskOrigSize")]
		private static extern UInt64 GetOriginalDiskSizeExt(int handle, uint volume);

		[DllImport("atrsimg.dll", EntryPoint = "ATRSIMG_TotalMinSize")]
		private static extern UInt64 GetCombinedMinimumSizeExt(int handle);
		#endregion
	
		#region Members
		int handle = -1;
		#endregion

		/// <summary>
		/// The handle of the open image
		/// </summary>
		public int Handle 
		{
			get { return handle; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public PartitionInfo() {}

		/// <summary>
		/// Destructor
		/// </summary>
		~PartitionInfo() 
		{
			if (handle >= 0) 
			{ 
				CloseImage(); 
			}
		}

		/// <summary>
		/// Opens the image
		/// </summary>
		/// <param name="path">Path to the image</param>
		/// <param name="mode">File opening mode, OpenMode.Read or OpenMode.Write</param>
		/// <param name="password">Password protecting the image</param>
		/// <returns></returns>
		public int OpenImage(string path, uint mode, string password) 
		{
			handle = OpenImageExt(path, mode, password);
			return handle;
		}
	
		/// <summary>
		/// Closes the image 
		/// </summary>
		public void CloseImage() 
		{
			CloseImageExt(handle);
			handle = -1;
		}

		/// <summary>
		/// Sets the password on the image
		/// </summary>
		/// <param name="password">Password</param>
		/// <returns></returns>
		public int SetPassword(string password) 
		{
			int retval = -1;
			if (handle >= 0) 
			{
				retval = SetPasswordExt(handle, password);
			}
			return retval;
		}

		/// <summary>
		/// Gets the description of this image
		/// </summary>
		/// <returns>Image Description</returns>
		public string GetDescription() 
		{
			string retval = "";
			if (handle >= 0) 
			{
				retval = GetDescriptionExt(handle);
			}
			return retval;
		}

		/// <summary>
		/// Sets the description of this image
		/// </summary>
		/// <param name="description">Description</param>
		/// <returns></returns>
		public int SetDescription(string description) 
		{
			int retval = -1;
			if (handle >= 0) 
			{
				retval = SetDescriptionExt(handle, description);
			}
			return retval;
		}

		/// <summary>
		/// Gets the partition count
		/// </summary>
		/// <returns>Partition Count</returns>
		public uint GetPartitionCount() 
		{
			uint retval = 0;
			if (handle >= 0) 
			{
				retval = GetPartitionCountExt(handle);
			}
			return retval;
		}

		/// <summary>
		/// Gets the original size of a volume
		/// </summary>
		/// <param name="volume">Volume to retrieve the oringal size for</param>
		/// <returns>Original Size in megabytes</returns>
		public UInt64 GetOriginalSize(uint volume) 
		{
			UInt64 retval = 0;
			if (handle >= 0) 
			{
				retval = GetOriginalSizeExt(handle, volume) / MegabyteConversion;
			}
			return retval;
		}

		/// <summary>
		/// Gets the minimum size of a volume
		/// </summary>
		/// <param name="volume">Volume to retrieve the minimum size for</param>
		/// <returns>Min size in megabytes</returns>
		public UInt64 GetMinimumSize(uint volume) 
		{
			UInt64 retval = 0;
			if (handle >= 0) 
			{
				retval = GetMinimumSizeExt(handle, volume) / MegabyteConversion;
			}
			return retval;
		}

		/// <summary>
		/// Gets the maximum size of a volume
		/// </summary>
		/// <param name="volume">Volume to retrieve the maximum size for</param>
		/// <returns>Max size in megabytes</returns>
		public UInt64 GetMaximumSize(uint volume) 
		{
			UInt64 retval = 0;
			if (handle >= 0) 
			{
				retval = GetMaximumSizeExt(handle, volume) / MegabyteConversion;
			}
			return retval;
		}

		/// <summary>
		/// Gets the original percentage used of a volume
		/// </summary>
		/// <param name="volume">Volume to retrieve the original size percentage for</param>
		/// <returns>The original percentage</returns>
		public float GetOriginalPercentage(uint volume) 
		{
			float retval = 0;
			if (handle >= 0) 
			{
				retval = GetOriginalPercentageExt(handle, volume);
			}
			return retval;
		}

		/// <summary>
		/// Gets the type of a volume
		/// </summary>
		/// <param name="volume">Volume to retrieve the type for</param>
		/// <returns>The partition type</returns>
		public VolumeType GetPartitionType(uint volume) 
		{
			VolumeType retval = VolumeType.None;

			if (handle >= 0) 
			{
				retval = (VolumeType)GetPartitionTypeExt(handle, volume);
			}

			return retval;
		}

		/// <summary>
		/// Gets whether a volume is resizable
		/// </summary>
		/// <param name="volume">The volume to test</param>
		/// <returns>Whether the volume is resizable</returns>
		public bool IsPartitionResizable(uint volume) 
		{
			bool retval = false;
			if (handle >= 0) 
			{
				retval = IsPartitionResizableExt(handle, volume);
			}
			return retval;
		}

		/// <summary>
		/// Gets a volume's slot number
		/// </summary>
		/// <param name="volume">Volume to get the partition slot of</param>
		/// <returns>The partition slot</returns>
		public int GetPartitionSlot(uint volume) 
		{
			int retval = -1;
			if (handle >= 0) 
			{
				retval = (int)GetPartitionSlotExt(handle, volume);
			}

			return retval;
		}

		/// <summary>
		/// Gets the volume associated with a particular slot
		/// </summary>
		/// <param name="slot">The slot</param>
		/// <returns>The volume</returns>
		public int GetPartitionVolume(uint slot)
		{
			int retval = -1;

			if (handle >= 0) 
			{
				uint count = GetPartitionCount();

				for (retval=0; retval<count; retval++) 
				{
					if (GetPartitionSlot((uint)retval)==slot) { break; }
				}
				if (retval == count) { retval = -1; }
			}

			return retval;
		}

		/// <summary>
		/// Gets the original disk size of a volume
		/// </summary>
		/// <param name="volume">Volume to get the original disk size for</param>
		/// <returns>The original size in megabytes</returns>
		public UInt64 GetOriginalDiskSize(uint volume) 
		{
			UInt64 retval = 0;
			if (handle >= 0) 
			{
				retval = GetOriginalDiskSizeExt(handle, volume) / MegabyteConversion;
			}
			return retval;
		}

		/// <summary>
		/// Gets the minimum disk size required to restore the image
		/// </summary>
		/// <returns>The minimum size in megabytes</returns>
		public UInt64 GetCombinedMinimumSize() 
		{
			UInt64 retval = 0;
			if (handle >= 0) 
			{
				retval = GetCombinedMinimumSizeExt(handle) / MegabyteConversion;
			}
			return retval;
		}
	}
}
