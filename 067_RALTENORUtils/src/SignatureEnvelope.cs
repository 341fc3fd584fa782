using System;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Security.Cryptography;
using System.IO;

using System.Text;

namespace RALTENOR.Utils
{
    public class SignatureEnvelope
    {

        /// <summary>
        /// Obtiene el elemento Digest de una cadena 
        /// </summary>
        /// <param name="xml">Cadena</param>
        /// <returns>Hash que se uso en el digestValue de SHA1</returns>
        public string getDigest(string xml)
        {   
            //Doc xml
            byte[] digestValue = null;
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, DTDs and external entities in the input are not fetched while
                // loading.
                document.XmlResolver = null;
                // Insignificant whitespace is dropped on load, so documents that differ only in
                // indentation give the same digest.
                document.PreserveWhitespace = false;
                // The digest covers the text after removeInvalidCharacters, so it can differ from
                // a hash of the raw string.
                document.LoadXml(SerializerXml.removeInvalidCharacters(xml));
                var xmlF = document.OuterXml;


                // Exclusive canonicalization leaves out namespace declarations that are not used.
                // getDigest2 uses inclusive canonicalization, so the two methods give different
                // results when the document declares namespaces it does not use.
                XmlDsigExcC14NTransform transform = new XmlDsigExcC14NTransform();
                transform.LoadInput(document);
                // Canonical output is UTF-8 bytes, and the hash runs over those bytes.
                Stream stream = (Stream)transform.GetOutput(typeof(System.IO.Stream));
                SHA1CryptoServiceProvider sha1CryptoServiceProvider = new SHA1CryptoServiceProvider();
                digestValue = sha1CryptoServiceProvider.ComputeHash(stream);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // A 20-byte SHA1 digest gives 28 Base64 characters.
            return Convert.ToBase64String(digestValue)??"";
        }

        public string getDigest2(string xml)
        {
            byte[] digestValue = null;
            try
            {
                
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.PreserveWhitespace = false;
                document.LoadXml(SerializerXml.removeInvalidCharacters(xml));
                var xmlWS = SerializerXml.removeInvalidCharacters(document.InnerXml);

                // Inclusive canonicalization keeps every namespace declaration in scope.
                XmlDsigC14NTransform transform = new XmlDsigC14NTransform();
                transform.LoadInput(document);
                Stream stream = (Stream)transform.GetOutput(typeof(System.IO.Stream));
                SHA1CryptoServiceProvider sha1CryptoServiceProvider = new SHA1CryptoServiceProvider();
                digestValue = sha1CryptoServiceProvider.ComputeHash(stream);
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
            return Convert.ToBase64String(digestValue) ?? "";
        }

        public string getBinarySecreRequest(string xml)
        {
            //Doc xml
            byte[] digestValue = null;
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.PreserveWhitespace = false;
                document.LoadXml(SerializerXml.removeInvalidCharacters(xml));
                var xmlF = document.OuterXml;


                // Same canonicalization as getDigest; only the hash differs.
                XmlDsigExcC14NTransform transform = new XmlDsigExcC14NTransform();
                transform.LoadInput(document);
                Stream stream = (Stream)transform.GetOutput(typeof(System.IO.Stream));
                SHA256CryptoServiceProvider sha1CryptoServiceProvider = new SHA256CryptoServiceProvider();
                digestValue = sha1CryptoServiceProvider.ComputeHash(stream);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // A SHA256 digest is 32 bytes, which gives 44 Base64 characters.
            return Convert.ToBase64String(digestValue) ?? "";
        }

        /// <summary>
        /// Obtiene la firma de los datos dado un arreglo de bytes para firmar y un arreglo de bytes de llave privada por medio de HMAC con SHA1
        /// </summary>
        /// <param name="bytesToSign">Arreglo de bytes del texto que sera firmado</param>
        /// <param name="privateKey">Arreglo de bytes de la llave privada que firmara</param>
        /// <returns>Representación en Base64 de la firma</returns>
        public string getHMACSignature(byte[] bytesToSign, byte[] privateKey)
        {
            byte[] hmac;
            using (HMACSHA1 hmacsha = new HMACSHA1())
            {
                // Any key length is accepted; under HMAC, keys longer than 64 bytes are hashed
                // first.
                hmacsha.Key = privateKey;
                hmac = hmacsha.ComputeHash(bytesToSign);
            }

            // A 20-byte HMAC-SHA1 gives 28 Base64 characters.
            return Convert.ToBase64String(hmac);
        }

        /// <summary>
        /// Calcula el P_SHA1 solicitado para la generación de los elementos derivados (April 30, 2014)
        /// </summary>
        /// <param name="client">Nounce o clientSecret.</param>
        /// <param name="server">Seed.</param>
        /// <param name="sizeBits">Tamaño en bits solicitado.</param>
        /// <returns>Bytes calculados por medio de P_SHA1.</returns>
        public byte[] CalculatePSHA1(byte[] client, byte[] server, int sizeBits)
        {

            // Integer division drops partial bytes: 100 bits gives 12 bytes. Zero gives an empty
            // result, and a negative byte count makes the array allocation throw.
            int sizeBytes = sizeBits / 8;

            using (HMAC HMAC = new HMACSHA1())
            {
                HMAC.Key = client;
                // The buffer holds A(i), 20 bytes, followed by the seed. With a 16-byte seed, size
                // is 36.
                int size = HMAC.HashSize / 8 + server.Length;
                int i = 0;
                byte[] AofI = server;
                byte[] Ai_MinusSeed = new byte[size];
                byte[] tmp = null;
                byte[] rtn = new byte[sizeBytes];

                // Each round adds 20 bytes. For 256 bits (32 bytes), two rounds run and the second
                // is cut at 12 bytes.
                while (i < sizeBytes)
                {
                    // Resets the hash state between computations while keeping the key.
                    HMAC.Initialize();
                    // A(i) = HMAC(client, A(i-1)), starting from A(0) = server.
                    AofI = HMAC.ComputeHash(AofI);

                    AofI.CopyTo(Ai_MinusSeed, 0);
                    server.CopyTo(Ai_MinusSeed, HMAC.HashSize / 8);

                    // Each output block is HMAC(client, A(i) + server).
                    tmp = HMAC.ComputeHash(Ai_MinusSeed);

                    for (int j = 0; j < tmp.Length; j++)
                    {
                        // Stops partway through the last block once enough bytes are written.
                        if (i >= sizeBytes) { break; }

                        rtn[i] = tmp[j]; i++;
                    }
                }
                return rtn;
            }
        }


        /// <summary>
        /// Obtiene la firma de una cadena de texto signada con la clave privada
        /// </summary>
        /// <param name="strToSign">Cadena a firmar</param>
        /// <returns>Firma de la cadena obtenida con la clave privada</returns>
        public string getSignature(string strToSign)
        {
            strToSign = SerializerXml.prepareFormat(strToSign);
            strToSign = Convert.ToBase64String(Encoding.UTF8.GetBytes(strToSign));
            // The signer receives Base64 of the UTF-8 text after prepareFormat, not the text
            // itself. A verifier must rebuild these same bytes.
            return LunaSigner.LunaSignerUtilites.SealXML(strToSign, SignService.SignatureModeType.SHA1withRSA);
        }
        
    }
}
