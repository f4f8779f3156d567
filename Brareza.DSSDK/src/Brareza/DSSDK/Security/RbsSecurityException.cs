using System;
using System.Runtime.Serialization;

namespace Brareza.DSSDK.Security
{
	/// <summary>
	/// RbsException is the exception class for database operations
	/// on the Remote Bootstrap Server database.
	/// </summary>
	[Serializable]
	public class RbsSecurityException : ApplicationException
	{
		/// <summary>
		/// Standard constructor.
		/// </summary>
		public RbsSecurityException()
		{
		}

		/// <summary>
		/// Serialization constructor.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context (not used).</param>
		protected RbsSecurityException( SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}

		/// <summary>
		/// String arg constructor.
		/// </summary>
		/// <param name="message">Exception string message.</param>
		public RbsSecurityException(string message) : base (message)
		{
		}

		/// <summary>
		/// String and inner exception constructor.
		/// </summary>
		/// <param name="message">Exception string message.</param>
		/// <param name="innerException">Inner Exception</param>
		public RbsSecurityException(string message, Exception innerException) : base (message, innerException)
		{
		}

		/// <summary>
		/// Sets System.Runtime.Serialization.SerializationInfo with information about the exception. 
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// This class adds no fields of its own, so the base class writes everything that gets
			// serialized. Any field added later must be stored here and read back in the protected
			// serialization constructor, or it will be lost when the exception is deserialized.
			base.GetObjectData( info, context );
		}
	}
}
