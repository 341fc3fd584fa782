// Stands in for BlowFishCS, the single-file Blowfish source that 067's CryptoManager and 005's Blowfish_V1 use:
// the members they call, written from those callers; the cipher itself is BouncyCastle's BlowfishEngine.
// The key is the UTF-8 text given; strings go in as UTF-8 and come out as hex. Blocks are padded with zeros
// (a decrypted string drops them); CBC and CTR put a random 8-byte IV in front of the cipher text.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

namespace BlowFishCS
{
    public class BlowFish
    {
        private const int BlockSize = 8;
        private readonly byte[] key;

        public BlowFish(string key)
        {
            this.key = Encoding.UTF8.GetBytes(key);
        }

        public byte[] Encrypt_ECB(byte[] pt) { return Crypt(new BlowfishEngine(), true, pt); }
        public byte[] Decrypt_ECB(byte[] ct) { return Crypt(new BlowfishEngine(), false, ct); }
        public string Encrypt_ECB(string pt) { return ToHex(Encrypt_ECB(Encoding.UTF8.GetBytes(pt))); }
        public string Decrypt_ECB(string ct) { return ToText(Decrypt_ECB(FromHex(ct))); }

        public byte[] Encrypt_CBC(byte[] pt) { return WithIV(new CbcBlockCipher(new BlowfishEngine()), pt); }
        public byte[] Decrypt_CBC(byte[] ct) { return FromIV(new CbcBlockCipher(new BlowfishEngine()), ct); }
        public string Encrypt_CBC(string pt) { return ToHex(Encrypt_CBC(Encoding.UTF8.GetBytes(pt))); }
        public string Decrypt_CBC(string ct) { return ToText(Decrypt_CBC(FromHex(ct))); }

        // CTR is a stream mode: the cipher text is as long as the text (after the IV).
        public string Encrypt_CTR(string pt)
        {
            byte[] data = Encoding.UTF8.GetBytes(pt);
            return ToHex(WithIV(new SicBlockCipher(new BlowfishEngine()), data).Take(BlockSize + data.Length).ToArray());
        }

        public string Decrypt_CTR(string ct)
        {
            byte[] data = FromHex(ct);
            return ToText(FromIV(new SicBlockCipher(new BlowfishEngine()), data).Take(data.Length - BlockSize).ToArray());
        }

        private byte[] WithIV(IBlockCipher mode, byte[] pt)
        {
            byte[] iv = new byte[BlockSize];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(iv);
            return iv.Concat(Crypt(mode, true, pt, iv)).ToArray();
        }

        private byte[] FromIV(IBlockCipher mode, byte[] ct)
        {
            return Crypt(mode, false, ct.Skip(BlockSize).ToArray(), ct.Take(BlockSize).ToArray());
        }

        private byte[] Crypt(IBlockCipher cipher, bool encrypt, byte[] data, byte[] iv = null)
        {
            ICipherParameters parameters = new KeyParameter(key);
            cipher.Init(encrypt, iv == null ? parameters : new ParametersWithIV(parameters, iv));
            byte[] output = new byte[(data.Length + BlockSize - 1) / BlockSize * BlockSize];
            Array.Copy(data, output, data.Length);
            for (int i = 0; i < output.Length; i += BlockSize)
                cipher.ProcessBlock(output, i, output, i);
            return output;
        }

        private static string ToHex(byte[] bytes) { return BitConverter.ToString(bytes).Replace("-", ""); }

        private static byte[] FromHex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        private static string ToText(byte[] bytes) { return Encoding.UTF8.GetString(bytes).TrimEnd('\0'); }
    }
}
