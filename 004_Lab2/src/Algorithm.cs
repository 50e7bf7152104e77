/*
 * Builds each key byte from eight calls to the subclass's bit source, the first bit drawn landing
 * highest.
 */
namespace Lab2
{
    public abstract class Algorithm : IKeyCreater
    {
        public abstract byte GetNextBitKey();
        public byte GetNextByteKey()
        {
            byte c = 0;
            for (int i = 0; i < 8; i++)
            {
                // Shifting before adding means bits 1 then seven 0s yield 128.
                c <<= 1;
                c += GetNextBitKey();
            }
            return c;
        }
    }
}
