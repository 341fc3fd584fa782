/*
 * Reads one CFD header from the company's document metadata. GetResult builds a descriptor with
 * the attribute list and a GuidDocument condition, runs it through DataContext.GetDataQuery and
 * copies the first row's columns into a Comprobante. Amount turns the money columns into decimals.
 */
using DigitalStorageRepository.Parameters.Comprobante;
using Newtonsoft.Json;
using SQLStorage.Repository.SQLQM;
using System;
using System.Collections.Generic;
using System.Data;

namespace SQLStorage.Repository.Comprobante
{
    /// <summary>The CFD (not stamped) documents of a company, read from its document metadata as DocumentCFDIRepository reads the CFDI.</summary>
    public class DocumentCFDRepository : DigitalStorageRepository.Comprobante.DocumentCFDRepository
    {
        private DataContext _dataContext;

        public DocumentCFDRepository(string GuidEmpresa = "")
        {
            _dataContext = new DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        /// <summary>The document of the parameter's guid; a new Comprobante when there is none.</summary>
        public override DSLCommon.CFD.Comprobante GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.CFD.Comprobante comprobante = new DSLCommon.CFD.Comprobante();
            // Only a DocumentCFDParameter is handled; a parameter of any other type returns the
            // empty Comprobante.
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Comprobante.DocumentCFDParameter":
                    DocumentCFDParameter parAux = parametros as DocumentCFDParameter;
                    // JsonConvert.ToString writes the guid as an escaped single-quoted literal;
                    // the verbatim string keeps its line breaks, and these fall between items of
                    // the descriptor.
                    string jsonConfig = @"{'ATTR':['GuidDocument','RFCEmisor','NombreEmisor','RFCReceptor','NombreReceptor','Version','Serie','Folio','Fecha','FormaPago',
                                'NoCertificado','CondicionesPago','SubTotal','Descuento','Moneda','TipoCambio','Total','MetodoPago','LugarExp','TipoComprobante'],
                                'COND':[{'C':'GuidDocument','V':[" + JsonConvert.ToString(parAux.GuidDocument.ToString(), '\'') + "],'O':0}]}";
                    DataTable dt = _dataContext.GetDataQuery(jsonConfig, "");
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first row is read; with no row, every field of the new
                        // Comprobante stays unset.
                        DataRow row = dt.Rows[0];
                        comprobante.Emisor = new DSLCommon.CFD.ComprobanteEmisor { rfc = row["RFCEmisor"].ToString(), nombre = row["NombreEmisor"].ToString() };
                        comprobante.Receptor = new DSLCommon.CFD.ComprobanteReceptor { rfc = row["RFCReceptor"].ToString(), nombre = row["NombreReceptor"].ToString() };
                        comprobante.version = row["Version"].ToString();
                        comprobante.serie = row["Serie"].ToString();
                        comprobante.folio = row["Folio"].ToString();
                        // An empty Fecha, which is also what a DBNull gives through ToString,
                        // leaves fecha unset; any other value is parsed with the current culture
                        // and throws when it is not a date.
                        if (!string.IsNullOrEmpty(row["Fecha"].ToString()))
                            comprobante.fecha = DateTime.Parse(row["Fecha"].ToString());
                        comprobante.formaDePago = row["FormaPago"].ToString();
                        comprobante.noCertificado = row["NoCertificado"].ToString();
                        comprobante.condicionesDePago = row["CondicionesPago"].ToString();
                        comprobante.subTotal = Amount(row["SubTotal"]);
                        comprobante.descuento = Amount(row["Descuento"]);
                        comprobante.Moneda = row["Moneda"].ToString();
                        comprobante.TipoCambio = row["TipoCambio"].ToString();
                        comprobante.total = Amount(row["Total"]);
                        comprobante.metodoDePago = row["MetodoPago"].ToString();
                        comprobante.LugarExpedicion = row["LugarExp"].ToString();
                        comprobante.tipoDeComprobante = row["TipoComprobante"].ToString();
                    }
                    break;
            }
            return comprobante;
        }

        /// <summary>
        /// DBNull and empty text map to zero. Other values go through decimal.Parse with the
        /// current culture, so 1250.50 gives 1250.50 under a culture that uses a dot, and
        /// unreadable text throws FormatException.
        /// </summary>
        private static decimal Amount(object value)
        {
            return string.IsNullOrEmpty(value.ToString()) ? decimal.Zero : decimal.Parse(value.ToString());
        }
    }
}
