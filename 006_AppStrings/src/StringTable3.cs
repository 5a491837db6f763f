/*
 * Decodes numbered strings by fetching an encoded string from StringTable2, XORing each character
 * with a key derived from the assembly's public key token, and caching the result per slot. The
 * static constructor builds the key and the nine-slot cache before any DecodeString call runs.
 */
using System.Reflection;

namespace App.Strings
{
	internal sealed class StringTable3
	{
		private static readonly char[] key;

		private static readonly string[] cache;

		static StringTable3()
		{
			byte[] token = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
			int length = token.Length;
			char[] chars = new char[length];
			for (int i = 0; i < length; i++)
			{
				int value = token[i] & 255;
				// Shift binds tighter than XOR, so a byte of 0x12 becomes 0x12 ^ 0x120 = 0x132.
				chars[i] = (char)(value ^ value << 4);
			}
			key = chars;
			cache = new string[9];
		}

		internal static string DecodeString(int id)
		{
			// The resulting index must fall in 0–8, the bounds of the cache.
			int index = id ^ 456522326;
			string text = cache[index];
			if (text != null)
			{
				return text;
			}
			string encoded;
			switch (index)
			{
			case 0:
				encoded = StringTable2.Lookup(1038571522);
				break;
			case 1:
				encoded = StringTable2.Lookup(1038571523);
				break;
			case 2:
				encoded = StringTable2.Lookup(1038571520);
				break;
			case 3:
				encoded = StringTable2.Lookup(1038571521);
				break;
			case 4:
				encoded = StringTable2.Lookup(1038571526);
				break;
			case 5:
				encoded = StringTable2.Lookup(1038571527);
				break;
			case 6:
				encoded = StringTable2.Lookup(1038571524);
				break;
			case 7:
				encoded = StringTable2.Lookup(1038571525);
				break;
			case 8:
				encoded = StringTable2.Lookup(1038571530);
				break;
			default:
				encoded = null;
				break;
			}
			char[] chars = new char[encoded.Length];
			char[] keyChars = key;
			int keyLength = keyChars.Length;
			for (int i = 0; i < chars.Length; i++)
			{
				// The key position is offset by the raw id rather than the index, and wraps modulo
				// the token length.
				chars[i] = (char)(ushort)(encoded[i] ^ keyChars[(i + id) % keyLength]);
			}
			text = new string(chars);
			cache[index] = text;
			return text;
		}
	}
}
