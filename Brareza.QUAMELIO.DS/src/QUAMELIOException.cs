/*
 * Base for the API's exceptions. After the System.Exception base has set the message and inner
 * exception, each constructor builds an XML detail node holding the exception's type name, a stack
 * trace and a summary of the inner exception. DetailsInfo exposes that node, which is named and
 * namespaced like the SOAP fault detail element, so a caller can pass it on with a SoapException.
 * The node is built once, at construction, and is not refreshed afterward.
 */
using System;
using Brareza.DSSDK.Remoting;
using System.Web.Services.Protocols;
using System.Xml;


namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// General Brareza Resource Manager API exception. All Brareza Resource Manager API exceptions are
	/// derivatives of this class
	/// </summary>
	public class QUAMELIOException : System.Exception
	{
		private System.Xml.XmlNode _mDetailsInfo = null;

		public QUAMELIOException()
		{
            // No name is known here, so the exceptionType element is left empty.
            CreateDetailsInfo(string.Empty);
		}

        public QUAMELIOException(string exceptionName) 
        {
            CreateDetailsInfo(exceptionName);
        }

		public QUAMELIOException(string exceptionName, string message):base(message)
		{
            CreateDetailsInfo(exceptionName);
		}

		public QUAMELIOException(string exceptionName, string message,System.Exception innerException):base(message,innerException)
		{
            CreateDetailsInfo(exceptionName);
		}

        public System.Xml.XmlNode DetailsInfo
        {
            get
            {
                return _mDetailsInfo;
            }
        }

        private void CreateDetailsInfo(string exceptionName)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            // Uses SoapException's detail element name and namespace, so the node can serve as the
            // detail of a SOAP fault.
            System.Xml.XmlNode detailsRoot = doc.CreateNode(System.Xml.XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);

            System.Xml.XmlNode exceptionType = doc.CreateNode(System.Xml.XmlNodeType.Element, "exceptionType", string.Empty);
            exceptionType.InnerText = exceptionName;
            detailsRoot.AppendChild(exceptionType);

            System.Xml.XmlNode stackTrace = doc.CreateNode(System.Xml.XmlNodeType.Element, "stackTrace", string.Empty);
            // StackTrace is still null while the constructor runs, because the exception has not
            // been thrown yet. The trace recorded is therefore the current thread's stack at
            // construction time.
            stackTrace.InnerText = this.StackTrace ?? Environment.StackTrace;
            detailsRoot.AppendChild(stackTrace);

            // This element is appended in every case and stays empty when there is no inner
            // exception.
            System.Xml.XmlNode innerExceptionDetails = doc.CreateNode(System.Xml.XmlNodeType.Element, "innerException", string.Empty);
            if (this.InnerException != null)
            {
                System.Xml.XmlNode innerExceptionType = doc.CreateNode(System.Xml.XmlNodeType.Element, "exceptionType", string.Empty);
                innerExceptionType.InnerText = this.InnerException.GetType().Name;
                innerExceptionDetails.AppendChild(innerExceptionType);

                System.Xml.XmlNode innerExceptionMessage = doc.CreateNode(System.Xml.XmlNodeType.Element, "message", string.Empty);
                innerExceptionMessage.InnerText = this.InnerException.Message;
                innerExceptionDetails.AppendChild(innerExceptionMessage);

                System.Xml.XmlNode innerExceptionStackTrace = doc.CreateNode(System.Xml.XmlNodeType.Element, "stackTrace", string.Empty);
                innerExceptionStackTrace.InnerText = this.InnerException.StackTrace;
                innerExceptionDetails.AppendChild(innerExceptionStackTrace);
            }
            detailsRoot.AppendChild(innerExceptionDetails);

            _mDetailsInfo = detailsRoot;
        }
    }
}
