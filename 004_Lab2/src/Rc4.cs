/*
 * Produces an RC4 key stream. The constructor parses the key and shuffles a 256-entry permutation
 * with it. Each later call swaps two entries and returns one byte.
 */
namespace Lab2
{
    public class Rc4 : IKeyCreater
    {
        private readonly byte[] s;
        private int keyI = 0;
        private int keyJ = 0;

        public Rc4(string key)
        {
            var keys = key.ToRc4ByteArray();

            s = new byte[256];

            for (int i = 0; i < 256; i++)
            {
                s[i] = (byte) i;
            }

            var j = 0;

            for (int i = 0; i < 256; i++)
            {
                // Key bytes repeat cyclically, so a 3-byte key supplies indexes 0,1,2,0,1,2 and so
                // on.
                j = (j + s[i] + keys[i%keys.Length])%256;
                byte ss = s[i];
                s[i] = s[j];
                s[j] = ss;
            }
        }

        public byte GetNextByteKey()
        {
            keyI = (keyI+1)%256;
            keyJ = (keyJ+s[keyI])%256;
            byte ss = s[keyI];
            s[keyI] = s[keyJ];
            s[keyJ] = ss;

            return s[(s[keyI]+s[keyJ])%256];
        }
    }
}
