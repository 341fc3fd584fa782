namespace XMLEnLinea.Remoting
{
    public class Cache : IICommands
    {
        private static Cache myInstance;

        public static IICommands Commands;

        private Cache()
        {

        }

        /// <summary>
        /// Este método conecta a la cache un observador.
        /// </summary>
        public static void Attach(IICommands Observer)
        {
            // A later call replaces the earlier observer, so only the last one attached receives
            // requests.
            Commands = Observer;
            
        }

        /// <summary>
        /// Este metodo regresa la primera instancia de la clase Cache.
        /// </summary>
        /// <returns>Retorna la primera y única instancia de la clase Cache.</returns>
        public static Cache GetInstance()
        {
            // Created on first use; every later call returns this same instance.
            if (myInstance == null) { myInstance = new Cache(); }
            return myInstance;
        }

        #region Comandos
        public void Visor_Ejecutar(string pGuidEmpresa, string pPeriodo, string pEjercicio, string pUrl, string pIdVistaDefault, string pModoEjecucion, string pGuidDocumentoPadre, string pGuidDocumento, string pListaGuids, string pRutaApp, string pRutaVistaPreliminar, string pRutaEmpresa, string pRfcEmpresa, string pMostrarNominas, string pDoctoBancarioRFC, string pNombreEmpresa, string pAplicacion, string pVersionADD)
        {

            // Passes every argument through unchanged. Attach must run before any request arrives,
            // because Commands starts out null.
            Commands.Visor_Ejecutar(pGuidEmpresa, pPeriodo, pEjercicio, pUrl, pIdVistaDefault, pModoEjecucion, pGuidDocumentoPadre, pGuidDocumento, pListaGuids, pRutaApp, pRutaVistaPreliminar, pRutaEmpresa, pRfcEmpresa, pMostrarNominas, pDoctoBancarioRFC, pNombreEmpresa, pAplicacion, pVersionADD);
            
        }
        #endregion
    }
}
