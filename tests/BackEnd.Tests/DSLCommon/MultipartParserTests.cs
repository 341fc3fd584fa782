/*
 * Builds a multipart body by hand with the boundary XyZ, a text file and a binary file, and checks
 * that MultipartParser returns each file's name, content type and bytes. A body with no multipart
 * structure gives Success false.
 */
using System.IO;
using System.Linq;
using System.Text;
using DSLCommon;
using Xunit;

namespace BackEnd.Tests.DSLCommonTests
{
    public class MultipartParserTests
    {
        [Fact]
        public void TheFilesOfAnUploadAreReadWithTheirNamesAndExactBytes()
        {
            // Arbitrary bytes, which must come back exactly, with nothing stripped or decoded.
            byte[] binary = { 0, 13, 10, 45, 45, 255, 1 };
            MemoryStream body = new MemoryStream();
            void Write(string text) { byte[] b = Encoding.UTF8.GetBytes(text); body.Write(b, 0, b.Length); }
            Write("--XyZ\r\nContent-Disposition: form-data; name=\"file\"; filename=\"factura.xml\"\r\nContent-Type: text/xml\r\n\r\n<cfdi:Comprobante Folio=\"ñ1\"/>\r\n");
            Write("--XyZ\r\nContent-Disposition: form-data; name=\"file2\"; filename=\"logo.bin\"\r\n\r\n");
            body.Write(binary, 0, binary.Length);
            // The final boundary ends in "--", closing the body; the CRLF before it is not part of
            // the data.
            Write("\r\n--XyZ--\r\n");
            // Rewound so the parser reads from the start.
            body.Position = 0;

            MultipartParser parser = new MultipartParser(body);

            Assert.True(parser.Success);
            Assert.Equal(new[] { "factura.xml", "logo.bin" }, parser.MyContents.Select(c => c.FileName).ToArray());
            // The ñ decodes from UTF-8, and the CRLF before the next boundary is not included.
            Assert.Equal("<cfdi:Comprobante Folio=\"ñ1\"/>", parser.MyContents[0].StringData);
            Assert.Equal("text/xml", parser.MyContents[0].ContentType);
            Assert.Equal(binary, parser.MyContents[1].Data);
            Assert.False(new MultipartParser(new MemoryStream(Encoding.UTF8.GetBytes("no es multipart"))).Success);
        }
    }
}
