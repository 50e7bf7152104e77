/*
 * Frames bytes into bit-level packets and recovers them. Packaging splits the input into chunks,
 * and MakePacket appends a CRC-8 byte, bit-stuffs it and wraps it in startFlag on both ends.
 * Unpackaging removes the stuffing and checks the CRC.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace lab3
{
    class Package
    {
        public static bool[] startFlag = { false, true, true, true, true, true, true, false };

        public static bool[] stuffingFlag = { false, true, true, true, true, true, true };

        public static bool insertBit = true;

        public static byte[] Packaging(byte[] data, int maxPacketLength)
        {
            List<byte> res = new List<byte>();

            // For 5 bytes and a length of 2, the packets carry 2, 2 and 1 bytes.
            for (int i = 0; i < data.Length; i += maxPacketLength)
            {
                byte[] nextpacket = MakePacket(data.Skip(i).Take(maxPacketLength).ToArray());
                res.AddRange(nextpacket);
            }
            return res.ToArray();
        }

        public static byte[] MakePacket(byte[] data)
        {
            byte crc = CRC.getCRC8(data, 49);
            List<byte> list = new List<byte>(data);
            list.Add(crc);
            List<bool> blist = Stuffing.BitStuffing(list.ToArray(), stuffingFlag, insertBit);
            BitArray packetBitArray = new BitArray(startFlag);
            // Grows the array from the 8 leading flag bits to fit the stuffed payload plus the
            // trailing flag.
            packetBitArray.Length += (blist.Count + startFlag.Length);

            for (int i = 0; i < blist.Count; i++)
                packetBitArray[i + startFlag.Length] = blist[i];

            for (int i = 0; i < startFlag.Length; i++)
                packetBitArray[startFlag.Length + blist.Count + i] = startFlag[i];

            return BitOperations.BitArrayToByteArray(packetBitArray);
        }

        public static byte[] Unpackaging(List<bool> data)
        {
            byte[] bytearray = Stuffing.DeStuffing(data, stuffingFlag);

            byte crc = CRC.getCRC8(bytearray, 49);
            // The CRC over data plus its own CRC byte is zero when intact, so the last byte is
            // dropped; otherwise the result is empty.
            if (crc == 0)
                return bytearray.Take(bytearray.Length - Marshal.SizeOf(crc)).ToArray();
            return new byte[0];
        }
    }
}
