/*
 * Loads a byte table once from an embedded resource, then reads length-prefixed UTF-16 strings out
 * of it by byte offset and interns each one.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace A
{
	internal partial class StringTable
	{
		/// <summary>
		/// Data is filled once from the manifest resource named by the Base64 text, passed through
		/// NTWB.J with 97; Get relies on it being set.
		/// </summary>
		static StringTable()
		{
			if (StringTable.Data == null)
			{
				string s = "RXJwV2ViLlNlcnZpY2VzJA==";
				byte[] bytes = Convert.FromBase64String(s);
				s = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
				Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(s);
				StringTable.Data = NTWB.J(97L, manifestResourceStream);
			}
		}

		internal static string Get(int offset)
		{
			int length = 0;
			// When the top bit is clear, the prefix is one byte holding a length from 0 to 127.
			if ((StringTable.Data[offset] & 128) == 0)
			{
				length = (int)StringTable.Data[offset];
				offset++;
			}
			else if ((StringTable.Data[offset] & 64) == 0)
			{
				// When the top bits are 10, the length has 14 bits over two bytes: 0x81 0x02 gives
				// 258 bytes, which is 129 characters.
				length = ((int)(StringTable.Data[offset] & 127) << 8);
				length |= (int)StringTable.Data[offset + 1];
				offset += 2;
			}
			else
			{
				// When the top bits are 11, the length has 30 bits over four bytes.
				length = ((int)(StringTable.Data[offset] & 63) << 24);
				length |= ((int)StringTable.Data[offset + 1] << 16);
				length |= ((int)StringTable.Data[offset + 2] << 8);
				length |= (int)StringTable.Data[offset + 3];
				offset += 4;
			}
			if (length < 1)
			{
				return string.Empty;
			}
			// The length counts bytes, not characters, starting just after the prefix.
			string s = Encoding.Unicode.GetString(StringTable.Data, offset, length);
			return string.Intern(s);
		}

		internal static readonly byte[] Data;
	}
}
