/*
 * Lists the delivery categories as an enum. Each member carries a Description attribute whose text
 * matches its own name, so reading the description gives the same string as the member's
 * ToString().
 */
using System.ComponentModel;
namespace EVVIMEXDelivery.Entities
{
    public enum DeliveryType
    {
        [Description("SACI")]
        SACI,
        [Description("REPORTING")]
        REPORTING,
        [Description("DIGITALSTORAGE")]
        DIGITALSTORAGE,
        [Description("RALVOTOR")]
        RALVOTOR,
        [Description("CONTABILIDAD")]
        CONTABILIDAD,
        [Description("BANCOS")]
        BANCOS,
        [Description("CUSTOM")]
        CUSTOM,
        [Description("NOMINAS")]
        NOMINAS,
        [Description("FACTURAELECTRONICA")]
        FACTURAELECTRONICA,
        [Description("PUNTODEVENTA")]
        PUNTODEVENTA

    }
}
