/*
 * Combines three registers into one key stream. Each call draws one value from every register and
 * shifts it into that register's history byte. It returns the second register's value when the
 * first register gives 1, and otherwise the third register's value.
 */
namespace Lab2
{
    public class Geffe : Algorithm
    {
        private readonly Lfsr key1;
        private readonly Lfsr key2;
        private readonly Lfsr key3;

        private byte a;
        private byte b;
        private byte d;

        public Geffe(Lfsr key1, Lfsr key2, Lfsr key3)
        {
            this.key1 = key1;
            this.key2 = key2;
            this.key3 = key3;
        }

        public byte Byte1
        {
            get { return a; }
            set { a = value; }
        }

        public byte Byte2
        {
            get { return b; }
            set { b = value; }
        }

        public byte Byte3
        {
            get { return d; }
            set { d = value; }
        }

        public override byte GetNextBitKey()
        {
            byte x = key1.GetNextBitKey();
            byte y = key2.GetNextBitKey();
            byte z = key3.GetNextBitKey();

            // The left shift drops the top bit, so each byte keeps only the last eight draws, with
            // the newest in the lowest bit.
            Byte1 = (byte) (Byte1 << 1);
            Byte1 += x;

            Byte2 = (byte)(Byte2 << 1);
            Byte2 += y;

            Byte3 = (byte)(Byte3 << 1);
            Byte3 += z;


            return x == 1 ? y : z;
        }

    }
}
