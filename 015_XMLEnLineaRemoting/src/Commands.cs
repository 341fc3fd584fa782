/*
 * Receives Visor_Ejecutar calls across an application boundary: deriving from MarshalByRefObject
 * gives callers in another domain or process a proxy, and each call is handed on to the Cache
 * singleton with its arguments unchanged.
 */
using System;

namespace XMLEnLinea.Remoting
{
    public class Commands : MarshalByRefObject, IICommands 
    {
        public void Visor_Ejecutar(string pGuidEmpresa, string pPeriodo, string pEjercicio, string pUrl, string pIdVistaDefault, string pModoEjecucion, string pGuidDocumentoPadre, string pGuidDocumento, string pListaGuids, string pRutaApp, string pRutaVistaPreliminar, string pRutaEmpresa, string pRfcEmpresa, string pMostrarNominas, string pDoctoBancarioRFC, string pNombreEmpresa, string pAplicacion, string pVersionADD)
        {
            // Cache forwards this to its static Commands observer, so Cache.Attach must have run
            // before any remote call arrives.
            Cache.GetInstance().Visor_Ejecutar(pGuidEmpresa, pPeriodo, pEjercicio, pUrl, pIdVistaDefault, pModoEjecucion, pGuidDocumentoPadre, pGuidDocumento, pListaGuids, pRutaApp, pRutaVistaPreliminar, pRutaEmpresa, pRfcEmpresa, pMostrarNominas, pDoctoBancarioRFC, pNombreEmpresa, pAplicacion, pVersionADD);
        }
    }
}
