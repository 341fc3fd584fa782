/*
 * Exposes a company, document and table-access service whose operations each build a fresh
 * RalvotorDAO, pass their arguments through unchanged and return the DAO's result. No DAO outlives
 * a call, so nothing held in one call's DAO object is reused by the next. Only getXMLDocumento
 * transforms data: it gzip-compresses the DAO's document bytes before returning them. Login
 * differs in building its DAO from the session user's name and password. The public table
 * operations carry WCF transaction attributes, while the explicitly implemented interface methods,
 * including EjecutarSentencia, do not.
 */
using Ralvotor.Com.Session;
using Ralvotor.Entities;
using Dalriren.Com.Loader.Ralvotor;
using System.Collections.Generic;
using System.IO.Compression;
using System.ServiceModel;

namespace Ralvotor
{
    public class RalvotorSDKServices : IRalvotorSDKServices
    {
        /// <summary>
        /// Static, so one instance is created when the type is first used and is shared by every
        /// service instance in the process.
        /// </summary>
        private static GlobalSession globalSession = new GlobalSession();

        /// <summary>
        /// Returns the DAO's plain string list, whereas GetCompanies below asks a different DAO
        /// method for Company objects.
        /// </summary>
        List<string> IRalvotorSDKServices.GetEmpresas(SaciEntities.Sessions.Session session)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.getEmpresas(session);
        }

        List<Company> IRalvotorSDKServices.GetCompanies(SaciEntities.Sessions.Session session)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.GetCompanies(session);
        }

        /// <summary>
        /// The incoming Documento is handed to the DAO and whatever Documento it returns is passed
        /// back to the caller.
        /// </summary>
        Documento IRalvotorSDKServices.getDoctoAlmacenDigital(SaciEntities.Sessions.Session session, Documento documento)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.getDoctoAlmacenDigital(session, documento);
        }

        /// <summary>
        /// The caller receives gzip data, not the raw document, so clients must decompress it
        /// before use; the text value comes back through the ref parameter.
        /// </summary>
        byte[] IRalvotorSDKServices.getXMLDocumento(SaciEntities.Sessions.Session session, int idDocto, string strpath, ref string tdocumentotxt)
        {
            RalvotorDAO _view = new RalvotorDAO();
            // The DAO always starts from an empty string here, so any value the caller put in
            // tdocumentotxt is ignored.
            var tdocumentotxtAux = "";
            var docuemnto = _view.getXMLDocumento(session, idDocto, strpath, ref tdocumentotxtAux);
            // The caller's ref argument is assigned only after the DAO call returns, so if the DAO
            // throws, the caller's value is left unchanged.
            tdocumentotxt = tdocumentotxtAux;
            // A null array from the DAO makes the MemoryStream constructor throw
            // ArgumentNullException. An empty array still produces a valid gzip stream holding
            // only the header and footer.
            using (var msi = new System.IO.MemoryStream(docuemnto))
            using (var mso = new System.IO.MemoryStream())
            {
                // Disposing the GZipStream before reading mso writes its final block and footer;
                // reading the array inside this block would yield truncated data.
                using (var gs = new System.IO.Compression.GZipStream(mso, System.IO.Compression.CompressionMode.Compress))
                {
                    msi.CopyTo(gs);
                }
                // The GZipStream has already closed mso, but MemoryStream.ToArray still returns
                // the written bytes after the stream is closed.
                docuemnto = mso.ToArray();
            }
            return docuemnto;
        }

        #region RalvotorParte2

        /// <summary>
        /// Has no return value, so any failure in opening can only reach the caller as an exception
        /// from the DAO.
        /// </summary>
        void IRalvotorSDKServices.empresaAbrir(SaciEntities.Sessions.Session session, string aDireccionEmpresa, string aConfiguracion)
        {
            RalvotorDAO _view = new RalvotorDAO();
            _view.empresaAbrir(session, aDireccionEmpresa, aConfiguracion);
        }

        void IRalvotorSDKServices.empresaCerrar(SaciEntities.Sessions.Session session)
        {
            RalvotorDAO _view = new RalvotorDAO();
            _view.empresaCerrar(session);
        }

        /// <summary>
        /// Reads company information for the given session and returns the DAO's Company as is.
        /// </summary>
        Company IRalvotorSDKServices.empresaLeerInfoSession(SaciEntities.Sessions.Session session)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.empresaLeerInfoSession(session);
        }

        string IRalvotorSDKServices.getRuta(SaciEntities.Sessions.Session session, string aEmpresa)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.getRuta(session, aEmpresa);
        }
        #endregion
        #region ITabla
        /// <summary>
        /// Unlike the public table operations that follow, this one has no OperationBehavior
        /// attribute, so it does not ask WCF for a transaction scope.
        /// </summary>
        ResponseAbrirITabla IRalvotorSDKServices.EjecutarSentencia(SaciEntities.Sessions.Session aSession, string aInstancia, string aSentenciaSQL, string aAlias, string aIndiceBase, int aSentidoIndice,
            int aNumMaxRegistros, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos,
            string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.EjecutarSentencia(aSession, aInstancia, aSentenciaSQL, aAlias, aIndiceBase, aSentidoIndice, aNumMaxRegistros, aConfiguracion, aBufferRegistro, aBufferNombreLargoCampos, aBufferTipoCampos, aBufferTamanoCampos, aBufferNombreCortoCampos,
                aIndicePrimario, aNumCampos, aUsarBuffer, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// With TransactionScopeRequired the operation runs inside a transaction, joining one
        /// flowed from the client or else a new one. TransactionAutoComplete commits it when the
        /// method returns normally and aborts it if an exception escapes.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseBufITabla BuscarPorLlave(SaciEntities.Sessions.Session aSession, string aInstancia, string aListaCampos, string aListaValores, short aNumCampos, short aCondicion,
            string aNombreIndice, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.BuscarPorLlave(aSession, aInstancia, aListaCampos, aListaValores, aNumCampos, aCondicion, aNombreIndice, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// All twenty arguments, including the buffer strings, go to the DAO by value; the caller
        /// sees results only through the returned ResponseAbrirITabla.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseAbrirITabla Abrir(SaciEntities.Sessions.Session aSession, string aInstancia, string aAlias, string aTipoDriver,
            int aNumMaxRegistros, string aListaCampos, string aNombreTabla, int aModoCompartido, int aPermitirRefrescar, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos,
            string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.Abrir(aSession, aInstancia, aAlias, aTipoDriver, aNumMaxRegistros, aListaCampos, aNombreTabla, aModoCompartido, aPermitirRefrescar, aConfiguracion, aBufferRegistro, aBufferNombreLargoCampos,
                aBufferTipoCampos, aBufferTamanoCampos, aBufferNombreCortoCampos, aIndicePrimario, aNumCampos, aUsarBuffer, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// Returns the DAO's int as is; this class does not check or translate it.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public int SetCampoCadena(SaciEntities.Sessions.Session aSession, string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.SetCampoCadena(aSession, aInstancia, aNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// The value argument is passed to the DAO as input; the read result comes back in the
        /// ResponseCadenaITabla.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseCadenaITabla LeerCampoCadena(SaciEntities.Sessions.Session aSession, string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.LeerCampoCadena(aSession, aInstancia, aNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// Same shape as LeerCampoCadena, but the incoming value is an int and the result still
        /// comes back as a ResponseCadenaITabla.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseCadenaITabla LeerCampoEntero(SaciEntities.Sessions.Session aSession, string aInstancia, string aNombreDeCampo, int aValor, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.LeerCampoEntero(aSession, aInstancia, aNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Runs under the same transaction attributes as the other public table calls, so each call
        /// gets its own auto-completed scope unless one is flowed in.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public int InicializarEdicion(SaciEntities.Sessions.Session aSession, string aInstancia, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.InicializarEdicion(aSession, aInstancia, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// The record buffer string goes to the DAO unchanged, and the DAO's response is returned
        /// without inspection.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseCadenaITabla ModificarRegistro(SaciEntities.Sessions.Session aSession, string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.ModificarRegistro(aSession, aInstancia, aBufferRegistro, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// The aLaBDD flag is forwarded untouched; its meaning rests entirely with the DAO.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public int HacerFlush(SaciEntities.Sessions.Session aSession, string aInstancia, int aLaBDD, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.HacerFlush(aSession, aInstancia, aLaBDD, aIndiceIT, aRetorno);
        }

        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public int Cerrar(SaciEntities.Sessions.Session aSession, string aInstancia, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.Cerrar(aSession, aInstancia, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// The four navigation methods share one signature and differ only in which DAO method they
        /// call, with BOF and EOF passed through as ints.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseBufITabla MoverPrimerRegistro(SaciEntities.Sessions.Session aSession, string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.MoverPrimerRegistro(aSession, aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }

        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseBufITabla MoverUltimoRegistro(SaciEntities.Sessions.Session aSession, string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.MoverUltimoRegistro(aSession, aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }

        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseBufITabla RegistroSiguiente(SaciEntities.Sessions.Session aSession, string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.RegistroSiguiente(aSession, aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }

        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public ResponseBufITabla RegistroAnterior(SaciEntities.Sessions.Session aSession, string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.RegistroAnterior(aSession, aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// Forwards the instance and index to the DAO and returns its int result unchanged.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true, TransactionAutoComplete = true)]
        public int Destruir(SaciEntities.Sessions.Session aSession, string aInstancia, int aIndiceIT, int aRetorno)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.Destruir(aSession, aInstancia, aIndiceIT, aRetorno);
        }

        #endregion
        /// <summary>
        /// The only method whose DAO receives credentials at construction time.
        /// </summary>
        SaciEntities.Sessions.Session IRalvotorSDKServices.Login(SaciEntities.Sessions.Session session)
        {
            // A null session or session.user throws NullReferenceException here, before any DAO
            // exists.
            RalvotorDAO _view = new RalvotorDAO(session.user.name, session.user.password);
            return _view.Login(session);
        }

        /// <summary>
        /// Returns the DAO's boolean without further checks.
        /// </summary>
        bool IRalvotorSDKServices.Release(SaciEntities.Sessions.Session session)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.Release(session);
        }

        /// <summary>
        /// The process id, description and type go to the DAO unchanged; the boolean it returns
        /// decides the result.
        /// </summary>
        bool IRalvotorSDKServices.Authorize(SaciEntities.Sessions.Session session, string idProces, string descripcion, int typeProces)
        {
            RalvotorDAO _view = new RalvotorDAO();
            return _view.Authorize(session, idProces, descripcion, typeProces);
        }
    }
}
