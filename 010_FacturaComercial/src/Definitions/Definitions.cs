/*
 * Holds the column aliases, the legacy table mappings and the query pieces for the commercial
 * document query. queryBaseSelect, queryBaseFrom and queryBaseWhere join into one statement that
 * returns a row per movement. The CAMPOS arrays group that statement's aliases by the part of the
 * document they fill. Every field is a public, writable static, so any change to one is seen by
 * the whole process.
 */
namespace FacturaComercial.Definitions
{
    /// <summary>
    /// The columns of the commercial query that fill each part of the document, the legacy table
    /// keys with the tables they stand for, and the base of the query that the RDL fields extend
    /// (cQueryComercial.xml).
    /// </summary>
    public static class Definitions
    {
        /// <summary>
        /// Most entries match an AS alias in queryBaseSelect; for example, IdDocumento is
        /// Doc.CIDDOCUMENTO.
        /// </summary>
        public static string[] CAMPOSDOCUMENTO = { "IdDocumento" };
        /// <summary>
        /// TipoCambio comes back rounded to as many places as the $P!{DecTipoCambio} token is
        /// replaced with.
        /// </summary>
        public static string[] CAMPOSDOCUMENTOCOMERCIAL = { "Fecha", "TipoCambio", "Referencia" };
        public static string[] CAMPOSIDENTIFICACIONCOMERCIAL = { "Serie", "Folio" };
        /// <summary>
        /// These come from Doc.CIDDOCUMENTODE and Doc.CIDCONCEPTODOCUMENTO.
        /// </summary>
        public static string[] CAMPOSLLAVE = { "IdDocumentoDe", "IdConcepto" };
        public static string[] CAMPOSEMISOR = { "EmisorNombre", "EmisorRfc" };
        public static string[] CAMPOSRECEPTOR = { "ReceptorNombre", "ReceptorRfc" };
        public static string[] CAMPOSTOTALES = { "SubTotal", "Descuento", "Total" };
        /// <summary>
        /// Trasladados is the sum of Doc.CIMPUESTO1 to 3, and Retenidos is CRETENCION1 plus
        /// CRETENCION2. With impuestos of 160, 0 and 0 and retenciones of 10 and 0, they read 160
        /// and 10.
        /// </summary>
        public static string[] CAMPOSIMPUESTOS = { "TotalImpuestosTrasladados", "TotalImpuestosRetenidos" };
        public static string[] CAMPOSRETENCION1 = { "Retencion1importe" };
        public static string[] CAMPOSRETENCION2 = { "Retencion2importe" };
        public static string[] CAMPOSRETENCION3 = { "Retencion3importe" };
        public static string[] CAMPOSTRASLADOS1 = { "Traslado1importe", "Traslado1tasa" };
        public static string[] CAMPOSTRASLADOS2 = { "Traslado2importe", "Traslado2tasa" };
        public static string[] CAMPOSTRASLADOS3 = { "Traslado3importe", "Traslado3tasa" };
        /// <summary>
        /// The MGW10C_ prefix marks movement columns taken from admMovimientos. MGW10C_Cantidad is
        /// CUNIDADES rounded to the $P!{Decimales} token's places.
        /// </summary>
        public static string[] CAMPOSCONCEPTO = { "MGW10C_NumeroMovimiento", "MGW10C_Cantidad", "MGW10C_ValorUnitario", "MGW10C_Importe" };
        public static string[] CAMPOSTOTALESMOV = { "MGW10C_Descuento", "MGW10C_Total" };
        public static string[] CAMPOSDETIMPUESTOS = { "MGW10C_TotalImpuestosTrasladados" };
        public static string[] CAMPOSDETRETENCION1 = { "MGW10C_Retencion1importe" };
        public static string[] CAMPOSDETRETENCION2 = { "MGW10C_Retencion2importe" };
        public static string[] CAMPOSDETTRASLADOS1 = { "MGW10C_Traslado1importe", "MGW10C_Traslado1tasa" };
        public static string[] CAMPOSDETTRASLADOS2 = { "MGW10C_Traslado2importe", "MGW10C_Traslado2tasa" };
        public static string[] CAMPOSDETTRASLADOS3 = { "MGW10C_Traslado3importe", "MGW10C_Traslado3tasa" };
        public static string[] CAMPOSFUNCIONES = { "fNumeroMovimientos" };
        public static string[] CAMPOSFUNCIONESDET = { "fPrecioNeto" };
        public static string[] CAMPOSADMFOLIOSDIGITALES = { "CIDDOCTODSL", "CUUID" };
        public static string[] ADMDPROYECTOS = { "CCODIGOPROYECTO", "CNOMBREPROYECTO" };

        /// <summary>
        /// Legacy table keys of the header and the detail, paired by index with the tables that
        /// hold them now.
        /// </summary>
        public static string[] LLAVESENCABEZADO = { "MGW10008", "MGW10002", "MGW10000", "MGW10006" };
        /// <summary>
        /// This array must keep the same length and order as LLAVESENCABEZADO: MGW10002 at index 1
        /// pairs with admClientes at index 1. Inserting into one array alone shifts every later
        /// pair.
        /// </summary>
        public static string[] LLAVESENCABEZADOSUST = { "admDocumentos", "admClientes", "admParametros", "admConceptos" };
        public static string[] LLAVESDETALLE = { "MGW10010", "MGW10005", "MGW10003" };
        /// <summary>
        /// The detail keys pair the same way; for example, MGW10005 at index 1 stands for
        /// admProductos.
        /// </summary>
        public static string[] LLAVESDETALLESUST = { "admMovimientos", "admProductos", "admAlmacenes" };

        /// <summary>
        /// One row per movement of the document; the header columns repeat on every row.
        /// </summary>
        public static string queryBaseSelect = "SELECT Doc.CIDDOCUMENTO AS IdDocumento, Doc.CIDDOCUMENTODE AS IdDocumentoDe, Doc.CIDCONCEPTODOCUMENTO AS IdConcepto, " +
            "Doc.CSERIEDOCUMENTO AS Serie, Doc.CFOLIO AS Folio, Doc.CFECHA AS Fecha, ROUND(Doc.CTIPOCAMBIO, $P!{DecTipoCambio}) AS TipoCambio, Doc.CREFERENCIA AS Referencia, " +
            "Par.CRAZONSOCIAL AS EmisorNombre, Par.CRFC AS EmisorRfc, Doc.CRAZONSOCIAL AS ReceptorNombre, Doc.CRFC AS ReceptorRfc, " +
            "Doc.CNETO AS SubTotal, Doc.CDESCUENTOMOV AS Descuento, Doc.CTOTAL AS Total, " +
            "Doc.CIMPUESTO1 + Doc.CIMPUESTO2 + Doc.CIMPUESTO3 AS TotalImpuestosTrasladados, Doc.CRETENCION1 + Doc.CRETENCION2 AS TotalImpuestosRetenidos, " +
            "Doc.CRETENCION1 AS Retencion1importe, Doc.CRETENCION2 AS Retencion2importe, " +
            "Doc.CIMPUESTO1 AS Traslado1importe, Doc.CPORCENTAJEIMPUESTO1 AS Traslado1tasa, Doc.CIMPUESTO2 AS Traslado2importe, Doc.CPORCENTAJEIMPUESTO2 AS Traslado2tasa, Doc.CIMPUESTO3 AS Traslado3importe, Doc.CPORCENTAJEIMPUESTO3 AS Traslado3tasa, " +
            "Mov.CNUMEROMOVIMIENTO AS MGW10C_NumeroMovimiento, ROUND(Mov.CUNIDADES, $P!{Decimales}) AS MGW10C_Cantidad, Mov.CPRECIO AS MGW10C_ValorUnitario, Mov.CNETO AS MGW10C_Importe, " +
            "Mov.CDESCUENTO1 AS MGW10C_Descuento, Mov.CTOTAL AS MGW10C_Total, Mov.CIMPUESTO1 + Mov.CIMPUESTO2 + Mov.CIMPUESTO3 AS MGW10C_TotalImpuestosTrasladados, " +
            "Mov.CRETENCION1 AS MGW10C_Retencion1importe, Mov.CRETENCION2 AS MGW10C_Retencion2importe, " +
            "Mov.CIMPUESTO1 AS MGW10C_Traslado1importe, Mov.CPORCENTAJEIMPUESTO1 AS MGW10C_Traslado1tasa, Mov.CIMPUESTO2 AS MGW10C_Traslado2importe, Mov.CPORCENTAJEIMPUESTO2 AS MGW10C_Traslado2tasa, Mov.CIMPUESTO3 AS MGW10C_Traslado3importe, Mov.CPORCENTAJEIMPUESTO3 AS MGW10C_Traslado3tasa,";
        /// <summary>
        /// queryBaseSelect ends in a comma, so at least one more column must come between it and
        /// this FROM. The CROSS JOIN adds admParametros' columns to every movement row, so two rows
        /// in that table would return each movement twice.
        /// </summary>
        public static string queryBaseFrom = "FROM admDocumentos Doc INNER JOIN admMovimientos Mov ON Mov.CIDDOCUMENTO = Doc.CIDDOCUMENTO CROSS JOIN admParametros Par";
        /// <summary>
        /// The $P!{...} tokens stay as text to be replaced. Serie sits inside quotes, while Folio
        /// and Documento stand bare, so Serie A, Folio 15 and Documento 4 read as CSERIEDOCUMENTO =
        /// 'A' AND CFOLIO = 15 AND CIDDOCUMENTODE = 4. ORDER BY returns the movements in number
        /// order.
        /// </summary>
        public static string queryBaseWhere = "WHERE Doc.CSERIEDOCUMENTO = '$P!{Serie}' AND Doc.CFOLIO = $P!{Folio} AND Doc.CIDDOCUMENTODE = $P!{Documento} ORDER BY Mov.CNUMEROMOVIMIENTO";

        /// <summary>
        /// The last query built from the RDL fields.
        /// </summary>
        public static string smartQuery = "";
    }
}
