/*
 * Declares the key/description shape of catalog entries and an enumeration of catalog names. The
 * Metadata member's name equals the string that GetData handles separately.
 */
using System;

namespace ADD.DTO.CatalogoDocs
{
    public interface ICatalogo
    {
        Guid Id { get; set; }
        string Clave { get; set; }
        string Descripcion { get; set; }
    }

    public enum SATCatalogo
    {
        Metadata = 0,
        Aduana = 1,
        ProductoServicio = 2,
        CodigoPostal = 3,
        FormaPago = 4,
        Impuesto = 5,
        MetodoPago = 6,
        Moneda = 7,
        Pais = 8,
        RegimenFiscal = 9,
        TipoComprobante = 10,
        TipoRelacion = 11,
        UsoCFDI = 12
    }
}
