/*
 * Performs one cipher round on four 16-bit words using the six keys set beforehand through the
 * properties. It mixes words with keys 1..4, then runs the multiply-add step with keys 5 and 6,
 * XORs its two results into the words, and swaps the middle pair. The caller's array is left
 * unchanged.
 */
namespace Lab3
{
	public class IdeaBlock
	{
		public int Key1 { get; set; }
		public int Key2 { get; set; }
		public int Key3 { get; set; }
		public int Key4 { get; set; }
		public int Key5 { get; set; }
		public int Key6 { get; set; }

		public int[] Crypt(int[] text)
		{
			var result = new []{text[0], text[1], text[2], text[3]};

			#region Алгоритм

			result[0] = Lab4.CryptoMath.MultMod16(result[0], Key1);
			result[1] = Lab4.CryptoMath.AddMod16(result[1], Key2);
			result[2] = Lab4.CryptoMath.AddMod16(result[2], Key3);
			result[3] = Lab4.CryptoMath.MultMod16(result[3], Key4);

			
			var l = result[0] ^ result[2];
			var m = result[1] ^ result[3];

			l = Lab4.CryptoMath.MultMod16(l, Key5);
			m = Lab4.CryptoMath.AddMod16(l, m);

			m = Lab4.CryptoMath.MultMod16(m, Key6);
			l = Lab4.CryptoMath.AddMod16(m, l);


			// m goes into words 0 and 2 and l into words 1 and 3.
			result[0] ^= m;
			result[1] ^= l;
			result[2] ^= m;
			result[3] ^= l;


			var n = result[1];
			result[1] = result[2];
			result[2] = n;
			#endregion
			return result;
		}

	}
}
