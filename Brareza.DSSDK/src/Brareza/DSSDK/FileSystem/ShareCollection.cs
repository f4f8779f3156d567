using System;
using System.Runtime.InteropServices;

namespace Brareza.DSSDK.FileSystem
{
	/// <summary>
	/// The disk shares of this machine, read through NetShareEnum.
	/// </summary>
	internal class ShareCollection
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct SHARE_INFO_2
		{
			public string NetName;
			public ShareType ShareType;
			public string Remark;
			public int Permissions;
			public int MaxUsers;
			public int CurrentUsers;
			public string Path;
			public string Password;
		}

		private const int NO_ERROR = 0;
		private const int MAX_PREFERRED_LENGTH = -1;

		[DllImport("netapi32", CharSet = CharSet.Unicode)]
		private static extern int NetShareEnum(string serverName, int level, out IntPtr bufPtr, int prefMaxLen,
			out int entriesRead, out int totalEntries, ref int resumeHandle);

		[DllImport("netapi32")]
		private static extern int NetApiBufferFree(IntPtr buffer);

		/// <summary>
		/// Turns a local path into the UNC path of the disk share that holds it, using the share
		/// with the longest matching path. A path no share holds, or a machine without the share
		/// API, gives the path back unchanged.
		/// </summary>
		public static string PathToUnc(string localPath)
		{
			string bestName = null;
			string bestPath = null;
			IntPtr buffer = IntPtr.Zero;
			try
			{
				int entriesRead, totalEntries, resume = 0;
				if (NetShareEnum(null, 2, out buffer, MAX_PREFERRED_LENGTH, out entriesRead, out totalEntries, ref resume) != NO_ERROR)
				{
					return localPath;
				}
				int size = Marshal.SizeOf(typeof(SHARE_INFO_2));
				for (int i = 0; i < entriesRead; i++)
				{
					SHARE_INFO_2 info = (SHARE_INFO_2)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(SHARE_INFO_2));
					string path = (info.Path == null) ? "" : info.Path.TrimEnd('\\');
					if (info.ShareType == ShareType.Disk && path.Length > 0
						&& localPath.StartsWith(path, StringComparison.OrdinalIgnoreCase)
						&& (localPath.Length == path.Length || localPath[path.Length] == '\\')
						&& (bestPath == null || path.Length > bestPath.Length))
					{
						bestName = info.NetName;
						bestPath = path;
					}
				}
			}
			catch (DllNotFoundException)
			{
				return localPath;
			}
			catch (EntryPointNotFoundException)
			{
				return localPath;
			}
			finally
			{
				if (buffer != IntPtr.Zero)
				{
					NetApiBufferFree(buffer);
				}
			}

			if (bestName == null)
			{
				return localPath;
			}
			return @"\\" + Environment.MachineName + @"\" + bestName + localPath.Substring(bestPath.Length);
		}
	}
}
