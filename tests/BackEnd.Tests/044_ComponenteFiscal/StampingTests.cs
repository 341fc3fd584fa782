/*
 * Seals and stamps a CFDI 3.2 document against a local stamping service, and checks schema
 * validation. The fixture makes one RSA key pair for the whole class. It writes an X.509
 * certificate and a password-encrypted PKCS#8 key from that pair, then starts the service on a
 * free loopback port. Configuration puts those bytes, a fixed comprobante and the service address
 * into a StampingConfiguration. The tests cover three failures: StampDocument without licence
 * data, the service's licence refusal, and a wrong key password. They also check the original
 * string the XSLT yields, that two signer factories produce equal seals, and that the XSD accepts
 * the document and rejects a bad rfc.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using ComponenteFiscal.Domain;
using ComponenteFiscal.SchemaValidator;
using ComponenteFiscal.Sign;
using ComponenteFiscal.Stamping;
using MasFacturacionStandIn;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace BackEnd.Tests.ComponenteFiscalTests
{
    /// <summary>An emitter's CSD (certificate and password-protected PKCS#8 key) and the stamping stand-in on 127.0.0.1.</summary>
    public class StampingFixture : IDisposable
    {
        public const string Password = "12345678a";
        public readonly byte[] Cer, Key;
        public readonly StampingService Service;
        public readonly string Url;

        public StampingFixture()
        {
            var gen = new RsaKeyPairGenerator();
            gen.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair pair = gen.GenerateKeyPair();
            var cg = new X509V3CertificateGenerator();
            // The serial is built from the ASCII bytes of the same digit string that the
            // comprobante carries as noCertificado, so the two agree.
            cg.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes("00001000000000000999")));
            cg.SetIssuerDN(new X509Name("CN=AC de prueba"));
            cg.SetSubjectDN(new X509Name("CN=Emisor de prueba"));
            cg.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            cg.SetNotAfter(DateTime.UtcNow.AddYears(1));
            cg.SetPublicKey(pair.Public);
            // The certificate is signed with the subject's own private key, although its issuer
            // name differs from the subject. There is no chain above it.
            Cer = cg.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private)).GetEncoded();
            // The key is PBE-encrypted with SHA-1 and 3-key TripleDES, using a fixed 8-byte salt
            // and 2048 iterations. Key holds its DER encoding, which is what the signers must
            // decrypt with Password.
            Key = EncryptedPrivateKeyInfoFactory.CreateEncryptedPrivateKeyInfo("PBEwithSHA-1and3-keyTripleDES-CBC",
                Password.ToCharArray(), new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 2048, PrivateKeyInfoFactory.CreatePrivateKeyInfo(pair.Private)).GetEncoded();

            Url = "http://127.0.0.1:" + Loopback.FreePort() + "/Britevex/";
            Service = StampingService.Start(Url);
        }

        /// <summary>
        /// Through IClassFixture this runs once, after every test in StampingTests has finished.
        /// </summary>
        public void Dispose() { Service.Dispose(); }
    }

    public class StampingTests : IClassFixture<StampingFixture>
    {
        private static readonly string Schemas = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas");
        private readonly StampingFixture csd;
        /// <summary>
        /// This single entry ties the CFDI 3.2 namespace to its XSD for validation and to its XSLT
        /// for building the original string. Tests use documents[0].XSLTfile directly.
        /// </summary>
        private readonly Documents documents = new Documents
        {
            new Document
            {
                name = "Comprobante", schema = "http://www.sat.gob.mx/cfd/3", subSchemaClass = "Complemento",
                XSDfile = Path.Combine(Schemas, "cfdv32.xsd"), XSLTfile = Path.Combine(Schemas, "cadenaoriginal_3_2.xslt")
            }
        };

        public StampingTests(StampingFixture fixture) { csd = fixture; }

        /// <summary>
        /// With license left null, StampDocument throws a DataError before stamping.
        /// </summary>
        private StampingConfiguration Configuration(string password, LicenseConfig license = null)
        {
            string xml =
                "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" version=\"3.2\" serie=\"A\" folio=\"101\" fecha=\"2017-05-10T12:30:00\" sello=\"\"" +
                " formaDePago=\"PAGO EN UNA SOLA EXHIBICION\" noCertificado=\"00001000000000000999\" certificado=\"" + Convert.ToBase64String(csd.Cer) + "\"" +
                " subTotal=\"100.00\" Moneda=\"MXN\" total=\"116.00\" tipoDeComprobante=\"ingreso\" metodoDePago=\"01\" LugarExpedicion=\"Ciudad de México\">" +
                "<cfdi:Emisor rfc=\"AAA010101AAA\" nombre=\"Emisor  Prueba\"><cfdi:DomicilioFiscal calle=\"Reforma\" noExterior=\"1\" municipio=\"Cuauhtémoc\" estado=\"CDMX\" pais=\"México\" codigoPostal=\"06600\"/>" +
                "<cfdi:RegimenFiscal Regimen=\"601\"/></cfdi:Emisor>" +
                "<cfdi:Receptor rfc=\"XAXX010101000\" nombre=\"Público en general\"/>" +
                "<cfdi:Conceptos><cfdi:Concepto cantidad=\"2\" unidad=\"PIEZA\" descripcion=\"Servicio\" valorUnitario=\"50.00\" importe=\"100.00\"/></cfdi:Conceptos>" +
                "<cfdi:Impuestos totalImpuestosTrasladados=\"16.00\"><cfdi:Traslados><cfdi:Traslado impuesto=\"IVA\" tasa=\"16.00\" importe=\"16.00\"/></cfdi:Traslados></cfdi:Impuestos>" +
                "</cfdi:Comprobante>";
            return new StampingConfiguration
            {
                SenderConfig = new SenderConfig { XmlDocument = xml, SignXml = true, cerBytes = csd.Cer, keyBytes = csd.Key, Password = password },
                Connection = new Connection { Url = csd.Url, Timeout = 20000 },
                LicenseConfig = license
            };
        }

        [Fact]
        public void StampDocument_refuses_to_run_without_the_licence_configuration()
        {
            var e = Assert.Throws<InternalException>(() => new StampingManager().StampDocument(Configuration(StampingFixture.Password), documents));
            Assert.Equal((int)ExceptionType.DataError, e.Type);
        }

        [Fact]
        public void Stamping_is_refused_by_the_service_for_the_licence_and_reported_in_the_result()
        {
            StampingResult result = new StampingManager().StampDocument(Configuration(StampingFixture.Password, new LicenseConfig { SN = "SN-0001" }), documents);

            Assert.Equal(Status.Warning, result.result.Status);
            Assert.Contains(StampingService.Refusal, result.result.Error.Message);
            Assert.Null(result.tfd);
            Assert.Null(result.tfdString);
        }

        [Fact]
        public void A_CFDI_is_sealed_over_its_original_string_before_the_call_and_a_wrong_password_stops_it()
        {
            // With the wrong password the key cannot be decrypted, and GetStamp fails with
            // SignerError.
            var e = Assert.Throws<InternalException>(() => new StampingClient_3_2().GetStamp(Configuration("otra"), documents[0].XSLTfile));
            Assert.Equal((int)ExceptionType.SignerError, e.Type);

            var client = new StampingClient_3_2();
            // With the right password, signing succeeds and the service answers with a SOAP fault
            // whose Detail holds its Refusal. The client still exposes the original string it
            // sealed.
            var fault = Assert.Throws<SoapException>(() => client.GetStamp(Configuration(StampingFixture.Password), documents[0].XSLTfile));
            Assert.Contains(StampingService.Refusal, fault.Detail.InnerText);
            // This is the XSLT output: fields joined by single pipes, wrapped in double pipes,
            // with whitespace runs collapsed. The sello, certificado and noCertificado values are
            // absent.
            Assert.Equal("||3.2|2017-05-10T12:30:00|ingreso|PAGO EN UNA SOLA EXHIBICION|100.00|MXN|116.00|01|Ciudad de México|AAA010101AAA|Emisor Prueba|Reforma|1|Cuauhtémoc|CDMX|México|06600|601|XAXX010101000|Público en general|2|PIEZA|Servicio|50.00|100.00|IVA|16.00|16.00|16.00||", client.OriginalString);
        }

        [Fact]
        public void The_BouncyParty_signer_seals_the_original_string_as_the_default_signer_does()
        {
            // The string is fed directly to the signers, with no XSLT step.
            string original = "||3.2|2017-05-10T12:30:00|ingreso|PAGO EN UNA SOLA EXHIBICION|100.00|MXN|116.00|01|AAA010101AAA||";
            string sello = new SignFactory("BouncyParty").Sign(csd.Cer, csd.Key, StampingFixture.Password, original);

            // The comparison holds only if both factories produce identical bytes for the same
            // key, password and input.
            Assert.Equal(new SignFactory("ChilkatParty").Sign(csd.Cer, csd.Key, StampingFixture.Password, original), sello);
        }

        [Fact]
        public void A_CFDI_is_validated_against_its_schema()
        {
            // The empty sello is replaced with a base64 value before validating; the rest of the
            // document is unchanged.
            string xml = Configuration(StampingFixture.Password).SenderConfig.XmlDocument.Replace("sello=\"\"", "sello=\"c2VsbG8=\"");
            new SchemaFactory().ValidateXml(documents, xml);

            // Only the emitter's rfc is malformed here, and the exception message must name the
            // attribute.
            var e = Assert.Throws<InternalException>(() => new SchemaFactory().ValidateXml(documents, xml.Replace("rfc=\"AAA010101AAA\"", "rfc=\"aaa-01\"")));
            Assert.Contains("rfc", e.Message);
        }
    }
}
