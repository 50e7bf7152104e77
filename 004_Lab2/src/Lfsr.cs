/*
 * Generates a keystream one bit per call from a shift register of bitCount bits: it outputs the
 * top bit, shifts left and feeds in the XOR of the tapped bits.
 */
using System;

namespace Lab2
{
    public class Lfsr : Algorithm
    {
        private long startState;
        /// <summary>
        /// Tap mask as a binary string padded to bitCount digits, so index 0 lines up with the
        /// highest state bit.
        /// </summary>
        private char[] polinom;
        private int bitCount;
        private long currentState;
        private long bitCountMask;
        private long key;

        public Lfsr(long startState, long polinom, int bitCount)
        {
            this.startState = startState;
            this.polinom = Convert.ToString(polinom, 2).PadLeft(bitCount, '0').ToCharArray();
            this.bitCount = bitCount;

            // Builds bitCount low one bits; for example, 4 gives 1111 (15).
            bitCountMask = 0;
            for (int i = 0; i < bitCount; i++)
            {
                bitCountMask = bitCountMask << 1;
                bitCountMask++;
            }

            currentState = startState;
            key = 0;
        }

        public override byte GetNextBitKey()
        {
            // Subtraction binds before the shift, so this reads bit bitCount-1, the leftmost
            // register bit.
            long answer = currentState >> bitCount - 1 & 1;

            int newBit = 0;

            int i = -1;

            // Walks the state from the highest bit down and XORs each bit whose matching
            // polynomial digit is 1.
            foreach (var c in Convert.ToString(currentState, 2).PadLeft(bitCount, '0'))
            {
                i++;
                if (i < bitCount && polinom[i] == '1') newBit ^= (c - '0');
            }


            currentState = currentState << 1;
            // Masking drops the bit shifted past the top, and the feedback bit then fills the
            // freed lowest position.
            currentState = currentState & bitCountMask;
            currentState += newBit;

            return (byte) answer;
        }

    }
}
