using System;
using System.Runtime.Serialization;

namespace Brareza.DSSDK.Remoting
{
    /// <summary>
    /// Provides access to remoting exceptions thrown due to errors secure remoting
    /// </summary>
    [Serializable()]
    public class SecureRemotingException : System.Runtime.Remoting.RemotingException, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Initializes a new instance of the SecureRemotingException class.
        /// </summary>
        public SecureRemotingException()
        {
            // nothing
        }

        /// <summary>
        /// Initializes a new instance of the SecureRemotingException class with a specified messages.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public SecureRemotingException( string message )
            : base(message)
        {
            // nothing
        }

        /// <summary>
        /// Initializes a new instance of the SecureRemotingException class with a specified messages.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>        
        public SecureRemotingException(string message, Exception innerException)
            : base(message, innerException)
        {
            // nothing
        }

        /// <summary>
        /// Initializes a new instance of the SecureRemotingException class by deserializing.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>        
        protected SecureRemotingException( SerializationInfo info, StreamingContext context )
            : base(info, context)
        {
            // nothing
        }

        /// <summary>
        /// When overridden in a derived class, sets the System.Runtime.Serialization.SerializationInfo
        /// with information about the exception.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // The class adds no fields, so the base data is all there is to serialize. Together
            // with the protected constructor, this lets the exception be rebuilt after it crosses
            // a remoting or serialization boundary. Without that constructor, deserialization
            // fails and callers lose the original error. Any field added later must be written to
            // info here and read back in that constructor under the same name, or its value is
            // lost on the far side.
            base.GetObjectData(info, context);
        }
    }
}
