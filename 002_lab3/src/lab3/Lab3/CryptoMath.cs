/*
 * Does 16-bit modular arithmetic: addition modulo 65536, multiplication modulo the prime 65537
 * with 0 standing for 65536, and their inverses.
 */
namespace Lab3
{
    public static class CryptoMath
    {
        const int twoPow16 = 65536;

        public static int AddMod16(int a, int b)
        {
            return (a + b) % twoPow16;
        }

        public static int MultMod16(int a, int b)
        {
            a = a == 0 ? twoPow16 : a;
            b = b == 0 ? twoPow16 : b;

            // The ushort cast turns a product of 65536 back into 0.
            return (ushort)((long)a * b % 65537);
        }

        public static int AddInvers(int a)
        {
            return twoPow16 - a;
        }

        public static int MultInvers(int a)
        {
            // Because 65537 is prime, Fermat's little theorem makes a^65535 the inverse of a.
            return QuickPow(a, 65535, 65537);
        }

        private static int QuickPow(int a, int z, int m)
        {
            int b = 1;

            while (z != 0)
            {
                // Square-and-multiply keeps b times a^z unchanged while z shrinks.
                while (z % 2 == 0)
                {
                    z /= 2;
                    a = (int)((long)a * a % m);
                }
                z--;
                b = (int)((long)b * a % m);
            }
            return (ushort)b;
        }
    }
}
