using System.IO;
using System.Data;
using System.Xml;
using System.Text;

namespace Brareza.QUAMELIO.DS.Web
{
	/// <summary>
	/// Helper methods for the web services.
	/// </summary>
	public class Utilities
	{
		/// <summary>
		/// This method converts a DataTable to an XmlDocument.
		/// </summary>
		/// <param name="data">Data table to convert.</param>
		/// <returns>XmlDocument</returns>
		public static XmlDocument ConvertDataTableToXmlDocuemnt(DataTable data)
		{
			using (MemoryStream strm = new MemoryStream())
			{
				XmlTextWriter wrt = new XmlTextWriter(strm, Encoding.UTF8);
				DataSet ds = new DataSet();
				ds.Tables.Add(data.Copy());
				ds.WriteXml(wrt, XmlWriteMode.WriteSchema);

				wrt.Flush();

				strm.Position = 0;
				XmlDocument doc = new XmlDocument();
				doc.Load(strm);

				return doc;
			}
		}
	}
}
