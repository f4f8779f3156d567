/*
 * Removes control characters that XML 1.0 forbids from the string, in place, while keeping tab,
 * line feed and carriage return.
 */
using System.Text;
using System.Web.Services;
using System.Resources;

namespace Brareza.DSSDK.Tools
{
	/// <summary>
	/// Summary description for HtmlTool.
	/// </summary>
	public class HtmlTool
	{
		public HtmlTool()
		{
		}
		public static void RemoveInvalidCharacters(ref string text)
		{
			StringBuilder outputText = new StringBuilder(text);
			// remove any illegal xml characters
			for (int i=0; i<outputText.Length; i++)
			{
				char c = outputText[i];
				if ((c < 9) || (c == 11) || (c==12) || ((c > 13) && (c < 32)))
				{
					outputText.Remove(i, 1);
					// Step back so the character that shifted into index i is also checked;
					// otherwise the second of two adjacent bad characters would survive.
					i--;
				}
			}
			text = outputText.ToString();
		}
	}
}
