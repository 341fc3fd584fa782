/*
 * Checks EncryptionCommon with the provider it is configured for. One test is a round trip; the
 * other shows that decrypt returns an empty string, rather than throwing, for input that is not
 * base64 or not a valid ciphertext.
 */
using SyncEncryptCommon;
using Xunit;

namespace BackEnd.Tests.SyncEncryptCommonTests
{
    public class EncryptionCommonTests
    {
        [Fact]
        public void A_password_encrypted_with_the_configured_provider_decrypts_back()
        {
            var encryption = new EncryptionCommon();

            string cipher = encryption.encrypt("contraseña de la e.firma");

            Assert.NotEqual("", cipher);
            Assert.DoesNotContain("contraseña", System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(cipher)));
            // The same text gives a different ciphertext on each call.
            Assert.NotEqual(cipher, encryption.encrypt("contraseña de la e.firma"));
            Assert.Equal("contraseña de la e.firma", encryption.decrypt(cipher));
        }

        [Fact]
        public void Text_that_is_not_a_ciphertext_of_the_key_decrypts_to_empty()
        {
            var encryption = new EncryptionCommon();

            Assert.Equal("", encryption.decrypt("not base64!"));
            Assert.Equal("", encryption.decrypt(System.Convert.ToBase64String(new byte[8])));
        }
    }
}
