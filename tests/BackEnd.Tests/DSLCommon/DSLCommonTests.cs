/*
 * Checks several DSLCommon pieces: the error body built from an ExceptionDSL, the descriptions and
 * values of error enums, and the per-index ProviderLock semaphore. It also checks a CFDI nested
 * twice in serialized XML inside Metadata, and CryptoProvider together with Util.DecodeValue. The
 * semaphore test pairs calls on the test thread with calls on a fresh thread, since only another
 * thread is held back.
 */
using System;
using System.Xml;
using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.semaphore;
using UtilsCryptography;
using Xunit;

namespace BackEnd.Tests.DSLCommonTests
{
    public class DSLCommonTests
    {
        [Fact]
        public void ErrorBodyOfAnExceptionDSLCarriesItsCodeAndTheCodesMessage()
        {
            // ExceptionDSL takes the message, the error code as a string and the inner exception,
            // which become message, code and cause.
            StorageExceptionMsg body = RestExceptionHandling.GetExceptionMsg(new ExceptionDSL("no se pudo", "12109", new Exception("timeout")));

            // The string code "12109" comes back as the number 12109.
            Assert.Equal(12109, (int)body.code);
            Assert.Equal("no se pudo", body.message);
            Assert.Equal("timeout", body.cause);
            // clientMessage is the SaciMessage that DSLErrorConvert gives for the same code.
            Assert.Equal(DSLErrorHandler.DSLErrorConvert("12109").SaciMessage, body.clientMessage);
            Assert.Equal("Error", body.type);
        }

        [Fact]
        public void ErrorTypesAreWrittenByTheirDescriptionAndCodesByName()
        {
            Assert.Equal("Validación", StorageErrors.getDescription(AddErrorType.VALIDATION));
            // ERROR and Error share one description.
            Assert.Equal(StorageErrors.getDescription(AddErrorType.ERROR), StorageErrors.getDescription(AddErrorType.Error));
            Assert.Equal((int)ADDERRORCODE.INVALID_FORMAT, StorageErrors.getIntFromEnumName("INVALID_FORMAT"));
            // A code with no entry gives an empty SaciMessage instead of an exception.
            Assert.Equal(string.Empty, DSLErrorHandler.DSLErrorConvert("99999").SaciMessage);
        }

        [Fact]
        public void TheSemaphoreRefusesAnotherCallOfTheSameProcessUntilTheFirstEnds()
        {
            // A new Guid as index keeps this test's lock state apart from any other index in the
            // static semaphore.
            string index = Guid.NewGuid().ToString();
            ProviderLock.canProcessExclusive(index, ProviderProcess.EliminarCFDI);
            // The holder may take it again, and another process of the same storage is not held back.
            ProviderLock.canProcessExclusive(index, ProviderProcess.EliminarCFDI);
            ProviderLock.canProcessExclusive(index, ProviderProcess.Metadata);
            // The holder now marks Metadata; EliminarCFDI, claimed twice, is still held.
            ProviderLock.setExclusiveProcess(index, ProviderProcess.Metadata);

            // From another thread, the claim on EliminarCFDI fails with ExceptionDSL code 12499.
            Assert.Equal("12499", Assert.IsType<ExceptionDSL>(OnAnotherThread(() => ProviderLock.canProcessExclusive(index, ProviderProcess.EliminarCFDI))).CodeError);

            // Two releases match the two earlier claims of EliminarCFDI; after them, another
            // thread's claim goes through without an exception.
            ProviderLock.setExclusiveProcess(index, ProviderProcess.EliminarCFDI);
            ProviderLock.setExclusiveProcess(index, ProviderProcess.EliminarCFDI);
            Assert.Null(OnAnotherThread(() => ProviderLock.canProcessExclusive(index, ProviderProcess.EliminarCFDI)));
        }

        /// <summary>
        /// Runs the action on a new thread and waits for it, returning what it threw or null. A
        /// claim needs another thread to be refused, since the holder's own thread may take it
        /// again.
        /// </summary>
        private static Exception OnAnotherThread(Action action)
        {
            Exception thrown = null;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                try { action(); } catch (Exception e) { thrown = e; }
            });
            thread.Start();
            thread.Join();
            return thrown;
        }

        [Fact]
        public void ACfdiSurvivesASerializerRoundTripInsideItsMetadata()
        {
            var cfdi = new global::DSLCommon.CFDI.Comprobante
            {
                // total and subTotal are decimals with two places, so the round trip must keep
                // them exact.
                version = "3.2", serie = "A", folio = "15", total = 1160.50m, subTotal = 1000.43m,
                fecha = new DateTime(2017, 5, 2, 10, 30, 0),
                Emisor = new global::DSLCommon.CFDI.ComprobanteEmisor { rfc = "AAA010101AAA", nombre = "Emisor" }
            };
            var metadata = new Metadata { GuidDocument = Guid.NewGuid().ToString(), Type = MetadataType.CFDI };
            // Metadata.Document is an XmlElement holding a serialized Document, whose Body is in
            // turn the serialized Comprobante.
            metadata.Document = Serializer.GetXMLElement(Serializer.SerializeObject(new Document
            {
                Body = Serializer.GetXMLElement(Serializer.SerializeObject(cfdi)), Compressed = false, Type = DocumentType.XML
            }));

            Metadata read = Serializer.DeserializeObject<Metadata>(Serializer.SerializeObject(metadata));
            // Read back in reverse order: Metadata, then Document from its XmlElement, then
            // Comprobante from the body's outer XML.
            Document document = Serializer.DeserializeObject<Document>(Serializer.SerializeObject<XmlElement>(read.Document));
            var back = Serializer.DeserializeObject<global::DSLCommon.CFDI.Comprobante>(document.Body.OuterXml);

            Assert.Equal(metadata.GuidDocument, read.GuidDocument);
            Assert.Equal(MetadataType.CFDI, read.Type);
            Assert.Equal("http://www.sat.gob.mx/cfd/3", document.Body.NamespaceURI);
            Assert.Equal("15", back.folio);
            Assert.Equal(1160.50m, back.total);
            Assert.Equal("AAA010101AAA", back.Emisor.rfc);
            // ClassifiedDocument recognizes the body alone as a CFDI.
            Assert.Equal(MetadataType.CFDI, Util.ClassifiedDocument(document.Body.OuterXml));
        }

        [Fact]
        public void EncryptedValuesAreReadBackAndPlainValuesDecodeAsThemselves()
        {
            string secret = CryptoProvider.Encrypt("sa-pässword'1");

            Assert.NotEqual("sa-pässword'1", secret);
            // Two encryptions of the same text differ, so encrypted values cannot be compared for
            // equality; only Decrypt recovers the value.
            Assert.NotEqual(secret, CryptoProvider.Encrypt("sa-pässword'1"));
            Assert.Equal("sa-pässword'1", CryptoProvider.Decrypt(secret));
            Assert.Equal("sa-pässword'1", Util.DecodeValue(secret));
            // A value that is not encrypted comes back from DecodeValue unchanged.
            Assert.Equal("localhost", Util.DecodeValue("localhost"));
        }
    }
}
