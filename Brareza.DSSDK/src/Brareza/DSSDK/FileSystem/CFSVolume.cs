/*
 * Declares the Token enum, which holds only DATASTORE, and the six DriveType kinds.
 */
using System.IO;
using System.Runtime.Remoting;

namespace Brareza.DSSDK.FileSystem
{
	public enum Token
	{
		DATASTORE
	}
	public enum DriveType
	{
		LOGICAL, MAPPED, UNC, RELATIVE, UNKNOWN, NONE
	}
}
