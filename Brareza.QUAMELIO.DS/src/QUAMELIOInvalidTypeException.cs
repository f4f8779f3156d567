/*
 * Reports an item of the wrong type. All its constructors pass QUAMELIOInvalidTypeException_Name
 * to the base, which records it in DetailsInfo.
 */
using System;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Exception due to wrong type.
	/// </summary>
	public class QUAMELIOInvalidTypeException:QUAMELIOException
	{
        public QUAMELIOInvalidTypeException()
            : base(ExceptionMessages.QUAMELIOInvalidTypeException_Name)
		{}

        /// <summary>
        /// Fills "{0} is not of type {1}.", so ("groupID", "Int32") gives "groupID is not of type
        /// Int32."
        /// </summary>
        public QUAMELIOInvalidTypeException(string itemName, string typeName)
            : base(ExceptionMessages.QUAMELIOInvalidTypeException_Name,
            string.Format(ExceptionMessages.QUAMELIOInvalidTypeException_Message, itemName, typeName))
		{}

        public QUAMELIOInvalidTypeException(string itemName, string typeName, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIOInvalidTypeException_Name,
            string.Format(ExceptionMessages.QUAMELIOInvalidTypeException_Message, itemName, typeName), innerException)
		{}

        /// <summary>
        /// A lone string is the full message, not an item name, and is passed through unformatted.
        /// </summary>
        public QUAMELIOInvalidTypeException(string message)
            : base(ExceptionMessages.QUAMELIOInvalidTypeException_Name, message)
        { }

        public QUAMELIOInvalidTypeException(string message, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIOInvalidTypeException_Name, message, innerException)
        { }
	}
}
