/*
 * Reports a missing or expired product license. Each constructor tags the base with
 * QUAMELIOInvalidLicenseException_Name for DetailsInfo.
 */
using System;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Exception due to invalid product license.
	/// </summary>
    public class QUAMELIOInvalidLicenseException : QUAMELIOException
    {
        public QUAMELIOInvalidLicenseException()
            : base(ExceptionMessages.QUAMELIOInvalidLicenseException_Name)
		{}

        /// <summary>
        /// The product name fills {0}, and additionalInfo is appended after the fixed sentence
        /// about needing a valid license.
        /// </summary>
        public QUAMELIOInvalidLicenseException(string productName, string additionalInfo)
            : base(ExceptionMessages.QUAMELIOInvalidLicenseException_Name,
            string.Format(ExceptionMessages.QUAMELIOInvalidLicenseException_Message, productName, additionalInfo))
		{}

        /// <summary>
        /// A lone string is the whole message and skips the license template.
        /// </summary>
        public QUAMELIOInvalidLicenseException(string message)
            : base(ExceptionMessages.QUAMELIOInvalidLicenseException_Name, message)
        { }

        public QUAMELIOInvalidLicenseException(string message, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIOInvalidLicenseException_Name, message, innerException)
        { }
	}
}
