/*
 * Reports that a user lacks permission for a command. Every constructor passes
 * QUAMELIOInsufficientPermissionException_Name to the base, so it becomes the exceptionType in
 * DetailsInfo.
 */
using System;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Exception due to insufficient permission.
	/// </summary>
	public class QUAMELIOInsufficientPermissionException:QUAMELIOException
	{
		public QUAMELIOInsufficientPermissionException():base(ExceptionMessages.QUAMELIOInsufficientPermissionException_Name)
		{}

		/// <summary>
		/// Formats the user-then-command template, so ("admin", "DeleteFolder") gives "User admin
		/// has insufficient permission to execute command DeleteFolder."
		/// </summary>
		public QUAMELIOInsufficientPermissionException(string user, string command):base(ExceptionMessages.QUAMELIOInsufficientPermissionException_Name,
            string.Format(ExceptionMessages.QUAMELIOInsufficientPermissionException_Message, user, command))
		{}

		public QUAMELIOInsufficientPermissionException(string user, string command, System.Exception innerException):
            base(ExceptionMessages.QUAMELIOInsufficientPermissionException_Name,
            string.Format(ExceptionMessages.QUAMELIOInsufficientPermissionException_Message, user, command),innerException)
		{}

        /// <summary>
        /// Uses the message verbatim; a single string is taken as the message, not as a user name.
        /// </summary>
        public QUAMELIOInsufficientPermissionException(string message)
            : base(ExceptionMessages.QUAMELIOInsufficientPermissionException_Name, message)
        { }

        public QUAMELIOInsufficientPermissionException(string message, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIOInsufficientPermissionException_Name, message, innerException)
        { }
	}
}
