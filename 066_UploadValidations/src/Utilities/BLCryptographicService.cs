/*
 * Produces and checks RSA signatures over an original string for CFD documents, and signs whole
 * XML documents. The Encrypt and EncryptPFX methods load an X509Certificate2 from PFX bytes and a
 * password. They sign the UTF-8 bytes of OriginalString with MD5 or SHA-1, then return the base64
 * seal, the certificate serial number, the version and the raw certificate. OriginalString must be
 * set before any of them is called, and the EncryptPFX overloads also need PFX. The static PKI
 * methods do the same signing and checking through the CryptoSysPKI library, starting from key
 * files and base64 certificates. The private OpenSSL helpers run an external openssl executable
 * three times to turn DER .cer and .key files into a .pfx.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Security.Cryptography;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Diagnostics;

using System.Linq.Expressions;
using System.Collections.Concurrent;
using UploadValidations.Common;
using UploadValidations.Entities;

namespace UploadValidations.Utilities
{
    /// <summary>
    /// One instance holds the file names, password, original string and PFX bytes that the signing
    /// and OpenSSL methods read, so it must be configured before those calls; HasError and
    /// ErrorMessage are checked after loading a certificate.
    /// </summary>
    public class BLCryptographicService : BLBaseClass
    {
        #region Fields

        /// <summary>
        /// Each folder is a plain prefix that file names are appended to with no separator added,
        /// so every folder must end with a backslash.
        /// </summary>
        public string strPathKeyPem = @"C:\Private Data\key_pem\";
        public string strPathCerPem = @"C:\Private Data\cer_pem\";
        public string strPathKey = @"C:\Private Data\key\";
        public string strPathCer = @"C:\Private Data\cer\";
        public string strPFX = @"C:\Private Data\pfx\";

        /// <summary>
        /// Text signed by Encrypt and both EncryptPFX overloads; if it is null, Encoding.GetBytes
        /// throws and the calling method's catch replaces the exception.
        /// </summary>
        string strOriginal;
        /// <summary>
        /// Executable path given as FileName to every openssl process started by the OpenSSL
        /// helpers.
        /// </summary>
        string strPathOpenssl;        
        string strNameFileCer;
        string strNameFileKey;
        /// <summary>
        /// Used as CERT_PASSWORD by the OpenSSL helpers, and by EncryptPFX when the password
        /// argument is exactly string.Empty.
        /// </summary>
        string strPassword;
        /// <summary>
        /// Base name of the PEM and PFX files written by OpenSSL(string) and removed by DeletePem;
        /// only the five-argument constructor sets it.
        /// </summary>
        string rfc;
        /// <summary>
        /// PKCS#12 bytes read by both EncryptPFX overloads; they must be set through PFX first.
        /// </summary>
        byte[] pfx;

        #endregion

        #region Enum

        /// <summary>
        /// Picks the digest passed to SignData; any other cast value leaves the signature null, so
        /// Convert.ToBase64String throws and the catch block turns it into the generic message.
        /// </summary>
        public enum TypeCryptoServiceProvider
        {
            MD5 = 0,
            SHA1 = 1
        }

        #endregion

        #region Constructor

        public BLCryptographicService()
        {
            
        }

        /// <summary>
        /// Leaves the OpenSSL path and rfc null, so OpenSSL(string) and DeletePem cannot build
        /// their file names from an instance made this way.
        /// </summary>
        public BLCryptographicService(string _nameCer, string _nameKey, string _password)
        {
            strNameFileCer = _nameCer;
            strNameFileKey = _nameKey;
            strPassword = _password;

        }

        /// <summary>
        /// Sets every value OpenSSL(string) needs: file names, password, executable path and the
        /// rfc used to name the outputs.
        /// </summary>
        public BLCryptographicService(string _nameCer, string _nameKey, string _password, string _pathOpenSSL, string rfc)
        {
            strNameFileCer = _nameCer;
            strNameFileKey = _nameKey;
            strPassword = _password;
            strPathOpenssl = _pathOpenSSL;
            this.rfc = rfc;
        }

        #endregion

        #region Properties

        public string NameFileCer
        {
            get { return strNameFileCer; }
            set { strNameFileCer = value; }
        }

        public string NameFileKey
        {
            get { return strNameFileKey; }
            set { strNameFileKey = value; }
        }

        public string OriginalString
        {
            get { return strOriginal; }
            set { strOriginal = value; }
        }

        public string PathOpenssl
        {
            get { return strPathOpenssl; }
            set { strPathOpenssl = value; }
        }

        public string Password
        {
            get { return strPassword; }
            set { strPassword = value; }
        }

        /// <summary>
        /// Swaps the last four characters of the certificate file name for ".pfx", so "abc.cer"
        /// gives "abc.pfx"; a name shorter than four characters throws ArgumentOutOfRangeException.
        /// </summary>
        public string NameFilePfx
        {
            get
            {
                int i = strNameFileCer.Length;
                return strNameFileCer.Substring(0, (i - 4)) + ".pfx";
            }
        }

        public Byte[] PFX
        {
            get { return pfx; }
            set { pfx = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Signs strOriginal with the private key from cfd.TaxPayers.PFX and writes the seal,
        /// serial number, version and certificate into cfd. Any failure is rethrown as one fixed
        /// message, and the original exception is not attached.
        /// </summary>
        public bool Encrypt(ref UploadValidations.Common.CFD cfd, TypeCryptoServiceProvider Algorithm)
        {
            bool bResult = false;

            try
            {
                Byte[] EncryptedData = null;
                // A copy of en-US number formatting with one decimal digit, so a certificate
                // Version of 3 is written as "3.0".
                NumberFormatInfo objNumberFormat = new CultureInfo("en-US", false).NumberFormat;
                objNumberFormat.NumberDecimalDigits = 1;

                X509Certificate2 certX509 = new X509Certificate2(cfd.TaxPayers.PFX, cfd.TaxPayers.Password);

                // Checked after the certificate load; an error flagged by the base class is thrown
                // here and then replaced by the catch below.
                if (HasError)
                    throw new Exception(ErrorMessage);

                // The cast only succeeds when the private key is an RSACryptoServiceProvider; any
                // other key type, or a missing key, ends in the catch block.
                RSACryptoServiceProvider rsaKey = (RSACryptoServiceProvider)certX509.PrivateKey;

                // The seal is computed over UTF-8 bytes, which ValidateSignaturePKI and
                // validaSello also use when checking.
                Byte[] arrData = System.Text.Encoding.UTF8.GetBytes(strOriginal);

                switch (Algorithm)
                {
                    case TypeCryptoServiceProvider.MD5:
                        MD5CryptoServiceProvider objMDCrypto = new MD5CryptoServiceProvider();
                        EncryptedData = rsaKey.SignData(arrData, objMDCrypto);
                        break;
                    case TypeCryptoServiceProvider.SHA1:
                        SHA1CryptoServiceProvider objSHACrypto = new SHA1CryptoServiceProvider();
                        EncryptedData = rsaKey.SignData(arrData, objSHACrypto);
                        break;
                }

                cfd.DigitalSeal = Convert.ToBase64String(EncryptedData);
                // SerialNumber is a hex string, and each byte pair becomes one character, so
                // "3230" is stored as "20".
                cfd.NoCertificate = hexString2Ascii(certX509.SerialNumber);
                cfd.Version = certX509.Version.ToString("N", objNumberFormat);
                // The DER bytes of the certificate, base64 encoded, are stored so the seal can be
                // checked later without the PFX.
                cfd.Certificate = Convert.ToBase64String(certX509.GetRawCertData());

                bResult = true;
            }
            catch (Exception ex)
            {                                          
                throw new System.Exception("No se pudo firmar el certificado instalado, por favor reinstale el certificado o contacte al soporte tecnico.");
            }

            return bResult;
        }

        /// <summary>
        /// Same steps as Encrypt, but the certificate comes from the instance's pfx field. The
        /// password parameter hides the strPassword field within this method.
        /// </summary>
        public bool EncryptPFX(ref UploadValidations.Common.CFD cfd, TypeCryptoServiceProvider Algorithm, string strPassword)
        {

            bool bResult = false;

            try
            {
                X509Certificate2 certX509 = null;
                RSACryptoServiceProvider rsaKey = null;
                SHA1CryptoServiceProvider objSHACrypto = null;
                MD5CryptoServiceProvider objMDCrypto = null;
                NumberFormatInfo objNumberFormat = new CultureInfo("en-US", false).NumberFormat;
                objNumberFormat.NumberDecimalDigits = 1;
                Byte[] EncryptedData = null;

                // Only an exact empty string falls back to the Password property; null is passed
                // as-is to X509Certificate2.
                if (string.Empty == strPassword)
                    certX509 = new X509Certificate2(pfx, this.Password);
                else
                    certX509 = new X509Certificate2(pfx, strPassword);

                if (HasError)
                    throw new Exception(ErrorMessage);

                rsaKey = (RSACryptoServiceProvider)certX509.PrivateKey;

                Byte[] arrData = System.Text.Encoding.UTF8.GetBytes(strOriginal);

                switch (Algorithm)
                {
                    case TypeCryptoServiceProvider.MD5:
                        objMDCrypto = new MD5CryptoServiceProvider();
                        EncryptedData = rsaKey.SignData(arrData, objMDCrypto);
                        break;
                    case TypeCryptoServiceProvider.SHA1:
                        objSHACrypto = new SHA1CryptoServiceProvider();
                        EncryptedData = rsaKey.SignData(arrData, objSHACrypto);
                        break;
                }

                cfd.DigitalSeal = Convert.ToBase64String(EncryptedData);
                cfd.NoCertificate = hexString2Ascii(certX509.SerialNumber);
                cfd.Version = certX509.Version.ToString("N", objNumberFormat);
                cfd.Certificate = Convert.ToBase64String(certX509.GetRawCertData());

                bResult = true;
            }
            catch (Exception ex)
            {                                
                // Any failure is reported as an invalid password, including a bad PFX, a key cast
                // error or a missing original string.
                throw new System.Exception("La contraseña del certificado no es válida..");
            }

            return bResult;
        }

        /// <summary>
        /// Regresa un Objeto SealDataResult con todos los datos requeridos para firmar un CFD.
        /// </summary>
        /// <param name="Algorithm"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public SealDataResult EncryptPFX(TypeCryptoServiceProvider Algorithm, string strPassword)
        {

            // Runs the same load and sign steps as the ref overload but fills a new
            // SealDataResult, so no CFD object is needed.
            SealDataResult result = new SealDataResult();

            try
            {
                X509Certificate2 certX509 = null;
                RSACryptoServiceProvider rsaKey = null;
                SHA1CryptoServiceProvider objSHACrypto = null;
                MD5CryptoServiceProvider objMDCrypto = null;
                NumberFormatInfo objNumberFormat = new CultureInfo("en-US", false).NumberFormat;
                objNumberFormat.NumberDecimalDigits = 1;
                Byte[] EncryptedData = null;

                if (string.Empty == strPassword)
                    certX509 = new X509Certificate2(pfx, this.Password);
                else
                    certX509 = new X509Certificate2(pfx, strPassword);

                if (HasError)
                    throw new Exception(ErrorMessage);

                rsaKey = (RSACryptoServiceProvider)certX509.PrivateKey;

                Byte[] arrData = System.Text.Encoding.UTF8.GetBytes(strOriginal);

                switch (Algorithm)
                {
                    case TypeCryptoServiceProvider.MD5:
                        objMDCrypto = new MD5CryptoServiceProvider();
                        EncryptedData = rsaKey.SignData(arrData, objMDCrypto);
                        break;
                    case TypeCryptoServiceProvider.SHA1:
                        objSHACrypto = new SHA1CryptoServiceProvider();
                        EncryptedData = rsaKey.SignData(arrData, objSHACrypto);
                        break;
                }

                result.DigitalSeal = Convert.ToBase64String(EncryptedData);
                result.CertificateNumber = hexString2Ascii(certX509.SerialNumber);
                result.Version = certX509.Version.ToString("N", objNumberFormat);
                result.Certificate = Convert.ToBase64String(certX509.GetRawCertData());
            }
            catch (Exception ex)
            {
                // Unlike the other Encrypt methods, this one keeps the cause as the inner
                // exception.
                throw new System.Exception("La contraseña del certificado no es válida..", ex);
            }

            return result;
        }

        /// <summary>
        /// Loads the XML text into a new document and signs it with the certificate's private key.
        /// Only the Signature object is returned; the document with the appended signature is not
        /// returned to the caller.
        /// </summary>
        public Signature ApplySignature(X509Certificate2 certX509, String xml)
        {
            try
            {
                RSACryptoServiceProvider RSAKey = (RSACryptoServiceProvider)certX509.PrivateKey;

                XmlDocument doc = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while
                // loading.
                doc.XmlResolver = null;
                // Whitespace is not kept on load, so the digest is computed over the document
                // without insignificant whitespace; a verifier must load the XML the same way.
                doc.PreserveWhitespace = false;
                doc.LoadXml(xml);

                Signature sign = SignXml(doc, RSAKey);

                return sign;

            }
            catch (Exception ex)
            {                
                throw new System.Exception("La contraseña del certificado no es válida.");
            }
        }

        /// <summary>
        /// Builds an enveloped XML-DSig signature over the whole document and appends the Signature
        /// element to the root element.
        /// </summary>
        private Signature SignXml(XmlDocument xmlDoc, RSA Key)
        {
            //Check Arguments
            if (xmlDoc == null)
                throw new ArgumentException("xmlDoc");
            if (Key == null)
                throw new ArgumentException("Key");
            //Create signed xml
            SignedXml signedXml = new SignedXml(xmlDoc);
            //Add private key
            signedXml.SigningKey = Key;
            //Reference the whole document
            Reference reference = new Reference();
            // An empty URI points the reference at the whole containing document.
            reference.Uri = "";
            //Add envelope
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            // The enveloped transform leaves the Signature element out of the digest, so appending
            // it to the same document keeps the signature valid.
            reference.AddTransform(env);
            signedXml.AddReference(reference);
            //Compute
            signedXml.ComputeSignature();
            //Get representation
            XmlElement xmlSignature = signedXml.GetXml();
            // Both the XML form and the Signature object come from the same ComputeSignature
            // result.
            Signature SignatureInfo = signedXml.Signature;
            //Add to current document
            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlSignature, true));
            return SignatureInfo;
        }

        /// <summary>
        /// Writes each byte as two lowercase hex digits, so {0x0A, 0xFF} gives "0aff"; a null array
        /// throws.
        /// </summary>
        public string ByteArrayToString(byte[] arrInput)
        {
            int i;
            StringBuilder sOutput = new StringBuilder(arrInput.Length);
            for (i = 0; i < arrInput.Length; i++)
            {
                sOutput.AppendFormat("{0:x2}", arrInput[i]);
            }
            return sOutput.ToString();
        }

        /// <summary>
        /// Runs openssl three times on one Process object: DER .cer to PEM, DER .key to PEM, then
        /// both PEMs into a .pfx named by NameFilePfx. Each wait lasts at most one second before
        /// the next step starts.
        /// </summary>
        private void OpenSSL()
        {
            // Convertimos el Archivo .CER binario a .PEM.
            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            // The password goes through an environment variable that "-passin env:CERT_PASSWORD"
            // reads; since StartInfo is reused, all three runs see it.
            process.StartInfo.EnvironmentVariables["CERT_PASSWORD"] = strPassword ?? string.Empty;

            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = strPathOpenssl;
            // File names are appended straight after the folders, so "a.cer" is read from
            // strPathCer and written as strPathCerPem + "a.cer.pem".
            process.StartInfo.Arguments = string.Format("x509 -inform der -in \"{0}" + strNameFileCer + "\" -out \"{1}" + strNameFileCer + ".pem\" -passin env:CERT_PASSWORD", strPathCer, strPathCerPem);
            process.Start();
            process.WaitForExit(1000);
            process.Close();

            // Convertimos el Archivo .KEY binario a .PEM.
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = strPathOpenssl;
            // pkcs8 reads the DER key, opening it with the same password, and writes it as PEM
            // under strPathKeyPem with ".pem" appended.
            process.StartInfo.Arguments = string.Format("pkcs8 -inform DER -in \"{0}" + strNameFileKey + "\" -out \"{1}" + strNameFileKey + ".pem\" -passin env:CERT_PASSWORD", strPathKey, strPathKeyPem);
            process.Start();
            process.WaitForExit(1000);
            process.Close();

            // Unimos los archivos .CER.PEM y KEY.PEM en un archvivo PFX
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = strPathOpenssl;
            // The same CERT_PASSWORD is used as the export password, so the resulting PFX opens
            // with the key's password, e.g. "a.cer" yields strPFX + "a.pfx".
            process.StartInfo.Arguments = string.Format("pkcs12 -export -in \"{0}" + strNameFileCer + ".pem\" -inkey \"{1}" + strNameFileKey + ".pem\" -passin env:CERT_PASSWORD -out \"{2}" + NameFilePfx + "\" -passout env:CERT_PASSWORD", strPathCerPem, strPathKeyPem, strPFX);
            process.Start();
            process.WaitForExit(1000);
            process.Close();
        }

        /// <summary>
        /// Same three openssl steps, but inputs are read from PathFiles and outputs are named from
        /// rfc: rfc.cer.pem, rfc.key.pem and rfc.pfx. The two PEM files are removed at the end.
        /// </summary>
        private void OpenSSL(string PathFiles)
        {
            // Convertimos el Archivo .CER binario a .PEM.
            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.EnvironmentVariables["CERT_PASSWORD"] = Password ?? string.Empty;

            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = strPathOpenssl;
            process.StartInfo.Arguments = string.Format("x509 -inform der -in \"{0}" + strNameFileCer + "\" -out \"{1}" + rfc + ".cer.pem\" -passin env:CERT_PASSWORD", PathFiles, strPathCerPem);
            process.Start();
            process.WaitForExit(1000);
            process.Close();

            // Convertimos el Archivo .KEY binario a .PEM.
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = strPathOpenssl;
            process.StartInfo.Arguments = string.Format("pkcs8 -inform DER -in \"{0}" + strNameFileKey + "\" -out \"{1}" + rfc + ".key.pem\" -passin env:CERT_PASSWORD", PathFiles, strPathKeyPem);
            process.Start();
            process.WaitForExit(1000);
            process.Close();

            // Unimos los archivos .CER.PEM y KEY.PEM en un archvivo PFX
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = strPathOpenssl;
            process.StartInfo.Arguments = string.Format("pkcs12 -export -in \"{0}" + rfc + ".cer.pem\" -inkey \"{1}" + rfc + ".key.pem\" -passin env:CERT_PASSWORD -out \"{2}" + rfc + ".pfx\" -passout env:CERT_PASSWORD", strPathCerPem, strPathKeyPem, strPFX);
            process.Start();
            process.WaitForExit(1000);
            process.Close();

            // Deletes the intermediate PEM files, which use the same rfc-based names as the steps
            // above.
            DeletePem();
        }

        /// <summary>
        /// Only the rfc-based names are checked, so PEM files written by the parameterless OpenSSL
        /// are not touched.
        /// </summary>
        private void DeletePem()
        {
            if (File.Exists(strPathCerPem + rfc + ".cer.pem"))
                File.Delete(strPathCerPem + rfc + ".cer.pem");

            if (System.IO.File.Exists(strPathKeyPem + rfc + ".key.pem"))
                File.Delete(strPathKeyPem + rfc + ".key.pem");

        }

        /// <summary>
        /// Reads two hex digits at a time and appends the matching character. A trailing odd digit
        /// is ignored, so "323" gives "2", and a non-hex pair throws FormatException.
        /// </summary>
        public string hexString2Ascii(string hexString)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                stringBuilder.Append(Convert.ToString(Convert.ToChar(int.Parse(hexString.Substring(i, 2), NumberStyles.HexNumber))));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Hashes the UTF-16 little-endian bytes of the value with SHA-1 and returns 20 bytes,
        /// unlike the UTF-8 input used by the signing methods.
        /// </summary>
        public byte[] GetHashValue(string value)
        {
            byte[] returnValue;
            UnicodeEncoding ByteConverter = new UnicodeEncoding();
            byte[] byteValue = ByteConverter.GetBytes(value);

            SHA1Managed HashAlgorithm = new SHA1Managed();
            returnValue = HashAlgorithm.ComputeHash(byteValue);
            return returnValue;
        }

        /// <summary>
        /// Checks a base64 seal against the original string using the certificate's public key and
        /// a hash name such as "SHA1", which is mapped to its OID. Any exception is logged and the
        /// result stays false.
        /// </summary>
        public static bool validaSello(string selloBs64, string cadenaOriginal, X509Certificate2 X509, string MapNameToOID)
        {

            bool valido = false;
            try
            {
                byte[] selloByte = Convert.FromBase64String(selloBs64);

                // Obtener la Cadena Original
                byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(cadenaOriginal);

                List<byte> BytesFirmaLista = new List<byte>(selloByte);
                // Left-pads the seal with zero bytes up to the key length, so a 255-byte seal for
                // a 2048-bit key (256 bytes) gets one leading zero.
                while (BytesFirmaLista.Count < X509.PublicKey.Key.KeySize / 8)
                    BytesFirmaLista.Insert(0, 0);

                selloByte = BytesFirmaLista.ToArray();

                //Llamar al algoritmo de decriptado de RSACryptoServiceProvider para hacer la confirmación con los parámetros obtenidos.
                RSACryptoServiceProvider key = (RSACryptoServiceProvider)X509.PublicKey.Key;

                // VerifyData hashes the text with the named algorithm and compares it against the
                // padded seal.
                valido = key.VerifyData(textBytes, CryptoConfig.MapNameToOID(MapNameToOID), selloByte);



            }
            catch (Exception ex)
            {
                SaciLog.Logger.Write("NoCatched: " + ex.Message);
            }

            return valido;
        }

        /// <summary>
        /// Checks one fixed base64 seal against a fixed text and a certificate read from a fixed
        /// local path, using SHA-1. Exceptions here are not caught.
        /// </summary>
        public bool validaSelloManifiesto()
        {
            bool valido = false;
            byte[] selloByte = Convert.FromBase64String("ZfCT9K3f4TanPNrfrW5tOoM6uA6XKCK9dRAuzwJ36zDdfLocFbTna6lcmRVHHBtAreZ5qcl0b39pazyVnUllNmkyoZFKZ57EVXFty0lxJNcGBjrHaoB1Hzcg9MX+Lp5wJ8tOA/wOqHWO7I5wlNA6t7SvHsooFtKevSrscQz1rJU=");
            X509Certificate2 X509 = new X509Certificate2(@"C:\Users\usuario\Desktop\aaaa010101aaa.cer");
            string CadenaOriginal = string.Empty;
            CadenaOriginal = " Por medio del presente, JUAN PEREZ LOPEZ, con RFC AAAA010101AAA, manifiesto mi conformidad y autorizaci&oacute;n para que la empresa TALNERA, S. de R.L. de C.V., Proveedor Autorizado de Certificaci&oacute;n de CFDI con n&uacute;mero de autorizaci&oacute;n 54554, proceda a entregar al Servicio de Administraci&oacute;n Tributaria, copia de los comprobantes fiscales que me haya certificado, de acuerdo a lo establecido en la regla I.2.23.3.3, publicada el 14 de septiembre del 2010 en la primera resoluci&oacute;n de modificaciones a la resoluci&oacute;n miscel&aacute;nea fiscal.    Al mismo tiempo acepto que TALNERA, S. de R.L. de C.V. sea quien me proporcione sin costo a mi raz&oacute;n social, el *Servicio de Certificaci&oacute;n para todos los Comprobantes Fiscales Digitales por Internet  (CFDI) que emita mi empresa, siempre y cuando esta tenga registrado alguno de los siguientes sistemas en la &uacute;ltima versi&oacute;n mayor publicada: RALVOTOR, LORLERELi&reg; FACTURA ELECTR&Oacute;NICA, LORLERELi&reg; PUNTO DE VENTA.   *Servicio de Certificaci&oacute;n: se refiere a validaci&oacute;n y timbrado de Comprobantes Fiscales Digitales por Internet  (CFDI)";
            // ASCII encoding turns any non-ASCII character into '?' before hashing, unlike the
            // UTF-8 used in validaSello.
            byte[] textBytes = System.Text.Encoding.ASCII.GetBytes(CadenaOriginal);
            RSACryptoServiceProvider key = (RSACryptoServiceProvider)X509.PublicKey.Key;
            valido = key.VerifyData(textBytes, CryptoConfig.MapNameToOID("SHA1"), selloByte);
            return valido;
        }

        /// <summary>
        /// Passes the certificate bytes, key bytes and password through to MakeCert.generatePFX and
        /// returns its result unchanged.
        /// </summary>
        public byte[] getPFX(byte[] CER, byte[] KEY, string password)
        {
            return MakeCert.generatePFX(CER, KEY, password);
        }

        /// <summary>
        /// Regresa la firma de una cadena de texto utilizando la librería CryptoSysPKI, el algoritmo de resumen que se utiliza es SHA1
        /// </summary>
        /// <param name="originalString">Cadena de texto para firmar</param>
        /// <param name="keyFile">Archivo de llave privada</param>
        /// <param name="keyPassword">Contraseña de la llav privada</param>
        /// <returns></returns>
        public static string MakeSignaturePKI(string originalString, string keyFile, string keyPassword)
        {
            return MakeSignaturePKI(originalString, keyFile, keyPassword, "sha1");
        }

        /// <summary>
        /// Regresa la firma de una cadena de texto utilizando la librería CryptoSysPKI
        /// </summary>
        /// <param name="originalString">Cadena de texto para firmar</param>
        /// <param name="keyFile">Archivo de llave privada</param>
        /// <param name="keyPassword">Contraseña de la llav privada</param>
        /// <param name="digestAlgorithm">Algoritmo de resumen criptográfico para la firma</param>
        /// <returns></returns>
        public static string MakeSignaturePKI(string originalString, string keyFile, string keyPassword, string digestAlgorithm)
        {
            byte[] arrayOfBytes = System.Text.Encoding.UTF8.GetBytes(originalString);
            // Opens the encrypted private key file with the password and holds the key in the
            // library's string form for the calls below.
            System.Text.StringBuilder privateKey = CryptoSysPKI.Rsa.ReadEncPrivateKey(keyFile, keyPassword);
            // The key length in bytes fixes the size of the encoded block that the raw private-key
            // operation needs.
            int num_bytes = CryptoSysPKI.Rsa.KeyBytes(privateKey.ToString());
            CryptoSysPKI.HashAlgorithm hashAlgorithm = CryptoSysPKI.HashAlgorithm.Sha1;
            // The comparison ignores case, so "SHA256" matches; unknown names such as "sha512"
            // keep the SHA-1 default.
            if (digestAlgorithm.ToLower() == "md5")
                hashAlgorithm = CryptoSysPKI.HashAlgorithm.Md5;
            else if (digestAlgorithm.ToLower() == "sha1")
                hashAlgorithm = CryptoSysPKI.HashAlgorithm.Sha1;
            else if (digestAlgorithm.ToLower() == "sha2" || digestAlgorithm.ToLower() == "sha256")
                hashAlgorithm = CryptoSysPKI.HashAlgorithm.Sha256;
            // Builds the digest-encoded, padded block of exactly num_bytes, and the raw
            // private-key operation turns it into the signature.
            byte[] arrayMsg = CryptoSysPKI.Rsa.EncodeMsgForSignature(num_bytes, arrayOfBytes, hashAlgorithm);
            byte[] signature = CryptoSysPKI.Rsa.RawPrivate(arrayMsg, privateKey.ToString());
            return Convert.ToBase64String(signature);
        }

        /// <summary>
        /// Valida la firma de una cadena de texto
        /// </summary>
        /// <param name="signature_b64">Firma en Base 64</param>
        /// <param name="originalString">Cadena de texto</param>
        /// <param name="certificate_b64">Certificado en Base 64</param>
        /// <param name="digestAlgorithm">Algoritmo de resumen criptográfico</param>
        /// <returns></returns>
        public static bool ValidateSignaturePKI(string signature_b64, string originalString, string certificate_b64, string digestAlgorithm = "sha1")
        {
            byte[] arrayOfBytes = System.Text.Encoding.UTF8.GetBytes(originalString);

            // Pulls the public key out of the base64 certificate; its byte length sets the
            // expected block size.
            StringBuilder publicKey = CryptoSysPKI.Rsa.GetPublicKeyFromCert(certificate_b64);
            int num_bytes = CryptoSysPKI.Rsa.KeyBytes(publicKey.ToString());

            CryptoSysPKI.HashAlgorithm hashAlgorithm = CryptoSysPKI.HashAlgorithm.Sha1;
            if (digestAlgorithm.ToLower() == "md5")
                hashAlgorithm = CryptoSysPKI.HashAlgorithm.Md5;
            else if (digestAlgorithm.ToLower() == "sha1")
                hashAlgorithm = CryptoSysPKI.HashAlgorithm.Sha1;
            else if (digestAlgorithm.ToLower() == "sha2" || digestAlgorithm.ToLower() == "sha256")
                hashAlgorithm = CryptoSysPKI.HashAlgorithm.Sha256;

            // Rebuilds the block the signer would have encoded, so checking compares whole blocks
            // instead of parsing the decrypted one.
            byte[] arrayMsg = CryptoSysPKI.Rsa.EncodeMsgForSignature(num_bytes, arrayOfBytes, hashAlgorithm);

            byte[] signature = Convert.FromBase64String(signature_b64);

            // A signature shorter than the key gets leading zero bytes, so 255 bytes becomes 256
            // for a 2048-bit key.
            if (signature.Length < num_bytes)
            {
                List<byte> BytesFirmaLista = new List<byte>(signature);
                while (BytesFirmaLista.Count < num_bytes)
                    BytesFirmaLista.Insert(0, 0);

                signature = BytesFirmaLista.ToArray();
            }

            // The raw public-key operation recovers the block the signer encoded; it matches only
            // when the signature is valid for this text and algorithm.
            byte[] decryptedSignature = CryptoSysPKI.Rsa.RawPublic(signature, publicKey.ToString());

            return CompareByteArrays(arrayMsg, decryptedSignature);
        }

        /// <summary>
        /// Two nulls are equal, one null is not, different lengths are not; otherwise bytes are
        /// compared in order and the first difference returns false.
        /// </summary>
        public static bool CompareByteArrays(byte[] data1, byte[] data2)
        {

            if (data1 == null && data2 == null)
            {
                return true;
            }
            else if (data1 == null || data2 == null)
            {
                return false;
            }
            else if (data1.Length != data2.Length)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < data1.Length; i++)
                {
                    if (data1[i] != data2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion
    }
}
