using Brareza.DSSDK.Condition;

namespace Brareza.DSSDK.Conditions
{
	/// <summary>
	/// Value numbers used by older (6.x) targets when a condition is exported for them
	/// (AxCondition.GetCloneData).
	/// </summary>
	public sealed class VersionSupport
	{
		private VersionSupport() {}

		/// <summary>
		/// The value column holds the same numbers as the current items, under the 6.5 names.
		/// </summary>
		public sealed class DS65
		{
			private DS65() {}

			/// <summary>
			/// ComputerTypeConditionItem.ComputerValue under its 6.5 names.
			/// </summary>
			public enum ComputerType
			{
				SERVER = ComputerTypeConditionItem.ComputerValue.Server,
				PORTABLE = ComputerTypeConditionItem.ComputerValue.Handheld,
				DESKTOP = ComputerTypeConditionItem.ComputerValue.Computer
            }

			/// <summary>
			/// PlatformConditionItem.PlatformValue under its 6.5 names: the pre-boot (DOS) value is
			/// Service and the PPC value is WindowsCE.
			/// </summary>
			public enum PlatformConstants
			{
				Service = PlatformConditionItem.PlatformValue.DOS,
				Windows = PlatformConditionItem.PlatformValue.Windows,
				ThinLinux = PlatformConditionItem.PlatformValue.Linux,
				MAC = PlatformConditionItem.PlatformValue.Mac,
				WindowsCE = PlatformConditionItem.PlatformValue.PPC,
				Unix = PlatformConditionItem.PlatformValue.Unix
            }
		}
	}

	/// <summary>
	/// Operator codes that older (6.x) targets use instead of an operator plus a value.
	/// </summary>
	public sealed class VersionRestrictedOperatorValues
	{
		private VersionRestrictedOperatorValues() {}

		/// <summary>
		/// ComputerTypeConditionItem.OperationType codes, one per computer type.
		/// </summary>
		public enum OperatorCodesForComputerTypeForDS61
		{
			EQUALS_SERVER = ComputerTypeConditionItem.OperationType.Server,
			EQUALS_PORTABLE = ComputerTypeConditionItem.OperationType.Handheld,
			EQUALS_DESKTOP = ComputerTypeConditionItem.OperationType.Computer
        }

		/// <summary>
		/// PlatformConditionItem.OperationType codes, one per platform.
		/// </summary>
		public enum OperatorCodesForPlatformEquals65
		{
			EQUALS_WINDOWS = PlatformConditionItem.OperationType.Windows,
			EQUALS_LINUX = PlatformConditionItem.OperationType.Linux,
			EQUALS_UNIX = PlatformConditionItem.OperationType.Unix,
			EQUALS_CPE = PlatformConditionItem.OperationType.DOS,
			EQUALS_MAC = PlatformConditionItem.OperationType.Mac,
			EQUALS_WINDOWSCE = PlatformConditionItem.OperationType.PPC
        }
	}
}
