/*
 * Encrypts and decrypts byte lists in 8-byte blocks with an IDEA-style cipher. The constructor
 * expands the 128-bit key into a 9x6 table of 16-bit encryption subkeys and derives a decryption
 * table from it. Both directions take the same path: DoAlgoritm packs each block into a 64-bit
 * value, CryptBlock splits it into four words, runs eight IdeaBlock rounds and an output step, and
 * repacks it. Only the key table differs between the two directions. The single IdeaBlock instance
 * is re-keyed every round, so its keys are state shared by all calls.
 */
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
	
		/// <summary>
		/// Reads the encryption rows backwards, so row r inverts row 8-r. Rows 1..7 swap the two
		/// additive keys because each round swaps the middle words; for example, row 3 column 1
		/// comes from encryption row 5 column 2. Row 8 stops after four keys because the output
		/// step has no fifth or sixth key.
		/// </summary>
		private int[,] GetDecryptKeys(int[,] subKeysArray)
		{
			var result = new int[9, 6];
			for (var round = 0; round < 9; round++)
			{
				var encRound = 8 - round;
				var swap = round > 0 && round < 8 ? 1 : 0;
				result[round, 0] = CryptoMath.MultInvers(subKeysArray[encRound, 0]);
				result[round, 1] = CryptoMath.AddInvers(subKeysArray[encRound, 1 + swap]);
				result[round, 2] = CryptoMath.AddInvers(subKeysArray[encRound, 2 - swap]);
				result[round, 3] = CryptoMath.MultInvers(subKeysArray[encRound, 3]);
				if (round == 8) break;
				result[round, 4] = subKeysArray[encRound - 1, 4];
				result[round, 5] = subKeysArray[encRound - 1, 5];
			}
			return result;
		}

		/// <summary>
		/// Fills 52 subkeys row by row, so row 8 only gets columns 0..3 (i = 48..51). Before every
		/// eighth subkey the key is shifted left by 25 bits.
		/// </summary>
		private int[,] GetSubKeys(Int128 key)
		{
			var result = new int[9,6];
			for (var i = 0; i < 52; i++)
			{
				if (i > 0 && i % 8 == 0) key <<= 25;
				result[i / 6, i % 6] = (int)((key << 16 * (i % 8 + 1)) & 0xFFFF).Low;
			}
			return result;
		}

		private ulong CryptBlock(ulong text, int[,] subKeys)
		{
			var textArray = GetTextArray(text);

			for (var round = 0; round < 8; round++)
			{
				ideaBlock.Key1 = subKeys[round, 0];
				ideaBlock.Key2 = subKeys[round, 1];
				ideaBlock.Key3 = subKeys[round, 2];
				ideaBlock.Key4 = subKeys[round, 3];
				ideaBlock.Key5 = subKeys[round, 4];
				ideaBlock.Key6 = subKeys[round, 5];
				textArray = ideaBlock.Crypt(textArray);
			}

			// последний раунд без перестановки средних слов
			return GetText(new[]
			{
				CryptoMath.MultMod16(textArray[0], subKeys[8, 0]),
				CryptoMath.AddMod16(textArray[2], subKeys[8, 1]),
				CryptoMath.AddMod16(textArray[1], subKeys[8, 2]),
				CryptoMath.MultMod16(textArray[3], subKeys[8, 3])
			});
		}

		private List<byte> DoAlgoritm(List<byte> text, int[,] subKeys)
		{
			var result = new List<byte>();
			// Each block is packed big-endian, first byte highest. Trailing bytes that do not fill
			// a block are dropped, so 13 input bytes give 8 output bytes.
			for (var i = 0; i + 8 <= text.Count; i += 8)
			{
				ulong block = 0;
				for (var j = 0; j < 8; j++)
					block = (block << 8) + text[i + j];

				block = CryptBlock(block, subKeys);

				for (var shift = 56; shift >= 0; shift -= 8)
					result.Add((byte)(block >> shift));
			}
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
			foreach (var word in textArray)
				text = (text << 16) + (ulong)word;
			return text;
		}

		private static int[] GetTextArray(ulong text)
		{
			var result = new int[4];
			for (var i = 0; i < 4; i++)
				result[i] = (int)(text >> 48 - 16 * i) & 0xFFFF;

			return result;
		}
	}
}
