/*
 * Exercises `GenericRestCaller` against an `HttpListener` on a loopback port and against a port
 * with no listener. The first test records exactly what arrives on the wire and checks how the
 * reply is mapped back. The second checks that a failed connection comes back as a response object
 * instead of an exception.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using RestServicesCaller;
using Xunit;

namespace BackEnd.Tests.RestServicesCallerTests
{
    public class GenericRestCallerTests
    {

        [Fact]
        public void A_POST_sends_the_headers_and_the_JSON_body_and_returns_the_reply()
        {
            int port = Loopback.FreePort();
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // The listener serves one request on a background task. It records the method, path,
            // `ApplicationType` header and body, then replies 201 with a small JSON body.
            Task<string> served = Task.Run(() =>
            {
                HttpListenerContext context = server.GetContext();
                string received = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + context.Request.Headers["ApplicationType"] + " "
                    + new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("{\"status\":true}");
                context.Response.StatusCode = 201;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
                return received;
            });

            // The base URL ends in "/saci/", so the relative path is appended below it. The
            // anonymous object is sent as the JSON `{"pag":1,"rpp":10}`.
            var response = new GenericRestCaller("http://127.0.0.1:" + port + "/saci/").genericHttpPost("documentos/datas/g1",
                new Dictionary<string, string> { { "ApplicationType", "SSCi" } }, new { pag = 1, rpp = 10 });
            server.Stop();

            // Reading `served.Result` waits for the listener task to finish.
            Assert.Equal("POST /saci/documentos/datas/g1 SSCi {\"pag\":1,\"rpp\":10}", served.Result);
            Assert.True(response.IsSuccessful);
            // The status code is compared as the string "201", not as a number.
            Assert.Equal("201", response.HttpStatusCode);
            Assert.Equal("{\"status\":true}", response.Content);
        }

        [Fact]
        public void A_call_to_no_server_returns_an_unsuccessful_response_instead_of_throwing()
        {
            // Nothing listens on this port, so the connection is refused. The test expects status
            // "0", `IsSuccessful` false, and the exception kept in `ErrorException`.
            var response = new GenericRestCaller("http://127.0.0.1:" + Loopback.FreePort() + "/").genericHttpGet("servicios/ambiente/g1", new Dictionary<string, string>(), null);

            Assert.False(response.IsSuccessful);
            Assert.Equal("0", response.HttpStatusCode);
            Assert.NotNull(response.ErrorException);
        }
    }
}
