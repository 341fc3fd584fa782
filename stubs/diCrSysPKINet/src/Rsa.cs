// Stands in for CryptoSys PKI (.NET assembly diCrSysPKINet, namespace CryptoSysPKI), the commercial RSA library that
// 066's BLCryptographicService signs and verifies with: the members it calls, written from those calls, the key
// reading and the RSA arithmetic done by BouncyCastle. A key "string" is the key's DER in Base64 (PKCS#8 for a
// private key, SubjectPublicKeyInfo for a public one).
using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CryptoSysPKI
{
    public enum HashAlgorithm
    {
        Sha1, Md5, Sha256
    }

    public static class Rsa
    {
        /// <summary>The private key of an encrypted PKCS#8 key file (the SAT's .key) opened with its password.</summary>
        public static StringBuilder ReadEncPrivateKey(string keyFile, string password)
        {
            RsaPrivateCrtKeyParameters key = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.DecryptKey(password.ToCharArray(), File.ReadAllBytes(keyFile));
            return new StringBuilder(Convert.ToBase64String(PrivateKeyInfoFactory.CreatePrivateKeyInfo(key).GetDerEncoded()));
        }

        /// <summary>The public key of a certificate given in Base64 (DER).</summary>
        public static StringBuilder GetPublicKeyFromCert(string certificate)
        {
            X509Certificate cert = new X509CertificateParser().ReadCertificate(Convert.FromBase64String(certificate));
            return new StringBuilder(Convert.ToBase64String(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(cert.GetPublicKey()).GetDerEncoded()));
        }

        /// <summary>Length of the key's modulus in bytes.</summary>
        public static int KeyBytes(string key)
        {
            return (ReadKey(key).Modulus.BitLength + 7) / 8;
        }

        /// <summary>The message encoded for an RSA signature (EMSA-PKCS1-v1_5): 00 01 FF..FF 00 DigestInfo.</summary>
        public static byte[] EncodeMsgForSignature(int keyBytes, byte[] message, HashAlgorithm hashAlgorithm)
        {
            string name = hashAlgorithm == HashAlgorithm.Md5 ? "MD5" : hashAlgorithm == HashAlgorithm.Sha256 ? "SHA-256" : "SHA-1";
            byte[] digestInfo = new DigestInfo(new AlgorithmIdentifier(DigestUtilities.GetObjectIdentifier(name), DerNull.Instance),
                DigestUtilities.CalculateDigest(name, message)).GetDerEncoded();
            if (digestInfo.Length + 11 > keyBytes)
            {
                throw new ArgumentException("The key is too short for the digest.");
            }
            byte[] block = new byte[keyBytes];
            block[1] = 0x01;
            for (int i = 2; i < keyBytes - digestInfo.Length - 1; i++)
            {
                block[i] = 0xFF;
            }
            Array.Copy(digestInfo, 0, block, keyBytes - digestInfo.Length, digestInfo.Length);
            return block;
        }

        /// <summary>Raw RSA with the private key: block^d mod n, as many bytes as the modulus.</summary>
        public static byte[] RawPrivate(byte[] block, string privateKey)
        {
            RsaKeyParameters key = ReadKey(privateKey);
            return Raw(block, key);
        }

        /// <summary>Raw RSA with the public key: block^e mod n, as many bytes as the modulus.</summary>
        public static byte[] RawPublic(byte[] block, string publicKey)
        {
            return Raw(block, ReadKey(publicKey));
        }

        private static byte[] Raw(byte[] block, RsaKeyParameters key)
        {
            int length = (key.Modulus.BitLength + 7) / 8;
            byte[] value = new BigInteger(1, block).ModPow(key.Exponent, key.Modulus).ToByteArrayUnsigned();
            byte[] result = new byte[length];
            Array.Copy(value, 0, result, length - value.Length, value.Length);
            return result;
        }

        private static RsaKeyParameters ReadKey(string key)
        {
            byte[] der = Convert.FromBase64String(key);
            Asn1Sequence sequence = (Asn1Sequence)Asn1Object.FromByteArray(der);
            // A PKCS#8 private key starts with its version number; a SubjectPublicKeyInfo with the algorithm.
            return sequence[0] is DerInteger
                ? (RsaKeyParameters)PrivateKeyFactory.CreateKey(der)
                : (RsaKeyParameters)PublicKeyFactory.CreateKey(der);
        }
    }
}
