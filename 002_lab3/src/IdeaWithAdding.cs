/*
 * Adds zero padding so input of any length is encrypted, storing the pad count as one extra
 * trailing byte. Because the methods use new, calling them through an Idea reference runs the
 * unpadded base versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lab3
{
	public class IdeaWithAdding : Idea
	{
		public IdeaWithAdding(Int128 key) : base(key)
		{
		}

		public new List<byte> Crypt(List<byte> text)
		{
			var dopBytes = (byte)(text.Count%8);

			// For 13 bytes, 13 % 8 = 5, so 3 zeros are added; the 16 encrypted bytes plus the
			// count 3 give 17 bytes.
			dopBytes = dopBytes == 0 ? (byte) 0 : (byte) (8 - dopBytes);

			var textDop = new List<byte>(text);
			textDop.AddRange(Enumerable.Repeat((byte) 0, dopBytes));
			 
			var result = base.Crypt(textDop);

			result.Add(dopBytes);
			return result;
		}

		/// <summary>
		/// Расшифрование
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public new virtual List<byte> Decrypt(List<byte> text)
		{
			var textDop = new List<byte>(text);
			// A remainder of 1 means a trailing count byte. It is removed, the rest is decrypted,
			// and that many padding bytes are cut off the end.
			if ((text.Count % 8) == 1)
			{
				var val = text[text.Count-1];
				textDop.RemoveAt(text.Count - 1);
				var decText = base.Decrypt(textDop);
				decText.RemoveRange(decText.Count - val, val);
				return decText;
			}

			var dopBytes = (byte)(text.Count % 8);

			// Otherwise any partial tail is trimmed before decrypting.
			textDop.RemoveRange(textDop.Count - dopBytes, dopBytes);

			return base.Decrypt(textDop);
		}
	}
}
