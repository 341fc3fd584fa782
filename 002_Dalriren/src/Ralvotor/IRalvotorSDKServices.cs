/*
 * Declares a WCF service contract through System.ServiceModel, in which every operation takes a
 * Session as its first argument and Login returns one. The operations form three groups: listing,
 * opening, closing and reading companies; table operations addressed by an instance string and an
 * aIndiceIT; and login, release and authorization. The interface holds no state or logic itself.
 */
using Ralvotor.Entities;
using SaciEntities;
using SaciEntities.Sessions;
using System.Collections.Generic;
using System.ServiceModel;
using Dalriren.Com.Loader.Ralvotor;
using Documento = Ralvotor.Com.Session.Documento;

namespace Ralvotor
{

    /// <summary>
    /// WCF builds endpoints and client proxies from this interface, and it exposes only members
    /// marked OperationContract.
    /// </summary>
    [ServiceContract]
    public interface IRalvotorSDKServices
    {
        #region Empresas
        [OperationContract]
        List<string> GetEmpresas(Session session);

        [OperationContract]
        List<Company> GetCompanies(Session session);

        [OperationContract]
        Documento getDoctoAlmacenDigital(Session session, Documento documento);

        [OperationContract]
        void empresaAbrir(Session session, string aDireccionEmpresa, string aConfiguracion);

        [OperationContract]
        void empresaCerrar(Session session);

        /// <summary>
        /// Because tdocumentotxt is passed by ref, WCF sends its value to the service and hands the
        /// caller the service's final value alongside the returned byte array.
        /// </summary>
        [OperationContract]
        byte[] getXMLDocumento(Session session, int idDocto, string strpath, ref string tdocumentotxt);

        [OperationContract]
        string getRuta(Session session, string aEmpresa);

        [OperationContract]
        Company empresaLeerInfoSession(Session session);
        #endregion

        #region NET
        /// <summary>
        /// Every operation in this region takes an instance string, an aIndiceIT and an aRetorno,
        /// so each call must restate which table it acts on, and record buffers travel as plain
        /// strings.
        /// </summary>
        [OperationContract] ResponseAbrirITabla EjecutarSentencia(Session aSession, string aInstancia, string aSentenciaSQL, string aAlias, string aIndiceBase, int aSentidoIndice, int aNumMaxRegistros, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno);
        [OperationContract] ResponseBufITabla BuscarPorLlave(Session aSession, string aInstancia, string aListaCampos, string aListaValores, short aNumCampos, short aCondicion, string aNombreIndice, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract] ResponseAbrirITabla Abrir(Session aSession, string aInstancia, string aAlias, string aTipoDriver, int aNumMaxRegistros, string aListaCampos, string aNombreTabla, int aModoCompartido, int aPermitirRefrescar, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno);
        [OperationContract] int SetCampoCadena(Session aSession, string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno);
        /// <summary>
        /// aValor is passed by value here and in LeerCampoEntero, so the value read can reach the
        /// caller only through the ResponseCadenaITabla result.
        /// </summary>
        [OperationContract] ResponseCadenaITabla LeerCampoCadena(Session aSession, string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno);
        [OperationContract] ResponseCadenaITabla LeerCampoEntero(Session aSession, string aInstancia, string aNombreDeCampo, int aValor, int aIndiceIT, int aRetorno);
        [OperationContract] int HacerFlush(Session aSession, string aInstancia, int aLaBDD, int aIndiceIT, int aRetorno);
        [OperationContract] int InicializarEdicion(Session aSession, string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract] ResponseCadenaITabla ModificarRegistro(Session aSession, string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        [OperationContract] int Cerrar(Session aSession, string aInstancia, int aIndiceIT, int aRetorno);
        /// <summary>
        /// The moves receive aBOF, aEOF and the record buffer by value, so any updated flags or
        /// record come back only inside ResponseBufITabla.
        /// </summary>
        [OperationContract] ResponseBufITabla MoverPrimerRegistro(Session aSession, string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract] ResponseBufITabla MoverUltimoRegistro(Session aSession, string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract] ResponseBufITabla RegistroSiguiente(Session aSession, string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract] ResponseBufITabla RegistroAnterior(Session aSession, string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract] int Destruir(Session aSession, string aInstancia, int aIndiceIT, int aRetorno);
        #endregion

        #region Login
        /// <summary>
        /// Over WCF the Session is serialized both ways, so the caller gets a new Session object
        /// rather than the one it sent.
        /// </summary>
        [OperationContract]
        Session Login(Session session);

        [OperationContract]
        bool Release(Session session);

        [OperationContract]
        bool Authorize(Session session, string idProces, string idProcesdescripcion, int typeProces);
        #endregion
    }
}
