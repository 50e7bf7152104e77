using System;
using System.Collections.Generic;

namespace Lab3
{
	public class Idea
	{
		public readonly int[,] CryptKeys;

		public readonly int[,] DecryptKeys;

		private readonly IdeaBlock ideaBlock;

		public Idea(Int128 key)
		{
			ideaBlock = new IdeaBlock();
			CryptKeys = GetSubKeys(key);
			DecryptKeys = GetDecryptKeys(CryptKeys);
		}
	
		private int[,] GetDecryptKeys(int[,] subKeysArray)
		{
			var result = new int[9, 6];
			return result;
		}

		private int[,] GetSubKeys(Int128 key)
		{
			var result = new int[9,6];
			return result;
		}

		private ulong CryptBlock(ulong text, int[,] subKeys)
		{
			var textArray = GetTextArray(text);

			return GetText(textArray);
		}

		private List<byte> DoAlgoritm(List<byte> text, int[,] subKeys)
		{
			var result = new List<byte>();
			return result;
		}

		/// <summary>
		/// Шифрование
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public virtual List<byte> Crypt(List<byte> text)
		{
			return DoAlgoritm(text, CryptKeys);
		}

		/// <summary>
		/// Расшифрование
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public virtual List<byte> Decrypt(List<byte> text)
		{
			return DoAlgoritm(text, DecryptKeys);
		}

		private ulong GetText(int[] textArray)
		{
			UInt64 text = 0;
			return text;
		}

		private static int[] GetTextArray(ulong text)
		{
			var result = new int[4];

			return result;
		}
	}
}
