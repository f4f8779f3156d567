/*
 * Exposes an empty sealed class that carries a fixed COM GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace Brareza.DSSDK.Task
{	
	
	[ Guid("A772480F-9765-438c-B2BB-E177572EEA10") ]
	public sealed class WaitTask
	{
		public WaitTask()
		{
		}
	}
	
}
