/*
 * Signals an item that does not exist. Every constructor hands the fixed name
 * QUAMELIODoesNotExistException_Name to the base class, which stores it as the exceptionType in
 * DetailsInfo. Only the message and the inner exception vary between constructors.
 */
using System;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Exception due item that doesn't exist.
	/// </summary>
    public class QUAMELIODoesNotExistException : QUAMELIOException
    {
        public QUAMELIODoesNotExistException()
            : base(ExceptionMessages.QUAMELIODoesNotExistException_Name)
		{}

        /// <summary>
        /// Fills the "{0} {1} does not exist." template, so ("Folder", "Reports") gives "Folder
        /// Reports does not exist."
        /// </summary>
        public QUAMELIODoesNotExistException(string itemName, string itemValue)
            : base(ExceptionMessages.QUAMELIODoesNotExistException_Name,
            string.Format(ExceptionMessages.QUAMELIODoesNotExistException_Message, itemName, itemValue))
		{}

        public QUAMELIODoesNotExistException(string itemName, string itemValue, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIODoesNotExistException_Name,
            string.Format(ExceptionMessages.QUAMELIODoesNotExistException_Message, itemName, itemValue), innerException)
		{}

        /// <summary>
        /// Takes the message as given, with no template formatting.
        /// </summary>
        public QUAMELIODoesNotExistException(string message)
            : base(ExceptionMessages.QUAMELIODoesNotExistException_Name, message)
        { }

        public QUAMELIODoesNotExistException(string message, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIODoesNotExistException_Name, message, innerException)
        { }
	}
}
