/*
 * Defines three enums with fixed numbers: severity levels from 1 to 3, the FILE_CONST values, and
 * exception kinds numbered 1 through 8.
 */
namespace Brareza.DSSDK
{
	public enum ErrorLevel { Information=1, Error=2, Warning=3 };
	
	public enum FILE_CONST 
	{
		EXIM_NULL_VAL = 6,
		EXIM_FIELD_DELIM = 7,
		EXIM_ROW_DELIM = 8,
		EXIM_MIN_BUFFER = 10240
	}
	
	public enum ExceptionType
	{
		ImportComputer = 1,
		SysprepException = 2,
		PXEPreBootImageNotFoundException = 3,
		AskCreateFolderInformation = 4,
		ScriptedOSInstallNotSupported = 5,
		ApplicationAlreadyRegistered = 6,
		ApplicationNotRegistered = 7,
		RequiredField = 8,
	}
}
