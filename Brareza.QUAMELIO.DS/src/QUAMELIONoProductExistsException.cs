/*
 * Reports that a required product is not installed. Each constructor tags the base with
 * QUAMELIONoProductExistsException_Name, which becomes the exceptionType in DetailsInfo.
 */
using System;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Exception due to non-existent product
	/// </summary>
    public class QUAMELIONoProductExistsException : QUAMELIOException
    {
        public QUAMELIONoProductExistsException()
            : base(ExceptionMessages.QUAMELIONoProductExistsException_Name)
        { }

        /// <summary>
        /// The product name fills {0} ahead of the fixed installation notice, and additionalInfo is
        /// appended last. A null additionalInfo is formatted as empty text.
        /// </summary>
        public QUAMELIONoProductExistsException(string productName, string additionalInfo)
            : base(ExceptionMessages.QUAMELIONoProductExistsException_Name,
            string.Format(ExceptionMessages.QUAMELIONoProductExistsException_Message, productName, additionalInfo))
        { }

        public QUAMELIONoProductExistsException(string productName, string additionalInfo, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIONoProductExistsException_Name,
            string.Format(ExceptionMessages.QUAMELIONoProductExistsException_Message, productName, additionalInfo), innerException)
        { }

        /// <summary>
        /// A single string is used as the whole message and skips the template.
        /// </summary>
        public QUAMELIONoProductExistsException(string message)
            : base(ExceptionMessages.QUAMELIONoProductExistsException_Name, message)
        { }

        public QUAMELIONoProductExistsException(string message, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIONoProductExistsException_Name, message, innerException)
        { }
	}
}
