/*
 * Defines an application exception that carries, besides its message, a copy of that message plus
 * an error level and an exception type chosen by the thrower, exposed through read-only
 * properties. The three values are written to and read back from SerializationInfo under fixed
 * keys, so a serialized instance keeps them.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Brareza.DSSDK
{
	[ Serializable() ]
	public class CustomException : ApplicationException
	{
		private const string customInfoKey = "CustomInfo";
		private const string customLevelKey = "CustomLevel";
		private const string customTypeKey = "CustomType";

		private string				customInfo;
		private ErrorLevel			customLevel;
		private ExceptionType		customType;

		
		public CustomException(string message, ErrorLevel level, ExceptionType type) : base(message)
		{
			customInfo = message;
			customLevel = level;
			customType = type;
		}
		
		public CustomException(string message, ErrorLevel level, ExceptionType type, System.Exception inner) : base(message, inner)
		{
			customInfo = message;
			customLevel = level;
			customType = type;
		}
		
		// This constructor is needed for serialization.
		public CustomException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			customInfo = info.GetString( customInfoKey );
			customLevel = (ErrorLevel)info.GetInt32( customLevelKey );
			customType = (ExceptionType)info.GetInt32( customTypeKey );
		}
	
	
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			
			// These key names must match the ones read in the serialization constructor, where the
			// two enum values are read back with GetInt32 and cast.
			info.AddValue( customInfoKey, customInfo );
			info.AddValue( customLevelKey, customLevel );
			info.AddValue( customTypeKey, customType );
		}

		public string CustomInfo 
		{				
			get { return customInfo; }
		}	
		public ErrorLevel  CustomLevel 
		{				
			get { return customLevel; }
		}
		public ExceptionType CustomType 
		{				
			get { return customType; }
		}
	}
}
