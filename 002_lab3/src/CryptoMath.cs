using System;

namespace Lab4
{
	public static class CryptoMath
	{
		private const int twoPow16 = 65536;

		/// <summary>
		/// Сложение по модулю
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static int AddMod16(int a, int b)
		{
			return (a + b) % twoPow16;
		}

		/// <summary>
		/// Умножение по модулю
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static int MultMod16(int a, int b)
		{
			a = a == 0 ? twoPow16 : a;
			b = b == 0 ? twoPow16 : b;

			return (ushort) ((long) a * b % (twoPow16 + 1));
		}

		/// <summary>
		/// Получение первого делителя
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		public static int GetFirstDivisior(int r)
		{
			var max = (int) Math.Floor(Math.Sqrt(r));

			for (var i = 2; i <= max; i++)
			{
				if (r % i == 0)
				{
					return i;
				}
			}

			return 0;
		}

		/// <summary>
		/// Получение аддитивной инверсии в кольце целых чисел по модулю n
		/// </summary>
		/// <param name="a"></param>
		/// <param name="n"></param>
		/// <returns></returns>
		public static int AddInvers(int a, int n)
		{
			return n - a;
		}

		/// <summary>
		/// алгоритм Евклида: наибольший общий делитель чисел a и b
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static int Gcd(int a, int b)
		{
			while (b != 0)
			{
				var temp = a % b;
				a = b;
				b = temp;
			}
			return a;
		}

		/// <summary>
		/// Получение мультипликативной инверсии в кольце целых чисел по модулю n (обратный элемент)
		/// </summary>
		/// <param name="a"></param>
		/// <param name="n"></param>
		/// <returns></returns>
		public static int MultInvers(int a, int n)
		{
			var prevModule = n;
			var module = a;
			var prevCorrectCoef = 0;
			var correctCoef = 1;
			while (module > 1)
			{
				var division = prevModule / module;
				var ostatok = prevModule % module;
				var count = prevCorrectCoef - division * correctCoef;

				prevModule = module;
				module = ostatok;
				prevCorrectCoef = correctCoef;
				correctCoef = count;
			}
			return correctCoef < 0 ? correctCoef + n: correctCoef;
		}

		/// <summary>
		/// Быстрое возведение в степень по модулю
		/// </summary>
		/// <param name="a"></param>
		/// <param name="z"></param>
		/// <param name="m"></param>
		/// <returns></returns>
		public static int QuickPow(int a, int z, int m)
		{
			var mResult = 1; // Число возводится в нулевую степень равно единице (M^0 = 1)
			while (z != 0)
			{
				while (z%2 == 0)
				{
					z /= 2;
					a = (int) ((long) a*a%m); // а = а^2 mod m
				}
				z--;
				mResult = (int) ((long) mResult*a%m);
			}

			return (ushort) mResult;
		}
	}
}
