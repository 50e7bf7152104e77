/*
 * Unit tests check a modular multiplicative inverse helper and two block cipher classes from Lab3.
 * Each cipher test builds a cipher from an Int128 key and runs Crypt on a byte list. It then
 * either compares the output with fixed expected bytes, or passes it to Decrypt on the same object
 * and compares the result with the plaintext. The random tests draw a new key and new data on
 * every run, so a failure may not repeat on the next run.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;

namespace UnitTestProject1
{
    [TestClass]
    public class UnitTest1
    {
        [TestMethod]
        public void MultyInvers()
        {
            // Each case checks that a*x mod m is 1: 2*3=6 and 6 mod 5 is 1; 7*3=21 and 21 mod 20
            // is 1; 5*17=85, which is 4*21+1.
            Assert.AreEqual(3, Lab4.CryptoMath.MultInvers(2, 5));
            Assert.AreEqual(3, Lab4.CryptoMath.MultInvers(7, 20));
            Assert.AreEqual(17, Lab4.CryptoMath.MultInvers(5, 21));
        }

        [TestMethod]
        public void DecryptRandomMod8()
        {
            var rand = new System.Random();
            // Both key halves come from NextDouble scaled to ulong.MaxValue, so each run uses a
            // different key.
            var idea = new Lab3.IdeaWithAdding(new Lab3.Int128((ulong)(rand.NextDouble() * ulong.MaxValue),
                                                               (ulong)(rand.NextDouble() * ulong.MaxValue)));
            // Next(255) returns 0 to 254, so size is a multiple of 8 from 0 to 2032, and an empty
            // input is possible.
            int size = rand.Next(255) * 8;
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < size; ++i)
                bytes.Add((byte)rand.Next(255));
            List<byte> bytes2 = idea.Crypt(bytes);
            bytes2 = idea.Decrypt(bytes2);
            // Each decrypted byte is compared with the original byte at the same index.
            for (int i = 0; i < bytes2.Count; ++i)
                Assert.AreEqual(bytes[i], bytes2[i]);
        }

        [TestMethod]
        public void DecryptRandom()
        {
            var rand = new System.Random();
            var idea = new Lab3.IdeaWithAdding(new Lab3.Int128((ulong)(rand.NextDouble() * ulong.MaxValue),
                                                               (ulong)(rand.NextDouble() * ulong.MaxValue)));
            // Here size is any value from 0 to 254, so it is often not a multiple of 8; the count
            // assertion below checks that Decrypt gives back exactly the input length.
            int size = rand.Next(255);
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < size; ++i)
                bytes.Add((byte)rand.Next(255));
            List<byte> bytes2 = idea.Crypt(bytes);
            bytes2 = idea.Decrypt(bytes2);
            Assert.AreEqual(bytes.Count, bytes2.Count, "Count is not equal");
            for (int i = 0; i < bytes2.Count; ++i)
                Assert.AreEqual(bytes[i], bytes2[i]);
        }

        [TestMethod]
        public void Crypt()
        {
            // With a fixed key, the ciphertext is deterministic and can be compared with literal
            // bytes.
            Lab3.Idea idea = new Lab3.Idea(new Lab3.Int128(281483566841860ul, 1407400653815816ul));
            List<byte> msg1 = new List<byte>();
            msg1.Add(0);
            msg1.Add(0);
            msg1.Add(0);
            msg1.Add(1);
            msg1.Add(0);
            msg1.Add(2);
            msg1.Add(0);
            msg1.Add(3);
            // The second eight bytes repeat the first eight.
            msg1.Add(0);
            msg1.Add(0);
            msg1.Add(0);
            msg1.Add(1);
            msg1.Add(0);
            msg1.Add(2);
            msg1.Add(0);
            msg1.Add(3);
            List<byte> msg2 = idea.Crypt(msg1);
            Assert.AreEqual(17, msg2[0]);
            Assert.AreEqual(251, msg2[1]);
            Assert.AreEqual(237, msg2[2]);
            Assert.AreEqual(43, msg2[3]);
            Assert.AreEqual(1, msg2[4]);
            Assert.AreEqual(152, msg2[5]);
            Assert.AreEqual(109, msg2[6]);
            Assert.AreEqual(229, msg2[7]);
            // Expected bytes 8 to 15 repeat bytes 0 to 7, so the two identical 8-byte input blocks
            // must encrypt to identical output no matter where they sit.
            Assert.AreEqual(17, msg2[8]);
            Assert.AreEqual(251, msg2[9]);
            Assert.AreEqual(237, msg2[10]);
            Assert.AreEqual(43, msg2[11]);
            Assert.AreEqual(1, msg2[12]);
            Assert.AreEqual(152, msg2[13]);
            Assert.AreEqual(109, msg2[14]);
            Assert.AreEqual(229, msg2[15]);
        }

        [TestMethod]
        public void CryptAndDecrypt()
        {
            // Same key and plaintext as the Crypt test, so the same ciphertext is expected.
            Lab3.Idea idea = new Lab3.Idea(new Lab3.Int128(281483566841860ul, 1407400653815816ul));
            List<byte> msg1 = new List<byte>();
            msg1.Add(0);
            msg1.Add(0);
            msg1.Add(0);
            msg1.Add(1);
            msg1.Add(0);
            msg1.Add(2);
            msg1.Add(0);
            msg1.Add(3);
            msg1.Add(0);
            msg1.Add(0);
            msg1.Add(0);
            msg1.Add(1);
            msg1.Add(0);
            msg1.Add(2);
            msg1.Add(0);
            msg1.Add(3);
            List<byte> msg2 = idea.Crypt(msg1);
            Assert.AreEqual(17, msg2[0]);
            Assert.AreEqual(251, msg2[1]);
            Assert.AreEqual(237, msg2[2]);
            Assert.AreEqual(43, msg2[3]);
            Assert.AreEqual(1, msg2[4]);
            Assert.AreEqual(152, msg2[5]);
            Assert.AreEqual(109, msg2[6]);
            Assert.AreEqual(229, msg2[7]);
            Assert.AreEqual(17, msg2[8]);
            Assert.AreEqual(251, msg2[9]);
            Assert.AreEqual(237, msg2[10]);
            Assert.AreEqual(43, msg2[11]);
            Assert.AreEqual(1, msg2[12]);
            Assert.AreEqual(152, msg2[13]);
            Assert.AreEqual(109, msg2[14]);
            Assert.AreEqual(229, msg2[15]);
            // Decrypt runs on the same instance and key, so it must restore msg1 byte for byte.
            msg2 = idea.Decrypt(msg2);
            for (int i = 0; i < msg2.Count; ++i)
                Assert.AreEqual(msg1[i], msg2[i]);
        }
    }
}
