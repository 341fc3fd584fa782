/*
 * Names the tab kinds as enum members; declaration order sets each underlying integer, so
 * inserting a member renumbers every later one.
 */
using System.Web;
using TorvoTo.DigitalStorageServices;

namespace HttpDefault.App_Code
{
    public enum TabType
    {
        pnlAlmacenados,
        pnlEmitidos,
        pnlOtrosDocumentos,
        pnlLogCarga,
        NA,
        pnlReciboNomina,
        pnlRetencionesRecibidas,
        pnlRetencionesEmitidas,
        pnlDoctosContaBan,
        pnlPagosRecibidos,
        pnlPagosEmitidos
    }
}
