using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using AMIJDBNJJFMEPJFHGDFNFHINLNCOJPJHFABM;
using Quantum.Communication;
using Quantum.Core;
using Xunit;
using Num = System.Numerics.BigInteger;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The handshake's key exchange over TCP, the client's side done here with the public key
    /// (n, e) of the shipped settings: init (3261) → the signed prime and generator (2900), the
    /// client's Diffie-Hellman key RSA-encrypted (3262) → the server's signed key (2901).
    /// </summary>
    public class HandshakeTests
    {
        private const int Port = 30370;

        private static readonly Random Random = new Random();

        private static Num _n, _e;

        [Fact]
        public void BothSidesDeriveTheSameKeyAndAnRc4PacketIsStillAnswered()
        {
            Exchange((client, prime, generator) =>
            {
                Num secret = new Num(Enumerable.Range(0, 8).Select(i => (byte)Random.Next(256)).Concat(new byte[] { 0 }).ToArray());
                client.Send(3262, Encrypt(Num.ModPow(generator, secret, prime).ToString()));
                Num serverKey = Num.Parse(Verify(ReceiveUntil(client, 2901).ReadString()));

                // The shared key's bytes, most significant first, are the RC4 key the server
                // decrypts what follows with.
                var cipher = new ARC4(BigEndian(Num.ModPow(serverKey, secret, prime), 0));
                byte[] frame = GameTestClient.Frame(4002, "", "0123456789abcdef0123456789abcdef");
                cipher.Parse(ref frame);
                client.SendRaw(frame);
                Assert.Equal("0123456789abcdef0123456789abcdef", ReceiveUntil(client, 2071).ReadString());
            });
        }

        [Fact]
        public void AKeyTheServerCannotDecryptDropsTheSession()
        {
            Exchange((client, prime, generator) =>
            {
                client.Send(3262, "00ff");
                Assert.Throws<IOException>(() => client.Receive());
            });
        }

        /// <summary>
        /// A client that gave its release and asked for the exchange, and the prime and generator
        /// it verified with the settings' public key.
        /// </summary>
        private static void Exchange(Action<GameTestClient, Num, Num> check)
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            // The shipped settings, read after the listener's (the profile a file is read under is
            // the last one loaded).
            string file = Path.Combine(Path.GetDirectoryName(typeof(HandshakeTests).Assembly.Location), "Settings", "config.ini");
            var config = new ConfigurationData("default", file);
            SetEnvironment("_configuration", config);
            _n = Num.Parse("0" + config.GetValue("crypto.rsa.n"), NumberStyles.HexNumber);
            _e = Num.Parse("0" + config.GetValue("crypto.rsa.e"), NumberStyles.HexNumber);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    client.Send(3021, false, "PRODUCTION-201611291003-338511768");
                    client.Send(3261);
                    GameTestClient.Packet parameters = ReceiveUntil(client, 2900);
                    Num prime = Num.Parse(Verify(parameters.ReadString()));
                    Num generator = Num.Parse(Verify(parameters.ReadString()));
                    Assert.True(generator < prime);
                    check(client, prime, generator);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        /// <summary>The text a signature (hex) holds: a PKCS#1 type 1 block under the public key.</summary>
        private static string Verify(string signature)
        {
            byte[] block = BigEndian(Num.ModPow(Num.Parse("0" + signature, NumberStyles.HexNumber), _e, _n), BlockSize);
            Assert.Equal(new byte[] { 0, 1 }, block.Take(2));
            int end = Array.IndexOf(block, (byte)0, 2);
            Assert.True(end >= 10 && block.Skip(2).Take(end - 2).All(b => b == 0xFF));
            return Encoding.ASCII.GetString(block, end + 1, block.Length - end - 1);
        }

        /// <summary>The text encrypted under the public key as hex: a PKCS#1 type 2 block.</summary>
        private static string Encrypt(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            byte[] block = new byte[BlockSize];
            block[1] = 2;
            for (int i = 2; i < block.Length - data.Length - 1; i++)
                block[i] = (byte)Random.Next(1, 256);
            data.CopyTo(block, block.Length - data.Length);
            Num number = new Num(Enumerable.Reverse(block).Concat(new byte[] { 0 }).ToArray());
            return string.Concat(BigEndian(Num.ModPow(number, _e, _n), BlockSize).Select(b => b.ToString("x2")));
        }

        private static int BlockSize => BigEndian(_n, 0).Length;

        /// <summary>The number's bytes, most significant first, zero-padded in front to the size.</summary>
        private static byte[] BigEndian(Num value, int size)
        {
            byte[] bytes = Enumerable.Reverse(value.ToByteArray()).SkipWhile(b => b == 0).ToArray();
            return new byte[Math.Max(0, size - bytes.Length)].Concat(bytes).ToArray();
        }
    }
}
