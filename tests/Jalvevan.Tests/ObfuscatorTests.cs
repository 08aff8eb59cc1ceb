/*
 * Checks the result encoder's output by undoing it by hand, and checks that the salt depends on
 * both the version and the device id. It needs no engine state, so it does not derive from
 * Harness.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Jalvevan.ResultHash;
using Xunit;

namespace Jalvevan.Tests
{
    public class ObfuscatorTests
    {
        [Fact]
        public void EncodedPayloadIsTheGzipOfTheInputUnderTheRunningXor()
        {
            byte[] input = Encoding.UTF8.GetBytes("{\"guid\":\"abc\",\"download\":1234}");
            byte[] seed = { 0x0A, 0xFF, 0x31 };

            byte[] payload = Convert.FromBase64String(new Obfuscator().encode("0AFF31", input));

            byte[] gzip = new byte[payload.Length];
            byte previous = 0;
            // Each payload byte is XORed with the payload byte before it, and in the first three
            // positions also with the seed byte; for example gzip[0] is payload[0] ^ 0x0A.
            for (int i = 0; i < payload.Length; i++)
            {
                byte key = i < seed.Length ? seed[i] : (byte)0;
                gzip[i] = (byte)(payload[i] ^ previous ^ key);
                previous = payload[i];
            }
            // Two fixed gzip header bytes (extra flags and operating system) show the unmasked
            // bytes form a gzip stream before it is inflated.
            Assert.Equal(0, gzip[8]);
            Assert.Equal(3, gzip[9]);
            using var unzip = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress);
            var plain = new MemoryStream();
            unzip.CopyTo(plain);
            Assert.Equal(input, plain.ToArray());
        }

        [Fact]
        public void SalterGivesTheSameSaltOnlyForTheSameVersionAndDevice()
        {
            string salt = new Salter("1.0.0", "device-a").getValue();

            Assert.False(string.IsNullOrEmpty(salt));
            Assert.Equal(salt, new Salter("1.0.0", "device-a").getValue());
            Assert.NotEqual(salt, new Salter("1.0.0", "device-b").getValue());
            Assert.NotEqual(salt, new Salter("1.0.1", "device-a").getValue());
        }

        [Fact]
        public void SeedWithAnOddNumberOfHexDigitsThrows()
        {
            // Assert.Throws matches the exact type, so three hex digits must raise a plain
            // Exception and not a subclass.
            Assert.Throws<Exception>(() => new Obfuscator().encode("ABC", new byte[] { 1 }));
        }
    }
}
