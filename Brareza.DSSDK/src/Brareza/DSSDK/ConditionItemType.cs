namespace Brareza.DSSDK
{
	/// <summary>
	/// The stored field type of a job condition item or a filter item; each value picks the item
	/// class that handles it. The values are those of the item classes' own ConditionItemType
	/// enums and of FilterItem.GetConditionClassType.
	/// </summary>
	public enum ConditionItemType
	{
		// Disk items
		DiskValidity = 5,
		DiskOpticalMedia = 6,

		FileSystem = 7,

		// Boolean items
		NetChanged = 42,
		ComputerExists = 61,
		OsLicenseInstalled = 62,
		ComputerUsingWindowsWirelessConfiguration = 73,

		// Numeric items
		DateAccessed = 2,
		DateModified = 3,
		Clock = 4,
		DiskSize = 49,
		DiskFreeSpace = 59,
		WindowsCEVersion = 60,

		ComputerType = 58,
		// String item; any id no other class claims is handled as a string item too.
		RegKey = 68,
		UserDefined = 70,
		OperatingSystemLanguage = 72,
		Platform = 76,
		ProcessorType = 77,
		OperatingSystemBit = 78
	}
}
