/*
 * Checks the error bodies that `ErrorResponseHandler` builds for an `ErrorCode`. They are read
 * back through their JSON names, as a client would see them. The tests also check that an enum's
 * number, appended to "MSG_SSCI_", names the matching message constant. Finally,
 * `ServiceErrorHandler.validGuid` is expected to throw a 601 `ResponseException` naming the bad
 * field.
 */
using ErrorHandlerCommon;
using ErrorHandlerCommon.Enums;
using ErrorHandlerCommon.Exceptions;
using ErrorHandlerCommon.Handlers;
using Newtonsoft.Json.Linq;
using SyncCommon.Util;
using Xunit;

namespace BackEnd.Tests.ErrorHandlerCommonTests
{
    public class ErrorResponseHandlerTests
    {
        [Fact]
        public void The_error_body_of_a_code_carries_its_status_title_detail_and_message()
        {
            // The body goes through `JsonUtil.serializeObject` and back, so the asserts test the
            // wire names `status`, `title`, `detail`, `traceId` and `errors` rather than the C#
            // members.
            JObject body = JObject.Parse(JsonUtil.serializeObject(
                ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.NotResolveRequest, "Ya se cuenta con un registro con el RFC AAA010101AAA")));

            // `NotResolveRequest` is expected to come out as status 601.
            Assert.Equal(601, (int)body["status"]);
            Assert.Equal("El SSCi no pudo resolver la petición", (string)body["title"]);
            Assert.Equal("Los parámetros recibidos son inválidos", (string)body["detail"]);
            // The trace id is read as the string "0".
            Assert.Equal("0", (string)body["traceId"]);
            Assert.Equal("Ya se cuenta con un registro con el RFC AAA010101AAA", (string)body["errors"][0]);
        }

        [Fact]
        public void The_names_of_047_and_064_find_the_texts_of_their_codes()
        {
            Assert.Equal("El SSCi no pudo realizar la operación", ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.Exception, "x").title);
            Assert.Equal("El SSCi no pudo hacer uso de su base de datos", ErrorResponseHandler.Instance.getResponseExceptionMsg(ErrorCode.EC0002, "x").title);
            // The key is built from the enum's integer: `InvalidToken` must give 401, so the key
            // is "MSG_SSCI_401". The same lookup has to work for `ProcessError` values as well as
            // `ErrorCode` values.
            Assert.Equal(ErrorHandlerMsg.MSG_SSCI_401, ErrorHandlerMsg.getConstMsgSSCi("MSG_SSCI_" + ErrorHandlerMsg.getEnumValue<int>(ErrorCode.InvalidToken)));
            Assert.Equal(ErrorHandlerMsg.MSG_SSCI_606, ErrorHandlerMsg.getConstMsgSSCi("MSG_SSCI_" + ErrorHandlerMsg.getEnumValue<int>(ErrorCode.RequestFailed)));
            Assert.Equal(ErrorHandlerMsg.MSG_SSCI_101, ErrorHandlerMsg.getConstMsgSSCi("MSG_SSCI_" + ErrorHandlerMsg.getEnumValue<int>(ProcessError.CommunicationForPlatform)));
            Assert.Equal(ErrorHandlerMsg.MSG_SSCI_108, ErrorHandlerMsg.getConstMsgSSCi("MSG_SSCI_" + ErrorHandlerMsg.getEnumValue<int>(ProcessError.DownloadProcess)));
        }

        [Fact]
        public void An_invalid_field_is_rejected_with_a_601_body()
        {
            // "no-guid" does not parse as a GUID, so the call is expected to throw rather than
            // return.
            var ex = Assert.Throws<ResponseException>(() => ServiceErrorHandler.validGuid("no-guid", "guidCompany", "m", "c"));

            Assert.Equal(ErrorCode.SSCi_601, ex.details.status);
            Assert.Equal("El valor del campo guidCompany es inválido", ex.details.errors[0]);
            // A fresh GUID must pass; any exception here fails the test.
            ServiceErrorHandler.validGuid(System.Guid.NewGuid().ToString(), "guidCompany", "m", "c");
        }
    }
}
