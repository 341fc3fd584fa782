/*
 * Builds a DSLCommon.CFDI.Comprobante from a single row fetched through DataContext. GetResult
 * checks the runtime type name of its parameter. For a DocumentCFDIParameter, it builds a JSON
 * query config that selects header columns filtered by the document's GuidDocument, runs it with
 * GetDataQuery, and copies the first row into the Comprobante. Any other parameter type, or an
 * empty result, gives back a new Comprobante with nothing filled in. GetResults returns an empty
 * list for every input.
 */
using DigitalStorageRepository.Parameters.Comprobante;
using SQLStorage.Repository.SQLQM;
using System;
using System.Collections.Generic;
using System.Data;

namespace SQLStorage.Repository.Comprobante
{
    public class DocumentCFDIRepository : DigitalStorageRepository.Comprobante.DocumentCFDIRepository
    {
        /// <summary>
        /// Each GetResult call overwrites jsonConfig before using it, so it carries nothing from
        /// one call to the next.
        /// </summary>
        private string jsonConfig;
        private DataContext _dataContext;
        
        /// <summary>
        /// The optional GuidEmpresa goes to the DataContext created here, and the default empty
        /// string is stored unchanged.
        /// </summary>
        public DocumentCFDIRepository(string GuidEmpresa = "")
        {
            jsonConfig = string.Empty;
            _dataContext = new DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }
        public override DSLCommon.CFDI.Comprobante GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.CFDI.Comprobante comprobante = new DSLCommon.CFDI.Comprobante();
            DataTable dt;
            // Matching on the full type name string means only that exact class reaches the case;
            // a subclass has a different name and falls through to default.
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Comprobante.DocumentCFDIParameter":
                    DocumentCFDIParameter parAux = parametros as DocumentCFDIParameter;
                    // Every name in ATTR must match a column read from the row below, because the
                    // DataRow indexer throws on an unknown column. The parameter's GuidDocument is
                    // written into the condition's V list as a quoted string.
                    jsonConfig = @"{'ATTR':['GuidDocument','RFCEmisor','NombreEmisor','RFCReceptor','NombreReceptor','Version','Serie','Folio','Fecha','FormaPago','NoCertificado',
                                'CondicionPago','SubTotal','Descuento','Moneda','TipoCambio','Total','MetodoPago','LugarExpedicion','UUID','FechaTimbrado'],
                                'COND':[{'C':'GuidDocument','V':['" + parAux.GuidDocument.ToString() + @"'],'O':0}]}";
                    dt = _dataContext.GetDataQuery(jsonConfig, "");
                    // Only row 0 is read, and any further rows are ignored.
                    if (dt.Rows.Count > 0)
                    {
                        comprobante.Emisor = new DSLCommon.CFDI.ComprobanteEmisor()
                        {
                            rfc = dt.Rows[0]["RFCEmisor"].ToString(),
                            nombre = dt.Rows[0]["NombreEmisor"].ToString()
                        };

                        comprobante.Receptor = new DSLCommon.CFDI.ComprobanteReceptor()
                        {
                            rfc = dt.Rows[0]["RFCReceptor"].ToString(),
                            nombre = dt.Rows[0]["NombreReceptor"].ToString()
                        };
                        comprobante.condicionesDePago = dt.Rows[0]["CondicionPago"].ToString();
                        comprobante.folio = dt.Rows[0]["Folio"].ToString();
                        comprobante.Moneda = dt.Rows[0]["Moneda"].ToString();
                        comprobante.formaDePago = dt.Rows[0]["FormaPago"].ToString();
                        comprobante.serie = dt.Rows[0]["Serie"].ToString();
                        comprobante.version = dt.Rows[0]["Version"].ToString();
                        // An empty cell, including DBNull, whose ToString returns an empty string,
                        // becomes zero. Any other text goes to decimal.Parse with the current
                        // culture, so a non-numeric value throws FormatException. Descuento and
                        // Total below follow the same rule.
                        if (string.IsNullOrEmpty(dt.Rows[0]["SubTotal"].ToString()))
                            comprobante.subTotal = decimal.Zero;
                        else
                            comprobante.subTotal = decimal.Parse(dt.Rows[0]["SubTotal"].ToString());
                        comprobante.metodoDePago = dt.Rows[0]["MetodoPago"].ToString();
                        comprobante.LugarExpedicion = dt.Rows[0]["LugarExpedicion"].ToString();
                        comprobante.TipoCambio = dt.Rows[0]["TipoCambio"].ToString();
                        // When Fecha is empty, fecha keeps whatever value the Comprobante
                        // constructor gave it.
                        if(!string.IsNullOrEmpty(dt.Rows[0]["Fecha"].ToString()))
                            comprobante.fecha = DateTime.Parse(dt.Rows[0]["Fecha"].ToString());
                        if (string.IsNullOrEmpty(dt.Rows[0]["Descuento"].ToString()))
                            comprobante.descuento = decimal.Zero;
                        else
                            comprobante.descuento = decimal.Parse(dt.Rows[0]["Descuento"].ToString());
                        if (string.IsNullOrEmpty(dt.Rows[0]["Total"].ToString()))
                            comprobante.total = decimal.Zero;
                        else
                            comprobante.total = decimal.Parse(dt.Rows[0]["Total"].ToString());
                        comprobante.certificado = dt.Rows[0]["NoCertificado"].ToString();

                    }


                    break;
                default:
                    break;
            }
            return comprobante;
        }

        public override IEnumerable<DSLCommon.CFDI.Comprobante> GetResults<TParameter>(TParameter parametros)
        {
            List<DSLCommon.CFDI.Comprobante> comprobantes = new List<DSLCommon.CFDI.Comprobante>();
            switch (parametros.GetType().ToString())
            {
                // This case has no body, so even a matching parameter gets back the empty list
                // created above.
                case "DigitalStorageRepository.Parameters.Comprobante.DocumentCFDIParameter":

                    break;
            }
            return comprobantes;
        }
    }
}
