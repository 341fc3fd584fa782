/*
 * Seals a CFDI 4.0 with a freshly made key and a self-signed certificate, then has the reception
 * validation accept it and refuse altered copies, code by code. The validation runs in a second
 * AppDomain. That domain's configuration is a copy of UploadValidations.dll.config pointed at a
 * test port, where the test hosts SaciConfig.Configuration in-process and first sets check 4.4 to
 * report false. Reception is the proxy into that domain: the seal is computed here over the
 * original string that CadenaOriginal builds there, and Validate returns plain strings.
 * SealedAndTampered is internal so the fiscal service tests reuse the same pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using DSLCommon;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using UploadValidations;
using UploadValidations.Entities;
using UploadValidations.Utilities;
using Xunit;

namespace BackEnd.Tests.UploadValidations
{
    public class ValidateReceptionTests
    {
        /// <summary>
        /// Written both as the CFDI's NoCertificado attribute and, as the ASCII bytes of its
        /// digits, as the certificate's serial number, so both carry the same identity.
        /// </summary>
        private const string NoCertificado = "30001000000500003416";

        // Runs in an application domain that reads 066's client settings (UploadValidations.dll.config), with the
        // configuration service's address moved to this test's port; the Schemas folder is found from the program folder.
        public class Reception : MarshalByRefObject
        {
            /// <summary>
            /// Builds the original string from the Schemas folder next to the program, with a
            /// trailing slash, for version "4.0" and MetadataType.CFDI.
            /// </summary>
            public string CadenaOriginal(string xml)
            {
                return ComprobanteXML.GetCadenaOriginal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas") + "/", xml, "4.0", MetadataType.CFDI);
            }

            /// <summary>Validate, then compareWithRules as the storage service runs them: IsValid, then code=result per item.</summary>
            public string[] Validate(string xml, string rfc)
            {
                // The current directory belongs to the whole process, not to the domain, so it is
                // switched to the program folder only for this call and put back in finally even
                // when validation throws.
                string folder = Environment.CurrentDirectory;
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                try
                {
                    ValidateReception reception = new ValidateReception();
                    // The CFDI is handed over as base64 of its UTF-8 bytes.
                    ValidationResult result = reception.Validate(Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)), rfc);
                    // IsValid is read before compareWithRules runs, so the first element is the
                    // verdict as Validate left it.
                    bool isValid = result.IsValid;
                    reception.compareWithRules(result);
                    // The answer is "True" or "False" followed by one code=result per item; a CFDI
                    // whose seal fails gives, among others, "2.8=Error".
                    return new[] { isValid.ToString() }.Concat(result.ValidationItemResult.Select(i => i.codeValidation + "=" + i.validationResult)).ToArray();
                }
                finally
                {
                    Environment.CurrentDirectory = folder;
                }
            }
        }

        /// <summary>
        /// Builds one fixed CFDI in which only the certificate, the Total and the seal vary. The
        /// seal goes into both the Sello attribute and the stamp's SelloCFD. SubTotal 100.00 plus
        /// the single 16.00 transfer makes 116.00, the consistent total.
        /// </summary>
        private static string Cfdi(string certificado, string total, string sello)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"" +
                " xsi:schemaLocation=\"http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd http://www.sat.gob.mx/TimbreFiscalDigital http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigitalv11.xsd\"" +
                " Version=\"4.0\" Serie=\"A\" Folio=\"101\" Fecha=\"2024-05-10T10:00:00\" FormaPago=\"01\" NoCertificado=\"" + NoCertificado + "\" Certificado=\"" + certificado + "\"" +
                " SubTotal=\"100.00\" Moneda=\"MXN\" Total=\"" + total + "\" TipoDeComprobante=\"I\" Exportacion=\"01\" MetodoPago=\"PUE\" LugarExpedicion=\"20000\" Sello=\"" + sello + "\">" +
                "<cfdi:Emisor Rfc=\"EKU9003173C9\" Nombre=\"ESCUELA KEMPER URGATE\" RegimenFiscal=\"601\"/>" +
                "<cfdi:Receptor Rfc=\"XAXX010101000\" Nombre=\"PUBLICO EN GENERAL\" DomicilioFiscalReceptor=\"20000\" RegimenFiscalReceptor=\"616\" UsoCFDI=\"S01\"/>" +
                "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"01010101\" Cantidad=\"1\" ClaveUnidad=\"H87\" Descripcion=\"Artículo de prueba\" ValorUnitario=\"100.00\" Importe=\"100.00\" ObjetoImp=\"02\">" +
                "<cfdi:Impuestos><cfdi:Traslados><cfdi:Traslado Base=\"100.00\" Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"16.00\"/></cfdi:Traslados></cfdi:Impuestos>" +
                "</cfdi:Concepto></cfdi:Conceptos>" +
                "<cfdi:Impuestos TotalImpuestosTrasladados=\"16.00\"><cfdi:Traslados><cfdi:Traslado Base=\"100.00\" Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"16.00\"/></cfdi:Traslados></cfdi:Impuestos>" +
                "<cfdi:Complemento><tfd:TimbreFiscalDigital Version=\"1.1\" UUID=\"6F1A7C3E-2B4D-4E5F-8A9B-0C1D2E3F4A5B\" FechaTimbrado=\"2024-05-10T10:01:00\" RfcProvCertif=\"SPR190613I52\"" +
                " SelloCFD=\"" + sello + "\" NoCertificadoSAT=\"30001000000500003456\" SelloSAT=\"c2VsbG8gZGVsIFNBVA==\"/></cfdi:Complemento>" +
                "</cfdi:Comprobante>";
        }

        /// <summary>
        /// A CFDI sealed with a new CSD of its issuer (serial number NoCertificado, its digits as ASCII; RFC in the
        /// subject's 2.5.4.45), its original string made by cadenaOriginal; then the same CFDI with its total changed
        /// after sealing, so that its seal no longer matches.
        /// </summary>
        internal static string[] SealedAndTampered(Func<string, string> cadenaOriginal)
        {
            // A new 1024-bit RSA pair on each call, so no key is kept between runs.
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            X509Name subject = new X509Name(new List<DerObjectIdentifier> { X509Name.CN, new DerObjectIdentifier("2.5.4.45") },
                new List<string> { "ESCUELA KEMPER URGATE", "EKU9003173C9 / VADA800927DJ3" });
            X509V3CertificateGenerator certificateGenerator = new X509V3CertificateGenerator();
            certificateGenerator.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes(NoCertificado)));
            certificateGenerator.SetIssuerDN(subject);
            certificateGenerator.SetSubjectDN(subject);
            // Valid from a day before now to a year after, so the current time falls inside the
            // window.
            certificateGenerator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificateGenerator.SetNotAfter(DateTime.UtcNow.AddYears(1));
            certificateGenerator.SetPublicKey(keys.Public);
            // The DER certificate in base64 is what goes into the Certificado attribute.
            string certificado = Convert.ToBase64String(certificateGenerator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private)).GetEncoded());

            ISigner signer = SignerUtilities.GetSigner("SHA256withRSA");
            signer.Init(true, keys.Private);
            // The original string is taken from the CFDI with an empty seal, since the seal does
            // not exist yet. The sealed copy is expected to pass 2.8, so its original string must
            // not depend on Sello.
            byte[] cadena = Encoding.UTF8.GetBytes(cadenaOriginal(Cfdi(certificado, "116.00", "")));
            signer.BlockUpdate(cadena, 0, cadena.Length);
            // The seal is the SHA256withRSA signature over the UTF-8 original string, in base64.
            string sello = Convert.ToBase64String(signer.GenerateSignature());
            // Index 0 is the sealed CFDI. Index 1 keeps that seal but has Total 1116.00, so its
            // original string differs and the seal no longer verifies.
            return new[] { Cfdi(certificado, "116.00", sello), Cfdi(certificado, "1116.00", sello) };
        }

        [Fact]
        public void A_sealed_CFDI_is_accepted_and_a_tampered_one_refused()
        {
            int port = Loopback.FreePort();
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string clientConfig = Path.GetTempFileName();
            File.WriteAllText(clientConfig, File.ReadAllText(Path.Combine(baseDirectory, "UploadValidations.dll.config")).Replace("127.0.0.1:9080", "127.0.0.1:" + port));
            // The new domain shares the program folder but reads the copied configuration, leaving
            // the test domain's own configuration as it is.
            AppDomain domain = AppDomain.CreateDomain("UploadValidations", null, new AppDomainSetup { ApplicationBase = baseDirectory, ConfigurationFile = clientConfig });

            // The SACi configuration service, reading Fiscal.config and DigitalStorage.config beside the program.
            ServiceHost host = new ServiceHost(typeof(SaciConfig.Configuration));
            // The address matches what the copied configuration now points at.
            host.AddServiceEndpoint(typeof(SaciConfig.IConfiguration), new BasicHttpBinding(), "http://127.0.0.1:" + port + "/saci/ConfigurationServices");
            host.Open();
            try
            {
                // The digital storage holding the PAC's certificates is not running here (it keeps them in SQL Server):
                // the administrator has its check (4.4) report as a warning.
                new SaciConfig.Configuration().SetValues("Fiscal", "AppSettingsDescriptionManager", new Dictionary<string, SaciConfig.entry>
                {
                    { "4.4", new SaciConfig.entry { key = "4.4", value = "false", description = "Se obtuvo el certificado del PAC" } }
                });
                // The returned object is a proxy; calls on it run in the other domain.
                Reception reception = (Reception)domain.CreateInstanceAndUnwrap(typeof(Reception).Assembly.FullName, typeof(Reception).FullName);

                // The delegate calls across the domain, so the original string comes from the same
                // code the validation uses.
                string[] cfdis = SealedAndTampered(reception.CadenaOriginal);

                string[] valid = reception.Validate(cfdis[0], "XAXX010101000");
                // Skip(1) drops the IsValid element. Check 4.4 shows Warning because of the value
                // set above, and the rest must all be OK, in this order.
                Assert.Equal(new[] { "1.1=OK", "1.2=OK", "1.3=OK", "1.4=OK", "2.1=OK", "2.2=OK", "2.8=OK", "3.1=OK", "4.3=OK", "4.4=Warning", "4.10=OK", "5.1=OK" }, valid.Skip(1));

                // Same certificate and seal, different total.
                string[] tampered = reception.Validate(cfdis[1], "XAXX010101000");
                Assert.Equal("False", tampered[0]);
                Assert.Contains("2.8=Error", tampered);

                // Recognized, but without its date: refused at 1.2, not validated further.
                string[] undated = reception.Validate(cfdis[0].Replace(" Fecha=\"2024-05-10T10:00:00\"", ""), "XAXX010101000");
                // The whole answer has just three elements, so no check after 1.2 runs once 1.2
                // fails.
                Assert.Equal(new[] { "False", "1.1=OK", "1.2=Error" }, undated);
            }
            finally
            {
                // The host is closed and the domain unloaded; only then is the temporary
                // configuration deleted.
                host.Close();
                AppDomain.Unload(domain);
                File.Delete(clientConfig);
            }
        }
    }
}
