/*
 * Checks the validators against local files. These are an accounting catalogue validated against
 * schemas written into a temporary folder, a malformed acknowledgement, and a certificate checked
 * with its encrypted key, password and RFC. The catalogue test puts both schema files in one
 * folder and passes that folder to each call, so schema lookup depends only on what the folder
 * holds. Each case is judged from the response's HasError, ErrorMessage, CodError or
 * WarningCodError.
 */
using System;
using System.IO;
using DSLCommon;
using Validator;
using Xunit;

namespace BackEnd.Tests.ValidatorTests
{
    public class ValidatorTests
    {
        /// <summary>
        /// Target namespace of the catalogue schema. The instance root and its schemaLocation must
        /// use the same value for the schema to apply.
        /// </summary>
        private const string Ns = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas";

        // The catalogue schema imports its types from a second file named by an address, read from the same folder.
        private const string CatalogoXsd = "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' xmlns:t='http://www.sat.gob.mx/tipos' targetNamespace='" + Ns + "' elementFormDefault='qualified'>"
            + "<xs:import namespace='http://www.sat.gob.mx/tipos' schemaLocation='http://www.sat.gob.mx/esquemas/tipos.xsd'/>"
            + "<xs:element name='Catalogo'><xs:complexType><xs:attribute name='Version' type='xs:string' fixed='1.3' use='required'/>"
            + "<xs:attribute name='RFC' type='t:t_RFC' use='required'/></xs:complexType></xs:element></xs:schema>";
        /// <summary>
        /// Defines t_RFC as three or four of A–Z, &amp; or Ñ, then six digits, then three letters
        /// or digits. AAA010101AAA matches as 3 + 6 + 3, and AAA-01 fails at the hyphen.
        /// </summary>
        private const string TiposXsd = "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='http://www.sat.gob.mx/tipos'>"
            + "<xs:simpleType name='t_RFC'><xs:restriction base='xs:string'><xs:pattern value='[A-Z&amp;Ñ]{3,4}[0-9]{6}[A-Z0-9]{3}'/></xs:restriction></xs:simpleType></xs:schema>";

        /// <summary>
        /// Builds a one-element catalogue whose schemaLocation pairs the namespace with a location
        /// ending in the given file name. The default is the schema file the test writes, and any
        /// other name points at a file absent from the folder.
        /// </summary>
        private static string Catalogo(string rfc, string schema = "CatalogoCuentas_1_3.xsd")
        {
            return "<catalogocuentas:Catalogo xmlns:catalogocuentas='" + Ns + "' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' "
                 + "xsi:schemaLocation='" + Ns + " http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas/" + schema + "' Version='1.3' RFC='" + rfc + "'/>";
        }

        [Fact]
        public void ADocumentIsValidatedAgainstTheSchemasItsSchemaLocationNamesInTheLocalFolder()
        {
            // Each run gets a new temporary folder, which is removed recursively in finally.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "CatalogoCuentas_1_3.xsd"), CatalogoXsd);
                File.WriteAllText(Path.Combine(folder, "tipos.xsd"), TiposXsd);

                // No error means the imported t_RFC type was found in the same folder and the RFC
                // matched its pattern.
                Assert.False(new ValidateAccountingCatalog_1_3().ValidaComprobante(null, Catalogo("AAA010101AAA"), folder).HasError);

                ValidateXMLResponse wrongRfc = new ValidateAccountingCatalog_1_3().ValidaComprobante(null, Catalogo("AAA-01"), folder);
                Assert.True(wrongRfc.HasError);
                // The error message names the failing RFC attribute.
                Assert.Contains("RFC", wrongRfc.ErrorMessage);

                ValidateXMLResponse noSchema = new ValidateAccountingCatalog_1_3().ValidaComprobante(null, Catalogo("AAA010101AAA", "Otro.xsd"), folder);
                // A schema missing from the folder is reported by its file name in ErrorMessage
                // instead of being thrown.
                Assert.Contains("Otro.xsd no existe en la carpeta local", noSchema.ErrorMessage);

                // An unclosed root start tag is not well-formed XML, and the test expects CodError
                // 12021 for it.
                Assert.Equal("12021", new ValidateAcuse().ValidateAcuseDocument("<Acuse", folder).CodError);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // A certificate of the SAT's test authority for EKU9003173C9 and its key, encrypted with the password 12345678a.
        private static readonly byte[] Cer = Convert.FromBase64String("MIIDqzCCApOgAwIBAgIULBdDq/YueBwudFoHV3OS4obNhDAwDQYJKoZIhvcNAQELBQAwZTEaMBgGA1UEAwwRRU1QUkVTQSBERSBQUlVFQkExJTAjBgNVBC0MHEVLVTkwMDMxNzNDOSAvIFhJUUI4OTExMTZRRTQxIDAeBgNVBAoMF0EuQy4gMiBkZSBwcnVlYmFzKDQwOTYpMB4XDTI2MTIxNDAyMzY1N1oXDTM2MTIxMTAyMzY1N1owZTEaMBgGA1UEAwwRRU1QUkVTQSBERSBQUlVFQkExJTAjBgNVBC0MHEVLVTkwMDMxNzNDOSAvIFhJUUI4OTExMTZRRTQxIDAeBgNVBAoMF0EuQy4gMiBkZSBwcnVlYmFzKDQwOTYpMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAspDjboASXyzx8wlo/uzIYmOOLx1tXjZZoJCedsF9uxE0+Y2o/3MkghKOJA/Y9fCb4jRXA/25SJaE/O9FskE1WAFvVl9MhLvy/3DwAoOKw1bfcLTUduYHU+4szNYj96nVGYx+8Ldcaf8gfFF/gjNU/dkIVacpmF8/0nKP7B1+jzAQx6Hbs4zI88SZzX3VtOhzUyhSygxFSRGd/Ihx2YzgrARfuPdwooidNgQ7ZUtqWKh4PaItsMNR0SuhW3cdqcxZYfIGM4l9J0qs1dWtB4Ety3b6Q/NFcJoVjdXRMDi08SKWTcfspGuJCAhUsY9r4W8xK9jz0O42OCeZInFxJ1WzJwIDAQABo1MwUTAdBgNVHQ4EFgQUCPrjzfZr+pTv4257sv8Bs91SdEswHwYDVR0jBBgwFoAUCPrjzfZr+pTv4257sv8Bs91SdEswDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOCAQEAcMc0PmTSfEpnQHZbdp9Jfg27Pwgza96T/aJ+IUgOu4xvecH/Q0YdHIRdqwLXFXTD94N3fI45WzAUqphkc2g6OioUX2PAHTxa+LKYFDcvSAzj++2qsM5K3V5pecvH/ds99GiXiykYVroPD5+AerPShCNZSFQSk1fpLqnX84TfWY70oXKv13FzRA88TIsBK6AfRU2NKKM8sKOGAkKnCWkZ4nUFz3SUfL3KKnmpGRHbYk8lznqheMRlCM+zpV747sjpAhABFGqmEeZHlSKMQa6eN/+6YvsxHIjcdu0DiDR73m4TSMDF8RVnLS3kMo/XKR+7ySim1mMbzNsJkSpEgjHGww==");
        private static readonly byte[] Key = Convert.FromBase64String("MIIE6jAcBgoqhkiG9w0BDAEDMA4ECJwEZnJioAwEAgIIAASCBMiemysckj+RLr9g70MUB18QHaGYD9sSqolkx/dHidbhaF49V/Nce6onoa0tkh77p715RLjd1s2MN7iKzMx+XQPoDem+P9T8FneGXm8kUkmwFp5aeBtDHTiCtKQk1wgzJZXa4DDNg84gqv3ARtrjdBhq+Dl8T5S7q5Pli3sbM0HTSNhsOB6/43kcYNeMo9o7693ey6Y158HVB6OeWUHN+7Ekjr/V/fnvTzWD4TTdD/mA4Q4zbPQv0lxJMKYEGDCGGZ6IBE3IoBePEI/YnqaGgFgud8ZufarZVxUg3C8Kp5YZ9SE41Xy82FeEaJDt9JzohaOmujjPjd47NbOVXjj7qp/8xt71oXGDmiqH8tXEgUcPCODue9fUwsRk3EB9LeMQWFTEB1dO1Jk0YsrVkUbjwBgmRaCdj4lK0dDPUn4TG6WWoDxJqTAe3K5qNpGB41ELJX395oKX3qgj9uAMUYOlaE6kGuv9vWf3hIeX5V4wFEZ1u2BQElzayLoZ93QE0DQSwhX9PJx9MOn13IbHYVUHyhkuRf2YqgV5EoMBmVzvxXhmlBAZSjR9BzgsNp+FIOP9lAeHOSS6TgNVXCi7tJg6X/5mVmG89B9wth7JtpV5dCFUDb4fcp7aLyBkxBeC9lDdWIgHMGqbwFwnKm3xvP511okViB+Z5lXbqj7RdcqCvLW3nO9z19nHav/FPqQVFBJ0xW3u3+fJEc6RaTFvpWywY39KcLF+VRhSYe3OAXOHAlrpjQsfcaOdCQk3G7D4h6vL1XvDBpdsTFPdCRqT9hyIF3KvZnjd20JUNsKtit7deUgS0kGIZkuBIP+olyFd00Z9u4pWYtokDV9bMUYYai60gwsfKekHtDedB5/8jQNZ3JatamFAmQFtBYACC8wvwG6DR4kWqKSQhci6uNfmLtQz4oIYfHDJdac6Rlcfgf9LIfnecOoFMHIf/wqlNOP5OcBE/9dOvrkQlBj5DdlGqS45vWdrGK0CAcV1Dos+vimsOsgegi2xz2CTnEk7zx/3zy/DhMxNYM0IZqWwKC5G9oLxhqgnAmilluESas8DirmJGLE9NpOCmtFOoJ/En/jKLaa234GZdc3gOTXOL6ntfaSxaZHdMqLxY2ulpyb04+NHDWOQVPUxAqtWykcmerEWaAF/I0G02He7g7KJtZDAkNLGe9d/sWsm/e/WFbeybuzrBTTznjliQEiGXh2BjEuJpo8UOOe0rev+Eqrkbfga4MOfhjiLjeIRXIEw6ThZkQrTPrtEy8Zy0SjRph1wN3PmQ5+tl2oa5B2l/Xvpaz1UIWOn92zLEH+Fm7yb+5hDp+rEmWV6SIsk9VJPuphqP/u/SwAL1fnVwOSSMVQYJibkSSBFEUgcYqnEV/0phGXR1k4R9JIToq7C9AhsXyeUBqJRsma1i8+Uhx3ZKiceqBZfTDtljhjeCf1i58ZaFh4Hq5BK0dlMEo+YTXFfIGCELCMfZtJ/GaLRL5otvtljjufF4Pi8tJBZ2RKlsWqApn1C9xaaZ9tMEGA2GPWft/3wCCoNGoBWeJ+pznaH6gOL6Ate5AmAu/Gdg+Z/X0ehq5q1D1nVlyKFdDJsixUZif8+IW5BB0V3MoJLODuQwFLQ92uDor1h2DhF+DM7G8vQqTo=");

        [Fact]
        public void ACertificateIsCheckedAgainstItsKeyPasswordAndRfc()
        {
            // A matching certificate, RFC, key and password give no error, yet WarningCodError is
            // still set to 12006. The last argument is passed empty.
            ValidateCerResponse valid = new ValidateCertificate().ValidateDocument(Cer, "EKU9003173C9", Key, "12345678a", string.Empty);
            Assert.False(valid.HasError);
            Assert.Equal("12006", valid.WarningCodError);

            // Changing only the password gives 12106 and changing only the RFC gives 12007, so
            // each check reports its own code.
            Assert.Equal("12106", new ValidateCertificate().ValidateDocument(Cer, "EKU9003173C9", Key, "otra", string.Empty).CodError);
            Assert.Equal("12007", new ValidateCertificate().ValidateDocument(Cer, "AAA010101AAA", Key, "12345678a", string.Empty).CodError);
            // The two-argument overload takes no key or password. Three arbitrary bytes are not a
            // certificate and give 12005.
            Assert.Equal("12005", new ValidateCertificate().ValidateDocument(new byte[] { 1, 2, 3 }, string.Empty).CodError);
        }
    }
}
