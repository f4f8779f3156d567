/*
 * Wraps unexpected failures; its constructors tag the base with QUAMELIOInternalException_Name.
 */
using System;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Thrown when the internal exceptions occurs.
	/// </summary>
	public class QUAMELIOInternalException:QUAMELIOException
	{
        public QUAMELIOInternalException()
            : base(ExceptionMessages.QUAMELIOInternalException_Name)
		{}

        /// <summary>
        /// Builds the message from the inner exception's text, for example "An internal exception
        /// occurred: Timeout". The null test in the argument only keeps base construction from
        /// failing; a null inner exception is still rejected in the body.
        /// </summary>
        public QUAMELIOInternalException(System.Exception innerException)
            : base(ExceptionMessages.QUAMELIOInternalException_Name,
            string.Format(ExceptionMessages.QUAMELIOInternalException_Message, innerException == null ? null : innerException.Message), innerException)
		{
			if(innerException == null)
			{
			    throw new ArgumentNullException("innerException");
			}
		}

        public QUAMELIOInternalException(string message)
            : base(ExceptionMessages.QUAMELIOInternalException_Name, message)
		{}

        public QUAMELIOInternalException(string message, System.Exception innerException)
            : base(ExceptionMessages.QUAMELIOInternalException_Name, message, innerException)
		{}
	}
}
