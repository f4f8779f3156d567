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
				SERVER = (int)ComputerTypeConditionItem.ComputerValue.Server,
				PORTABLE = (int)ComputerTypeConditionItem.ComputerValue.Handheld,
				DESKTOP = (int)ComputerTypeConditionItem.ComputerValue.Computer
			}

			/// <summary>
			/// PlatformConditionItem.PlatformValue under its 6.5 names: the pre-boot (DOS) value is
			/// Service and the PPC value is WindowsCE.
			/// </summary>
			public enum PlatformConstants
			{
				Service = (int)PlatformConditionItem.PlatformValue.DOS,
				Windows = (int)PlatformConditionItem.PlatformValue.Windows,
				ThinLinux = (int)PlatformConditionItem.PlatformValue.Linux,
				MAC = (int)PlatformConditionItem.PlatformValue.Mac,
				WindowsCE = (int)PlatformConditionItem.PlatformValue.PPC,
				Unix = (int)PlatformConditionItem.PlatformValue.Unix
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
			EQUALS_SERVER = (int)ComputerTypeConditionItem.OperationType.Server,
			EQUALS_PORTABLE = (int)ComputerTypeConditionItem.OperationType.Handheld,
			EQUALS_DESKTOP = (int)ComputerTypeConditionItem.OperationType.Computer
		}

		/// <summary>
		/// PlatformConditionItem.OperationType codes, one per platform.
		/// </summary>
		public enum OperatorCodesForPlatformEquals65
		{
			EQUALS_WINDOWS = (int)PlatformConditionItem.OperationType.Windows,
			EQUALS_LINUX = (int)PlatformConditionItem.OperationType.Linux,
			EQUALS_UNIX = (int)PlatformConditionItem.OperationType.Unix,
			EQUALS_CPE = (int)PlatformConditionItem.OperationType.DOS,
			EQUALS_MAC = (int)PlatformConditionItem.OperationType.Mac,
			EQUALS_WINDOWSCE = (int)PlatformConditionItem.OperationType.PPC
		}
	}
}
