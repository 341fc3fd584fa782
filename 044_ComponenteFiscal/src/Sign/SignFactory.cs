/*
 * Picks the signing implementation by name and forwards signing to it. The name comes from the
 * constructor argument or from the SignerEntity app setting, and falls back to ChilkatParty when
 * it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ComponenteFiscal.Domain;
using ComponenteFiscal.Interfaces;
using System.Configuration;

namespace ComponenteFiscal.Sign
{
    class SignFactory
    {
        private String signerEntity;

        private List<ISigner> signers = new List<ISigner>
        {
            new ChilkatParty.ChilkatParty(),
            new BouncyParty.BouncyParty(),
        };
        public SignFactory()
        {
            signerEntity = ConfigurationManager.AppSettings["SignerEntity"] != null ? ConfigurationManager.AppSettings["SignerEntity"] : "ChilkatParty";
        }

        public SignFactory(string signer)
        {
            signerEntity = signer != null ? signer : "ChilkatParty";
        }

        public string Sign(byte[] cer, byte[] key, string password, string strToSign)
        {
            // Each signer's IsValue does an exact, case-sensitive comparison. An unknown or
            // misspelled name matches no signer and raises a SignerConfigurationError.
            ISigner signer = signers.Where(x => x.IsValue(signerEntity)).FirstOrDefault();
            if (signer == null)
            {
                throw new InternalException("No se ha indicado un Signer correcto.", (int)ExceptionType.SignerConfigurationError);
            }

            return signer.Sign(cer, key, password, strToSign);
        }
    }
}
