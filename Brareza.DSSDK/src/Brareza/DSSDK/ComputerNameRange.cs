using System;
using System.Resources;
using System.Web;
using System.Text;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Brareza.DSSDK
{
	/// <summary>
	/// Generates computer names from a fixed text and an incrementing variable text.
	/// </summary>
	[Serializable()]
	public class ComputerNameRange
	{
		private ResourceManager resources = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());
		protected string errorMessage = "";
		/// <summary>
		/// Gets the error string if an error occurred.
		/// </summary>
		public string ErrorMessage
		{
			get{return errorMessage;}
		}
		/// <summary>
		/// Generated names are cut to fit within this length, at the cost of the fixed text.
		/// </summary>
		public const int MaxComputerNameLength = 64;
		private const byte MinAsciiUppercaseAlpha = 65;
		private const byte MaxAsciiUppercaseAlpha = 90;

		private string fixedText = "";
		/// <summary>
		/// Gets or sets the prefix or suffix fixed text.
		/// </summary>
		public string FixedText
		{
			get{return fixedText;}
			set{fixedText = value;}
		}

		internal string variableText = "";

		public VariablePosition VariableType = VariablePosition.Postfix;

		/// <summary>
		/// The type of the variable text.
		/// </summary>
		public enum TextType
		{
			/// <summary>
			/// Alpha text.
			/// </summary>
			Alpha,
			/// <summary>
			/// Numeric text.
			/// </summary>
			Numeric
		}

		/// <summary>
		/// Sets the variable position type.
		/// </summary>
		public enum VariablePosition
		{
			/// <summary>
			/// Prefix.
			/// default postfix
			/// </summary>
			Prefix,
			Postfix
		}

		private int GetCharCount(char c, string s)
		{
			int ret=0;
			// This counts occurrences of c in s, for example 2 for 'Z' in "AZZ".
			for(int i = 0; s.IndexOf(c, i) > -1; i = s.IndexOf(c,i), i++)
			{
				ret ++;			
			}
			return ret;
		}
		internal TextType textType;

		/// <summary>
		/// Gets the type of text range, Alpha or Numeric.
		/// </summary>
		public TextType Type
		{
			get{return textType;}
		}

		internal uint variableNumber;
		/// <summary>
		/// Gets the current increment value.
		/// </summary>
		public uint VariableNumber
		{
			get{return variableNumber;}
		}

		/// <summary>
		/// For numeric text this holds leading zeros plus digit count, for example 3 for "007",
		/// which is the full width of the text.
		/// </summary>
		internal int headingZeros;
		internal int HeadingZeros
		{
			get{return headingZeros;}
		}

		public ComputerNameRange()
		{
		}

		/// <summary>
		/// Gets or sets the range variable text.
		/// Sets the variable text to be used when creating the next name range.
		/// </summary>
		public string VariableText
		{
			get{return variableText;}
			set
			{
				bool hasAlpha=false;
				bool hasNumeric=false;
				bool hasOtherChar=false;
				
				// The text is classified as letters only, digits only, or anything else. Only the
				// first two are accepted.
				foreach(char c in value)
				{
					if(Char.IsLetter(c))
						hasAlpha = true;
					else if(Char.IsDigit(c))
						hasNumeric = true;
					else
						hasOtherChar = true;
				}
				if(hasAlpha && hasNumeric==false && hasOtherChar == false )
				{
					this.textType=TextType.Alpha;
					variableText = value;
					variableNumber = ComputerNameRange.aatoi(value);
				}
				else if(hasNumeric && hasAlpha == false && hasOtherChar == false)
				{
					this.textType=TextType.Numeric;
					variableText = value;
					// UInt32.Parse throws OverflowException for values above uint.MaxValue.
					variableNumber = UInt32.Parse(value);
					// "007" gives 2 zeros plus 1 digit, so 3.
					headingZeros = GetHeadingZeros(value) + variableNumber.ToString().Length;				
				}
				else
				{
					// On rejected text only errorMessage is set. The text, type and number keep
					// their previous values.
					if(hasAlpha)
					{
						if(hasNumeric)
						{
							errorMessage=resources.GetString("ErrorAlphaNumericString");
							return;
						}
					}
					errorMessage=resources.GetString("ErrorInvalidString");
				}
			}
		}



		/// <summary>
		/// Converts an ASCII string into a 32-bit unsigned integer. 
		/// Conversion level alpha.
		/// A string to uint mapping
		///a = 0
		///b = 1
		///.
		///.
		///.
		///z = 25
		///aa = 26
		///ab = 27
		///.
		///.
		///.
		///zz = 26*26+25 = 701
		///aaa = 26*26+26 = 702
		/// </summary>
		/// <returns>A numberic mapping for a alpha string</returns>
		public static uint aatoi(string text)
		{
			// The text is lowercased so 'a' (97) maps to 0. Characters outside a to z give
			// out-of-range values.
			text = text.ToLower();
			text = text.Trim();
			Encoding encoding = Encoding.ASCII;
			byte[] sb = encoding.GetBytes(text);

			uint ret=0;
			int n = sb.Length;
			foreach(byte b in sb)
			{  
				n--;
				if(n!=0)
				{
					uint t = (uint)Math.Pow(26,n);
					// Every non-last position adds 26^n for the shorter lengths plus the letter
					// weight. For example, "ab" = (26 + 0) + 1 = 27.
					ret += t + t*(b-97u);
				}
				else
					ret += b-97u;
			}
			return ret;		
		}



		/// <summary>
		/// Converts an uint number to a string of alpha characters.
		/// The reverse of aatoi
		/// </summary>
		/// <param name="val">uint value to be converted</param>
		/// <returns>A String of alpha chars</returns>
		public static string aitoa(uint val)
		{
			string ret="";
			Encoding encoding = Encoding.ASCII;
			byte c;
			do
			{
				c = (byte)(val % 26);
				val /= 26;
				ret += encoding.GetString(new byte[]{(byte)(c+97)});
			}while(val-- >0);

			// reverse the string
			int j = ret.Length-1;	
			char[] cary = ret.ToCharArray();

			for(int i=0; i<j; i++,j--)
			
			{
				char temp = cary[i];
				cary[i] = cary[j];
				cary[j] = temp;
			}
			// The result is uppercase, while aatoi accepts either case.
			ret = new string(cary).ToUpper();
			return ret;
		}



		/// <summary>
		/// Gets the next computername from the current prefix text and it's 
		/// next value.
		/// </summary>
		/// <returns>The next name in the sequence</returns>
		public string GetNextName()
		{
				string newName = fixedText;
				int charCount = newName.Length;
				if(Type==TextType.Alpha)
					charCount += variableText.Length;
				else
					charCount += HeadingZeros + variableNumber.ToString().Length;
				// compute Name Length
				int overCount = charCount - ComputerNameRange.MaxComputerNameLength;
				if(overCount>0)
				{
					newName = fixedText.Substring(0,ComputerNameRange.MaxComputerNameLength - overCount);
				}


			// The zero count keeps the width of the original text as numbers grow. For
			// example, fixed "PC" with "009" yields "PC009", then "PC010".
			int headingZero = Math.Max(0, variableText.Length - variableNumber.ToString().Length);

			switch(VariableType)
			{
				case VariablePosition.Postfix :
					switch(Type)
					{
						case TextType.Alpha:
							newName += variableText;
							IncrementVariableText();
							break;
						case TextType.Numeric:
							// The fixed text is padded with zeros before the number is appended,
							// so "PC" with 2 zeros and 7 becomes "PC007".
							newName = newName.PadRight((newName.Length + headingZero), '0');
							newName += variableNumber.ToString();
							variableNumber++;
							break;
					}
					break;
				case VariablePosition.Prefix:
					switch (Type)
					{
						case TextType.Alpha :
							newName = variableText+newName;
							IncrementVariableText();
							break;

						case TextType.Numeric:
							// For a prefix, zeros are padded on the left of the number, so 7 with
							// "PC" becomes "007PC".
							newName = variableNumber.ToString()+newName;
							newName = newName.PadLeft((newName.Length + headingZero),'0');
							variableNumber++;
							break;

					}
					break;
			}
			// LastName always matches the name just returned, before the counter was advanced.
			lastName = newName;
			return newName;
		}

		private string lastName= "";
		/// <summary>
		/// Gets the last name produced by the GetNextName Method.
		/// </summary>
		public string LastName
		{
			get{return lastName;}
		}

		private void IncrementVariableText()
		{
			string temp = variableText.ToUpper();
			// When every letter is 'Z', the text grows by one letter and resets to all 'A'. For
			// example, "ZZ" becomes "AAA".
			if(variableText.Length == GetCharCount('Z',temp))
			{
				temp = "A";
				for(int i=0; i< variableText.Length; i++)
				{
					temp += "A";
				}
			}
			else
			{
				Encoding encoding = Encoding.ASCII;
				byte[] sb = encoding.GetBytes(temp);

				// This increments like an odd counter from the right: a 'Z' wraps to 'A' and
				// carries left. For example, "AZ" becomes "BA".
				for(int i=sb.Length -1; i>=0; i--)
				{
					if(sb[i]==90)
						sb[i] = 65;
					else
					{
						sb[i] = (byte)(sb[i]+1);
						break;
					}
				}
				temp = encoding.GetString(sb);
			}
			variableText = temp;
		}
		/// <summary>
		/// Gets the Heading Zeros in a Numeric String.
		/// e.g. Returns 2 for 001
		/// </summary>
		private int GetHeadingZeros(string val)
		{
			// This matches only a leading run of '0'. "001" returns 2, and "100" returns 0.
			string pattern = @"^([0])+";
			Match m = Regex.Match(val, pattern);
			return m.Length;
		}
	}
}
