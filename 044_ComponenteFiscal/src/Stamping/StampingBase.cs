/*
 * Base for stamping clients. Subclasses fill the shared fields during GetStamp_, and the read-only
 * properties expose them afterwards. GetStamp stores the XSLT path before delegating, so the
 * subclass can build the original string from it, and getDocSign signs that string with the
 * configured signer. The fields hold only the results of the last call, and properties a subclass
 * never set read as null.
 */
using System;
using System.Collections.Generic;
using ComponenteFiscal.Interfaces;
using ComponenteFiscal.Sign;
using ComponenteFiscal.Domain;
using System.Xml;
using System.IO;
using ComponenteFiscal.MasFacturacion;
using ComponenteFiscal.Domain.Schemas;
using ComponenteFiscal.Utilities;

namespace ComponenteFiscal.Stamping
{
    abstract class StampingBase : IStampingClient, IComparer
    {

        //Cadena Original
        internal string originalStr;

        //Comprobante XML
        internal string xmlstr;

        //Timbre XML
        internal string tfdStr;

        //Timbre Objeto
        internal Domain.Schemas.TimbreFiscalDigital tfd;

        //Informacion de Saldo
        internal string informacionSaldo;

        //Informacion de Adicional
        internal string informacionAdicional;

        //Xslt Path
        internal string xsltPath;

        // Configuration
        internal StampingConfiguration stampingConfiguration;

        //Metodo Abstracto
        public abstract bool _isValue(string value);

        public string Xml
        {
            get
            {
                return this.xmlstr;
            }
        }

        public string StrTFD
        {
            get
            {
                return this.tfdStr;
            }
        }

        public string OriginalString
        {
            get
            {
                return this.originalStr;
            }
        }

        public Domain.Schemas.TimbreFiscalDigital TFD
        {
            get
            {
                return this.tfd;
            }
        }

        public string InformacionSaldo
        {
            get
            {
                return this.informacionSaldo;
            }
        }

        public string InformacionAdicional
        {
            get
            {
                return this.informacionAdicional;
            }
        }

        /// <summary>
        /// Matching is delegated to the subclass's _isValue, which compares against each client's
        /// literal name.
        /// </summary>
        public bool IsValue(string value)
        {
            return this._isValue(value);
        }

        /// <summary>
        /// xsltPath must be stored first, because the subclass computes the original string inside
        /// GetStamp_.
        /// </summary>
        public void GetStamp(StampingConfiguration configuration, string xsltPath)
        {
            this.xsltPath = xsltPath;
            this.GetStamp_(configuration);
        }

        public abstract void GetStamp_(StampingConfiguration configuration);

        //Metodos
        public String getDocSign()
        {
            // stampingConfiguration and originalStr must be set beforehand. When SignXml is false
            // the result stays this empty string and neither certificate nor key is read.
            string resValue = String.Empty;

            if (this.stampingConfiguration.SenderConfig.SignXml)
            {
                // A new factory is created on each call, so the SignerEntity setting is read again
                // every time a document is signed.
                SignFactory factory = new SignFactory();
                resValue = factory.Sign(
                    this.stampingConfiguration.SenderConfig.cerBytes,
                    this.stampingConfiguration.SenderConfig.keyBytes,
                    this.stampingConfiguration.SenderConfig.Password,
                    this.originalStr
                    );
            }

            return resValue;
        }

    }
}
