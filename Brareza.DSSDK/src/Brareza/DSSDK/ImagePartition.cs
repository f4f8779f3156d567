using System;
using System.Text;
using System.Resources;
using System.Reflection;

using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Tools;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK
{
	/// <summary>
	/// Summary description for ImagePartition.
	/// </summary>
	[Serializable]
	public class ImagePartition
	{
		internal ulong	originalSize;
		internal ulong  minimumSize;
		internal ulong  maximumSize;
		private ulong   size;
		internal bool	isResizable;

		private string errorMessage   = "";

		/// <summary>
		/// The error message
		/// </summary>
		public string ErrorMessage { get { return errorMessage; } }

		/// <summary>
		/// The partition number
		/// </summary>
		internal int partition = -1;

		/// <summary>
		/// The partition number
		/// </summary>
		public int Partition { get { return partition; } }

		/// <summary>
		/// The original partition size
		/// </summary>
		public ulong OriginalSize { get { return originalSize; } }

		/// <summary>
		/// The minimum size that a partition can shrink to.   Only meaningful
		/// if isResizable is true.
		/// </summary>
		public ulong MinimumSize { get { return minimumSize; } }

		/// <summary>
		/// The maximum size that a partition can grow to.   Only meaningful
		/// if isResizable is true.
		/// </summary>
		public ulong MaximumSize { get { return maximumSize; } }

		/// <summary>
		/// Defaults to true, so Size is checked against 0 to 100 until Percentage is set false.
		/// </summary>
		private bool percentage = true;

		/// <summary>
		/// Get or set the size in megabytes.   
		/// </summary>
		public ulong Size
		{
			get { return size; }
			set
			{
				// Which range applies depends on Percentage at assignment time; changing
				// Percentage later does not recheck the stored size, so set Percentage first.
				if ( !percentage )
				{
					// Megabyte mode accepts minimumSize to maximumSize inclusive; while both are
					// still zero only 0 passes.
					if ( value >= minimumSize && value <= maximumSize )
					{
						size = value;
						return;
					}
				}
				else
				{
					if ( value >= 0 && value <= 100 )
					{
						size = value;
						return;
					}
				}
				// The message is kept in ErrorMessage as well as thrown, and size keeps its
				// previous value.
				ResourceManager resourceManager = new ResourceManager("Brareza.DSSDK.DataManager", System.Reflection.Assembly.GetExecutingAssembly());
				errorMessage = resourceManager.GetString("ERROR_PARTITION_SIZE_INVALID");
				throw new ArgumentException(errorMessage);
			}
		}

		/// <summary>
		/// True if a percentage of the total disk size to be used, otherwise
		/// it defines Size in mb.
		/// </summary>
		public bool   Percentage { get { return percentage; } set { percentage = value; } }

		internal PartitionInfo.VolumeType type = PartitionInfo.VolumeType.None;
		/// <summary>
		/// The type of partition
		/// </summary>
		public PartitionInfo.VolumeType Type { get { return type; } }

		/// <summary>
		/// True if the partition can be resized
		/// </summary>
		public bool IsResizable { get { return isResizable; } }

		/// <summary>
		/// Construct an ImagePartition object
		/// </summary>
		public ImagePartition() : base()
		{
		}
	}
}
