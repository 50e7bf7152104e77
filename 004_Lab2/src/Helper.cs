/*
 * Extension methods that turn strings into byte arrays, either as two bytes per char or as
 * space-separated decimal numbers for the RC4 key, and turn byte pairs back into text.
 */
using System;
using System.Linq;
using System.Text;


namespace Lab2
{
    public static class Helper
    {
        public static byte[] ToByteArray(this string s)
        {
            // Each char becomes its two BitConverter bytes, in the machine's byte order.
            return s.Aggregate(new byte[0], (acc, c) => acc.Concat(BitConverter.GetBytes(c)).ToArray());
        }

        public static byte[] ToRc4ByteArray(this string s)
        {
            var strs = s.Split(' ');
            return strs.Where(x => x != "").Select(byte.Parse).ToArray();
        }

        public static string ToStringCrypto(this byte[] s)
        {
            var text = "";
            // A trailing odd byte is dropped, so every ToChar call reads a full pair.
            int n = s.Length % 2 == 0 ? s.Length : s.Length - 1;
            for (int i = 0; i < n; i += 2)
            {
                text += BitConverter.ToChar(s, i);
            }
            return text;
        }

    }
}
