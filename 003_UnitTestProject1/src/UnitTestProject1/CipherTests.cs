/*
 * Unit tests for the Rsa, Rc4, Lfsr and Geffe classes and the string helpers. Each test uses small
 * fixed keys so that its expected outputs can be written out in full.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;
using System.Linq;
using Lab2;

namespace UnitTestProject1
{
    [TestClass]
    public class CipherTests
    {
        [TestMethod]
        public void RsaCryptAndDecrypt()
        {
            var rsa = new Lab4.Rsa(17, 19, 5);
            var text = Enumerable.Range(0, 256).Select(x => (byte)x).ToList();
            List<ushort> secret = rsa.Crypt(text);
            // Each ushort is split into two bytes, high byte first, which is the byte layout
            // DeCrypt is given. All 256 byte values must come back unchanged.
            var bytes = secret.SelectMany(x => new[] { (byte)(x >> 8), (byte)x }).ToList();
            CollectionAssert.AreEqual(text, rsa.DeCrypt(bytes));
        }

        [TestMethod]
        public void RsaHackFindsD()
        {
            var rsa = new Lab4.Rsa(17, 19, 5);
            // The constructor marked "hack" starts from only E and R. It must recover the same D
            // as the key built from 17, 19, 5.
            var hacked = new Lab4.Rsa(rsa.E, rsa.R, "hack");
            Assert.AreEqual(5, hacked.D);
        }

        [TestMethod]
        public void RsaBadKeys()
        {
            // Each argument set differs from the valid 17, 19, 5 in one way: 15 and 21 are not
            // prime, 3·5 = 15 is below 256, 257·263 = 67591 exceeds 65535, and 6 shares a factor
            // with 16·18 = 288.
            Assert.ThrowsException<System.Exception>(() => new Lab4.Rsa(15, 19, 5));
            Assert.ThrowsException<System.Exception>(() => new Lab4.Rsa(17, 21, 5));
            Assert.ThrowsException<System.Exception>(() => new Lab4.Rsa(3, 5, 7));
            Assert.ThrowsException<System.Exception>(() => new Lab4.Rsa(257, 263, 5));
            Assert.ThrowsException<System.Exception>(() => new Lab4.Rsa(17, 19, 6));
        }

        [TestMethod]
        public void Rc4KeyStream()
        {
            var rc4 = new Rc4("75 101 121");
            var expected = new byte[] { 0xEB, 0x9F, 0x77, 0x81, 0xB7, 0x34, 0xCA, 0x72, 0xA7, 0x19 };
            foreach (var b in expected)
                Assert.AreEqual(b, rc4.GetNextByteKey());
        }

        [TestMethod]
        public void LfsrBits()
        {
            // register 100, taps 101: 100 -> 001 -> 011 -> 111 -> 110 -> 101 -> 010 -> 100
            var lfsr = new Lfsr(4, 5, 3);
            foreach (var bit in new byte[] { 1, 0, 0, 1, 1, 1, 0, 1 })
                Assert.AreEqual(bit, lfsr.GetNextBitKey());
            // The eight bits 1,0,0,1,1,1,0,1 listed above are packed with the first bit as the
            // most significant, giving 0b10011101.
            Assert.AreEqual(0b10011101, new Lfsr(4, 5, 3).GetNextByteKey());
        }

        [TestMethod]
        public void GeffeChoosesSecondOrThird()
        {
            // second register gives only 0, third only 1: output is the first register inverted
            var geffe = new Geffe(new Lfsr(4, 5, 3), new Lfsr(0, 5, 3), new Lfsr(7, 7, 3));
            // The first register alone gives 1,0,0,1,1,1,0, as in the Lfsr test, so its inverse is
            // expected here.
            foreach (var bit in new byte[] { 0, 1, 1, 0, 0, 0, 1 })
                Assert.AreEqual(bit, geffe.GetNextBitKey());
        }

        [TestMethod]
        public void HelperStringRoundTrip()
        {
            // Cyrillic and Latin text together check that the conversion to bytes and back loses
            // no characters outside ASCII.
            Assert.AreEqual("Привет, world", "Привет, world".ToByteArray().ToStringCrypto());
        }
    }
}
