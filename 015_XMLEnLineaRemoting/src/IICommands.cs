/*
 * Defines the single operation shared by the remotable Commands class, the Cache singleton and the
 * observer attached to Cache, so each can pass Visor_Ejecutar to the next.
 */
namespace XMLEnLinea.Remoting
{
    public interface IICommands
    {
        void Visor_Ejecutar(string pGuidEmpresa, string pPeriodo, string pEjercicio, string pUrl, string pIdVistaDefault, string pModoEjecucion, string pGuidDocumentoPadre, string pGuidDocumento, string pListaGuids, string pRutaApp, string pRutaVistaPreliminar, string pRutaEmpresa, string pRfcEmpresa, string pMostrarNominas, string pDoctoBancarioRFC, string pNombreEmpresa, string pAplicacion, string pVersionADD);

    }
}
