/*
 * Sums a series for cos(√x) − e^(−x) until a term drops to the entered precision, then prints the
 * sum beside the direct value. Each Execute call overwrites the shared static fields.
 */
namespace task2_var30
{
	using System.Numerics;
	using System.Runtime.CompilerServices;

	public class task2_var30
	{
		public static double x;
		public static double e;
		public static double s;
		public static double y;
		public static int n;
		public static double i;
		public static double j;
		public static int cnti;
		public static int cntj;
		public static double a;
		public static double k;
		public static bool initialized=false;

		public task2_var30()
		{
		}

		public static void Execute()
		{
			PABCSystem.PABCSystem.Writeln("Введите значение x");
			PABCSystem.PABCSystem.Read(ref x);
			PABCSystem.PABCSystem.Readln();
			PABCSystem.PABCSystem.Writeln("Введите точность");
			PABCSystem.PABCSystem.Read(ref e);
			PABCSystem.PABCSystem.Readln();
			// Accepts only 0 < x ≤ 1 and e > 0.
			if (!(x > 0) || x > 1 || !(e > 0))
			{
				PABCSystem.PABCSystem.Writeln("Неверно заданы исходные данные");
			}
			else
			{
				// Term n is (−x)^n(1/n! − 1/(2n)!), built from k, i = n! and j = (2n)!; term 1 is
				// x/2, so the loop starts at n = 2.
				a = x * 0.5;
				s = a;
				i = 2;
				j = 24;
				k = x;
				cnti = 2;
				cntj = 4;
				// The term that first fails this test has already been added to s.
				while (PABCSystem.PABCSystem.Abs(a) > e)
				{
					k = k * (-x);
					a = k * (1 / i - 1 / j);
					s = s + a;
					i = i * (cnti + 1);
					// For x = 0.5, n = 2 adds −0.25·(1/2 − 1/24) ≈ −0.1146, then i becomes 3! and
					// j becomes 24·5·6 = 720.
					j = j * (cntj + 1) * (cntj + 2);
					cnti = cnti + 1;
					cntj = cntj + 2;
				}
				y = PABCSystem.PABCSystem.Cos(PABCSystem.PABCSystem.Sqrt(x)) - PABCSystem.PABCSystem.Exp(-x);
				PABCSystem.PABCSystem.Writeln("Значение суммы ряда =            ", s);
				PABCSystem.PABCSystem.Writeln("Значение по кнтрольной формуле = ", y);
			}

		}

		public static void InitModule()
		{
			// The flag makes repeated calls do nothing.
			if (!initialized)
			{
				initialized = true;
				PABCSystem.PABCSystem.IsConsoleApplication = true;
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
				PABCSystem_implementation______.PABCSystem_implementation______.InitModule();
				PABCExtensions_implementation______.PABCExtensions_implementation______.InitModule();
			}
		}

		public static void FinalizeModule()
		{
		}

	}
}
