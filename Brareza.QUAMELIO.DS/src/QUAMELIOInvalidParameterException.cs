/*
 * Reports a rejected argument. FolderManagement and GroupManagement throw it from their input
 * checks, and every constructor tags the base with QUAMELIOInvalidParameterException_Name so
 * DetailsInfo carries that type.
 */
using System;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Exception due to invalid parameter.
	/// </summary>
	public class QUAMELIOInvalidParameterException : QUAMELIOException
	{
        public QUAMELIOInvalidParameterException()
            : base(ExceptionMessages.QUAMELIOInvalidParameterException_Name)
		{}

        /// <summary>
        /// Formats "Invalid parameter {0}. {1}", so ("parentID", "Invalid parentID was passed in.")
        /// gives "Invalid parameter parentID. Invalid parentID was passed in."
        /// </summary>
        public QUAMELIOInvalidParameterException(string parameterName, string parameterExplanation)
            : base(ExceptionMessages.QUAMELIOInvalidParameterException_Name,
            string.Format(ExceptionMessages.QUAMELIOInvalidParameterException_Message, parameterName, parameterExplanation))
		{}

        public QUAMELIOInvalidParameterException(string parameterName, string parameterExplanation, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIOInvalidParameterException_Name,
            string.Format(ExceptionMessages.QUAMELIOInvalidParameterException_Message, parameterName, parameterExplanation), innerException)
		{}

        /// <summary>
        /// One string is the whole message; callers who want the template must pass both the name
        /// and the explanation.
        /// </summary>
        public QUAMELIOInvalidParameterException(string message)
            : base(ExceptionMessages.QUAMELIOInvalidParameterException_Name, message)
        { }

        public QUAMELIOInvalidParameterException(string message, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIOInvalidParameterException_Name, message, innerException)
        { }
	}
}
