/*
 * Checks that tokens, built by encrypting a JSON object of key and issue day, pass the service's
 * checks only when they carry the service's own key and today's date. The key is read by
 * reflection from TokenUtil's private static KEY field.
 */
using System;
using System.Reflection;
using Newtonsoft.Json;
using SecurityRestService.Utils;
using UtilsCryptography;
using Xunit;

namespace BackEnd.Tests.SecurityRestService
{
    public class SecurityRestServiceTests
    {
        // The shared secret as the service holds it.
        private static readonly string Key = (string)typeof(TokenUtil).GetField("KEY", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Serializes the key and day as JSON, then encrypts that text with CryptoProvider to form
        /// a token.
        /// </summary>
        private static string Issue(string key, DateTime day)
        {
            return CryptoProvider.Encrypt(JsonConvert.SerializeObject(new { key = key, currentDate = day.ToString("yyyyMMdd") }));
        }

        [Fact]
        public void verifyToken_accepts_a_token_issued_today_and_refuses_the_raw_key_an_expired_or_missing_one()
        {
            var service = new global::SecurityRestService.SecurityRestService();
            Assert.True(service.verifyToken(Issue(Key, DateTime.Now)));
            Assert.False(service.verifyToken(Key));
            // A token dated yesterday must be refused even though its key is right.
            Assert.False(service.verifyToken(Issue(Key, DateTime.Now.AddDays(-1))));
            Assert.False(service.verifyToken(""));
        }

        [Fact]
        public void decryptToken_accepts_a_token_issued_today_and_refuses_an_expired_or_foreign_one()
        {
            Assert.True(TokenUtil.decryptToken(Issue(Key, DateTime.Now)));
            Assert.False(TokenUtil.decryptToken(Issue(Key, DateTime.Now.AddDays(-1))));
            // Today's date with another key must still be refused.
            Assert.False(TokenUtil.decryptToken(Issue("otra-llave", DateTime.Now)));
        }
    }
}
