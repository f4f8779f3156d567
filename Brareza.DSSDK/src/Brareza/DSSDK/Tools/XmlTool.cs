using System;
using System.Text;

namespace Brareza.DSSDK.Tools
{
	public class XmlTool 
	{
		public XmlTool() 
		{
		}

		public static bool EscapeText( ref string xmlText )
		{
			// An empty string returns false and is left unchanged.
			if ( xmlText.Length == 0 )
			{
				return false;
			}

			StringBuilder str = new StringBuilder(xmlText);

			// Do amp first so that we don't double convert...
			str.Replace("&", "&amp;" );
			str.Replace(">", "&gt;" );
			str.Replace("<", "&lt;" );
			str.Replace("\"", "&quot;" );
			str.Replace("\'", "&apos;" );

			xmlText = str.ToString();

			return true;
		}

		public static bool UnescapeText( ref string xmlText )
		{
			if ( xmlText.Length == 0 )
			{
				return false;
			}

			StringBuilder str = new StringBuilder(xmlText);

			// Do amp last so that we don't double convert...
			str.Replace("&gt;", ">" );
			str.Replace("&lt;", "<" );
			str.Replace("&quot;", "\"" );
			str.Replace("&apos;", "\'" );
			// The ampersand must be decoded last. Done earlier, "&amp;lt;" would become "&lt;" and
			// then "<".
			str.Replace("&amp;", "&" );

			xmlText = str.ToString();

			return true;
		}
	}
}
