/*
 * Encrypts bytes one at a time with RSA over a modulus R below 65536, so each ciphertext fits in a
 * ushort. Keys come from one of three constructors. The first checks primes p and q and computes E
 * from d. The second holds only d and r for decrypting. The third factors r to recover D from e.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lab4
{
	public class Rsa
	{
		/// <summary>
		/// Число R
		/// </summary>
		public int R { get; private set; }

		/// <summary>
		/// Первое простое число
		/// </summary>
		public int P { get; private set; }

		/// <summary>
		/// Второе простое число
		/// </summary>
		public int Q { get; private set; }

		/// <summary>
		/// Секретный ключ
		/// </summary>
		public int D { get; private set; }

		/// <summary>
		/// Открытый ключ
		/// </summary>
		public int E { get; private set; }

		/// <summary>
		/// Функция Эйлера
		/// </summary>
		public int PhiR { get; private set; }


		public Rsa(int p, int q, int d)
		{
			if (CryptoMath.GetFirstDivisior(p) != 0) throw new Exception("p должно быть простым числом"); 
			P = p;
			if (CryptoMath.GetFirstDivisior(q) != 0) throw new Exception("q должно быть простым числом");
			Q = q;
			// The range 256..65535 keeps every byte value below R and every result within 16 bits.
			if (p*q < 256) throw new Exception("p*q должно быть больше 255");
			if (p * q > 65535) throw new Exception("p*q должно быть меньше 65536");
			R = p*q;
			PhiR = (p - 1)*(q - 1);
			if (CryptoMath.Gcd(d, PhiR) != 1) throw new Exception("d должно быть взаимно простым с функцией Эйлера от r");
			D = d;
			// Example: p=17, q=19 gives R=323 and PhiR=288; with d=5, E=173 because 5*173 = 865 =
			// 3*288 + 1.
			E = CryptoMath.MultInvers(d, PhiR);
		}
		
		public Rsa(int d, int r)
		{
			P = 0;
			Q = 0;
			D = d;
			R = r;
			PhiR = 0;
			E = 0;
		}

		/// <summary>
		/// Takes the smallest divisor of r as P. A prime r gives P = 0, and then R/P throws.
		/// </summary>
		public Rsa(int e, int r, string hack)
		{
			R = r;
			E = e;
			P = CryptoMath.GetFirstDivisior(r);
			Q = R/P;
			PhiR = (P - 1)*(Q - 1);
			D = CryptoMath.MultInvers(E, PhiR);
		}
		

		/// <summary>
		/// Шифрование
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public List<ushort> Crypt(List<byte> text)
		{
			return text.Select(t => (ushort)CryptoMath.QuickPow(t, E, R)).ToList();
		}

		/// <summary>
		/// Расшифрование
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public List<byte> DeCrypt(List<byte> text)
		{
			var result = new List<byte>();

			// Reads pairs of bytes, high byte first, into one value each, so an even byte count is
			// expected; for example, 0x12, 0x34 becomes 0x1234.
			for (var i = 0; i < text.Count; i+= 2)
			{
				var ushortval = (ushort)(text[i + 1] + (text[i] << 8));
				result.Add((byte) CryptoMath.QuickPow(ushortval, D, R));
			}

			return result;
		}
	}
}
