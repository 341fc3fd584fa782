/*
 * Declares the WCF service contract that remote clients call, with every method marked as an
 * operation and none one-way, so each call is a request followed by a reply. Apart from Create,
 * Destroy and the five Constructor methods, every operation takes a string aInstancia as its first
 * parameter, so a client must obtain such a string before making any other call. Value-typed
 * arguments such as aRetorno reach the service as copies and are never sent back. Results travel
 * only through return values, most often a Response object, and through the single ref string in
 * empresaGetXMLDocumento.
 */
using Dalriren.Com.Loader.Ralvotor;
using System;
using System.ServiceModel;

namespace Ralvotor
{
    /// <summary>
    /// With no Name or Namespace given, WCF derives the contract name from the interface name and
    /// uses its default namespace. Renaming the interface therefore changes the contract that
    /// generated client proxies bind to. WCF also takes each operation's name from its method name
    /// and rejects two operations with the same name in one contract, so an overload added here
    /// would fail when the service loads unless it gets its own Name.
    /// </summary>
    [ServiceContract]
    public interface IRalvotorServices
    {
        /// <summary>
        /// Takes no input and returns a string. Destroy below accepts a string guid of the same
        /// type, so the two form a create and release pair at the contract level.
        /// </summary>
        [OperationContract]
        string Create();
        /// <summary>
        /// This is the only operation returning Boolean. The result is the only outcome the caller
        /// sees, because guid is passed by value.
        /// </summary>
        [OperationContract]
        Boolean Destroy(string guid);

        /// <summary>
        /// This is the first of five Constructor and Destructor pairs (DBS, Comercial,
        /// InterfazTabla, TGeneral, TDocumento). Each Constructor takes no arguments and returns a
        /// string, and each Destructor accepts a string aInstancia. Nothing in the contract ties a
        /// new string to an earlier one, so the client has to keep track of which string it passes
        /// to later calls.
        /// </summary>
        [OperationContract]
        string ConstructorDBS();
        /// <summary>
        /// Void operations are still request-reply here because IsOneWay is not set. The client
        /// blocks until the service finishes, and an exception thrown by the service is reported
        /// back to the caller instead of being lost.
        /// </summary>
        [OperationContract]
        void DestructorDBS(string aInstancia);

        [OperationContract]
        string ConstructorComercial();
        [OperationContract]
        void DestructorComercial(string aInstancia);

        [OperationContract]
        string ConstructorInterfazTabla();
        [OperationContract]
        void DestructorInterfazTabla(string aInstancia);

        [OperationContract]
        string ConstructorTGeneral();
        [OperationContract]
        void DestructorTGeneral(string aInstancia);

        [OperationContract]
        string ConstructorTDocumento();
        [OperationContract]
        void DestructorTDocumento(string aInstancia);

        /// <summary>
        /// Takes an int option and a string value and returns a string. Any value the service
        /// reports must come from the return value, because aNuevoValor is a copy that the caller
        /// never sees changed.
        /// </summary>
        [OperationContract]
        string SetGetProgreso(string aInstancia, int aOpcion, string aNuevoValor);

        /// <summary>
        /// Configuration and the session URL travel as plain strings, so the contract enforces no
        /// format on them. The outcome comes back in ResponseCadenaIntRetorno, not in the aRetorno
        /// the caller passed.
        /// </summary>
        [OperationContract]
        ResponseCadenaIntRetorno sistemaInicializar(string aInstancia, string aNombreSistema, int aEngine, string aURLSesiones, string aConfiguracion, int aRetorno);
        [OperationContract]
        int sistemaFinalizar(string aInstancia, int aRetorno);
        /// <summary>
        /// The error code goes in as aError. The description the service produces can reach the
        /// client only inside the returned object, because aDescripcion is sent by value.
        /// </summary>
        [OperationContract]
        ResponseCadenaIntRetorno sistemaDescripcionError(string aInstancia, int aError, string aDescripcion, int aRetorno);

        /// <summary>
        /// Takes credentials plus the id, name, profile and three list strings that the service
        /// fills. Those inputs are copies, so the filled values come back through
        /// ResponseSeguridadaUsuario, the same type seguridadLeerPermisosUsuario returns.
        /// </summary>
        [OperationContract]
        ResponseSeguridadaUsuario seguridadValidaUsuario(string aInstancia, int aModo, string aUsuario, string aPassword, int aIdUsuario, string aNombre, int aPerfil, string aListaPermisos, string aListaEstados, string aListaDescripciones, int aRetorno);

        /// <summary>
        /// The four permission checks differ by what identifies the permission: a string, a group
        /// plus a string, an operation id, or a company id. Each needs a distinct name because WCF
        /// allows no overloads in one contract. Each returns a plain int.
        /// </summary>
        [OperationContract]
        int seguridadSolicitaPermiso(string aInstancia, string aPermiso, int aRetorno);
        [OperationContract]
        int seguridadSolicitaPermiso2(string aInstancia, string aGrupo, string aPermiso, int aRetorno);
        [OperationContract]
        int seguridadSolicitaPermisoOper(string aInstancia, int aIdOperacion, int aRetorno);
        [OperationContract]
        int seguridadSolicitaPermisoEmpresa(string aInstancia, int aIdEmpresa, int aRetorno);

        /// <summary>
        /// Unlike most neighbours it has no aRetorno parameter. Its last argument is a string
        /// aIdProceso, and any id produced by the service arrives only in the returned object.
        /// </summary>
        [OperationContract]
        ResponseCadenaIntRetorno seguridadGetIdProceso(string aInstancia, string aGrupo, string aDescripcion, string aIdProceso);
        [OperationContract]
        ResponseCadenaIntRetorno seguridadGetDescripcionProceso(string aInstancia, string aProceso, string aDescripcion);
        [OperationContract]
        ResponseCadenaIntRetorno usuariosGetUsuariosSistema(string aInstancia, string aUsuarios, int aRetorno);
        [OperationContract]
        ResponseCadenaIntRetorno usuariosGetUsuariosEmpresa(string aInstancia, string aNombreEmpresa, string aUsuarios, int aRetorno);
        /// <summary>
        /// The count travels back inside ResponseIntITabla. The aNumUsuarios argument is only the
        /// client's copy and is not updated.
        /// </summary>
        [OperationContract]
        ResponseIntITabla usuariosGetNumUsuariosSistema(string aInstancia, int aNumUsuarios, int aRetorno);
        /// <summary>
        /// Adds an int aContarmeAMi to the per-company variant. Both count operations share the
        /// ResponseIntITabla reply type.
        /// </summary>
        [OperationContract]
        ResponseIntITabla usuariosGetNumUsuariosEmpresa(string aInstancia, string aNombreEmpresa, int aContarmeAMi, int aNumUsuarios, int aRetorno);
        [OperationContract]
        int seguridadGetIdGrupoProceso(string aInstancia, string aProceso, int aRetorno);
        /// <summary>
        /// The second variant takes the id, description and group as separate strings plus a double
        /// aLParam. The first takes one process string and an int group, so the two cannot be
        /// merged into an overload.
        /// </summary>
        [OperationContract]
        int seguridadAgregarProceso(string aInstancia, string aProceso, int aGrupoProceso, int aTresEstados, int atPtrTransaccion, int aRetorno);
        [OperationContract]
        int seguridadAgregarProceso2(string aInstancia, string atPtrIdProceso, string atPtrDescripcion, string atPtrGrupo, int aTresEstados, double aLParam, int atPtrTransaccion, int aRetorno);
        [OperationContract]
        ResponseSeguridadaUsuario seguridadLeerPermisosUsuario(string aInstancia, string aListaPermisos, string aListaEstados, string aListaDescripciones, int aRetorno);

        /// <summary>
        /// The function to run is named by a string and its arguments are packed into aParametros.
        /// Nothing at the contract level checks either one, so a wrong name or badly formed
        /// parameters only show up at run time, in the returned object or as an exception.
        /// </summary>
        [OperationContract]
        ResponseProcesarUnaFuncion ProcesarUnaFuncion(string aInstancia, string aNombreFuncion, string aParametros, string aRutaEmpresa, string aResultado, int aRetorno);

        /// <summary>
        /// The four list strings and aRetorno are inputs only. The lists the service builds reach
        /// the caller through ResponseGetListaEmpresas.
        /// </summary>
        [OperationContract]
        ResponseGetListaEmpresas empresasGetListaEmpresas(string aInstancia, string aListaEmpresas, string aListaRutas, string aListaIds, string aListaRespaldos, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla empresaLeerDato(string aInstancia, string aNombreDato, string aValorCampo, int aRetorno);

        /// <summary>
        /// Returns a bare string with no separate status code, so the reply itself is the only
        /// result.
        /// </summary>
        [OperationContract]
        string seguridadGetDescripcionPerfil(string aInstancia, string aDescripcion);

        [OperationContract]
        ResponseEmpresasPredeterminada empresasPredeterminada(string aInstancia, int aIdEmpresa, string aNombreEmpresa, string aRutaEmpresa, int aRetorno);
        [OperationContract]
        int empresasExisteEmpresa(string aInstancia, string aRutaEmpresa, int aRetorno);
        /// <summary>
        /// Flags and counts all travel as ints, and the period start date as a string. The contract
        /// therefore enforces no boolean range and no date format, and any check happens inside the
        /// service.
        /// </summary>
        [OperationContract]
        ResponseEmpresasCrearEmpresa empresasCrearEmpresa(string aInstancia, string aRutaEmpresa, string aDirectorioRespaldos, string aNombreEmpresa, int aReemplazarArchivos, string aPeriodo, string aFechaIniPeriodo1, int aPeriodosAnteriores, int aPeriodosFuturos, int aMostrarDoctos30, int aMostrarDoctos60, int aMostrarDoctos90, int aNombreEmpresaPredeterminadaActivo, int aIdEmpresaPredeterminada, int aIdEmpresa, int aRetorno);
        [OperationContract]
        int empresasEliminarEmpresa(string aInstancia, string aRutaEmpresa, string aNombreEmpresa, int aEliminarArchivos, int aRetorno);
        [OperationContract]
        ResponseCadenaIntRetorno empresasListaClasificaciones(string aInstancia, int aLimiteInferior, string aListaClasificaciones, int aRetorno);

        [OperationContract]
        ResponseInfoSession empresaLeerInfoSession(string aInstancia, int aRetorno);
        [OperationContract]
        ResponseCadenaIntRetorno empresaAbrir(string aInstancia, string aDirectorioEmpresa, int aForzarActualizacion, int aVerificarSeguridad, int aRegenerarVistas, int aActualizarEmpresaActiva, int aActivarLogin, string aConfiguracion, int aRetorno);
        [OperationContract]
        int empresaCerrar(string aInstancia, int aRetorno);
        [OperationContract]
        ResponseCadenaIntRetorno empresaConfiguracion(string aInstancia, string aMemIniConfiguracion, int aRetorno);
        [OperationContract]
        ResponseListaConceptos empresaListaConceptos(string aInstancia, string aListaDoctosDe, string aListaConceptos, int aRetorno);
        /// <summary>
        /// Like most batch operations below, it takes aMostrarAvance and aIdProceso along with a
        /// log path and an overwrite flag. A WCF call stays open until the operation returns, so
        /// the binding's send and receive timeouts bound how long such a job may run before the
        /// client gives up.
        /// </summary>
        [OperationContract]
        ResponseProcesadosErroneos empresaRecostear(string aInstancia, string aCodigoProductoInicial, string aCodigoProductoFinal, string aFechaInicial, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, int aApartirErrorProducto, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        /// <summary>
        /// Returns ResponseProcesadosErroneos. The counts sent in as aProcesados and aErroneos are
        /// copies, so updated counts reach the caller only through that reply.
        /// </summary>
        [OperationContract]
        ResponseProcesadosErroneos empresaVerificarTiposDeCambio(string aInstancia, int aVerificarTodosLosEjercicios, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        /// <summary>
        /// Folio bounds are doubles, so integer folios are represented exactly only up to 2^53. The
        /// date range travels as two strings in start-then-end order.
        /// </summary>
        [OperationContract]
        ResponseProcesadosErroneos empresaVerificarDocumentos(string aInstancia, string aFechaInicial, string aFechaFinal, int aDoctoModelo, int aValidarSerie, string aSerie, double aFolioInicial, double aFolioFinal, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        /// <summary>
        /// Returns a plain int and takes no count parameters. It is one of the batch calls whose
        /// only result is that integer.
        /// </summary>
        [OperationContract]
        int empresaReprocesar(string aInstancia, string aFechaInicial, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        [OperationContract]
        int empresaRecalcularAcumulados(string aInstancia, string aCodigoInicial, string aCodigoFinal, string aFechaInicial, string aFechaFinal, int aEjercicioInicial, int aPeriodoInicial, int aCatalogo, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        [OperationContract]
        ResponseProcesadosErroneos empresaEliminarDocumentos(string aInstancia, string aFechaInicial, string aFechaFinal, int aDoctoModelo, int aValidarSerie, string aSerie, double aFolioInicial, double aFolioFinal, int aTipoProceso, int aEliminarImpresos, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        [OperationContract]
        ResponseProcesadosErroneos empresaCambiarMetodoCosteo(string aInstancia, string aCodigoProductoPrimero, string aCodigoProductoUltimo, string aNombreProductoPrimero, string aNombreProductoUltimo, int aIdValorClasificacion1, int aIdValorClasificacion2, int aIdValorClasificacion3, int aIdValorClasificacion4, int aIdValorClasificacion5, int aIdValorClasificacion6, int aNuevoMetodoCosteo, int aMostrarAvance, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        /// <summary>
        /// Takes thirteen aP and thirteen aE ints after the counts. empresaCrearPolizas returns the
        /// same ResponseEmpresaAfectarSaldosInventarios type but takes five of each, so both
        /// operations must stay compatible with that one reply shape.
        /// </summary>
        [OperationContract]
        ResponseEmpresaAfectarSaldosInventarios empresaAfectarSaldosInventarios(string aInstancia, string aFechaInicial, string aFechaFinal, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, string aNombreEmpresa, int aIdProceso, int aMostrarAvance, int aProcesados, int aErroneos, int aP01, int aP02, int aP03, int aP04, int aP05, int aP06, int aP07, int aP08, int aP09, int aP10, int aP11, int aP12, int aP13, int aE01, int aE02, int aE03, int aE04, int aE05, int aE06, int aE07, int aE08, int aE09, int aE10, int aE11, int aE12, int aE13, int aRetorno);
        [OperationContract]
        ResponseProcesadosErroneos empresaSaldarRemanentes(string aInstancia, string aCodigoInicial, string aCodigoFinal, string aFechaInicial, string aFechaFinal, int aClienteProveedor, double aMontoEliminacion, int atipoSaldado, int aIdMoneda, int aIdConceptoClienteAbono, int aIdConceptoClienteCargo, int aIdConceptoProveedorAbono, int aIdConceptoProveedorCargo, string aReferencia, string aObservaciones, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        /// <summary>
        /// Unlike its neighbours it takes no aProcesados or aErroneos arguments. Any counts it
        /// reports come only from the returned ResponseProcesadosErroneos.
        /// </summary>
        [OperationContract]
        ResponseProcesadosErroneos empresaActualizarPreciosVenta(string aInstancia, int aIdListaDePrecio, int aSeleccionEnBase, int aSeleccionCalculo, int aBuscarIVA, double aPorcentajeIncremento, string aNombreMonedaLista, int aIdMonedaImporteBase, double aTipoCambioImporteBase, double aTipoCambioListaPrecios, string aCodigoProductoPrimero, string aNombreProductoPrimero, string aCodigoProductoUltimo, string aNombreProductoUltimo, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        [OperationContract]
        ResponseProcesadosErroneos empresaCongelarDescongelarExistencias(string aInstancia, string aCodigoInicial, string aCodigoFinal, int aIdAlmacen, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, int aCongelar, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        [OperationContract]
        ResponseProcesadosErroneos empresaAplicacionInventarioFisico(string aInstancia, int aIdAlmacen, int aIdConceptoEntrada, int aIdConceptoSalida, string aFecha, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, string aReferenciaEntrada, string aObservacionesEntrada, string aReferenciaSalida, string aObservacionesSalida, string aCodigoAlmacen, string aNombreAlmacen, string aNombreDocumentoEntrada, string aNombreDocumentoSalida, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);

        /// <summary>
        /// Two parameters are typed short, so a client can only send values from -32768 to 32767
        /// for them. The remaining flags are ints.
        /// </summary>
        [OperationContract]
        int empresaCrearPrepolizas(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, short aFiltroConceptoDocumento, int aIdConceptoDocumento, short aDoctosAContabilizar, string atPtrFechaContabilizacion, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aConservarNumPol, int aPagosBANCOSi, int aMostrarAvance, int aIdProceso, int aRetorno);
        [OperationContract]
        int empresaCrearPolizasTXT(string aInstancia, int aTresDigTP, int aTipoPol, string aFechaInicial, string aFechaFinal, int aNumPolInicial, int aNumPolFinal, int aGenerarBaseGravable, int aGenerarControlIVA, int aNivelDeDetalle, string aRutaTXT, int aFormato, int aMostrarAvance, int aIdProceso, int aRetorno);
        [OperationContract]
        int empresaDescontabilizar(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, int aIdConceptoDocumento, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        /// <summary>
        /// The policy type parameter is named TipoPoliza without the a prefix used elsewhere. WCF
        /// uses parameter names as message element names, so clients generated from metadata see it
        /// exactly under that name.
        /// </summary>
        [OperationContract]
        ResponseProcesadosErroneos empresaCargarCausacionIvaLorleRel(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, int TipoPoliza, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aProcesados, int aErroneos, int aMostrarAvance, int aIdProceso, int aRetorno);
        [OperationContract]
        ResponseProcesadosErroneos empresaCargarControlIvaLorleRel(string aInstancia, int aNivelDeDetalle, string atPtrFechaInicial, string atPtrFechaFinal, int aTipoPoliza, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aProcesados, int aErroneos, int aMostrarAvance, int aIdProceso, int aRetorno);
        [OperationContract]
        ResponseEmpresaAfectarSaldosInventarios empresaCrearPolizas(string aInstancia, int aContSimul, short aTipoPol, string atPtrFechaInicial, string atPtrFechaFinal, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aP01, int aP02, int aP03, int aP04, int aP05, int aE01, int aE02, int aE03, int aE04, int aE05, int aMostrarAvance, int aIdProceso, int aRetorno);
        /// <summary>
        /// aFechaFinal comes before aFechaInicial in this signature. Since both are strings, a
        /// caller that swaps them still compiles and sends the dates to the wrong parameters.
        /// </summary>
        [OperationContract]
        int empresaInformeMensualSAT(string aInstancia, int aEjercicioInicial, int aPeriodoInicial, string aFechaFinal, string aFechaInicial, string aFechaAuxiliar, int aMostrarAvance, int aSeleccion, string aRutaTXT, int aIdProceso, int aRetorno);

        [OperationContract]
        ResponseRealIntRetorno empresaSaldoCliente(string aInstancia, int aIdCliente, int aTipoCliente, int aIdMonedaCliente, double aSaldo, int aRetorno);

        /// <summary>
        /// aXML is a ref parameter, so WCF serializes it into both the request and the reply. It is
        /// the only argument in this contract whose updated value the caller receives. The document
        /// bytes come back as the return value.
        /// </summary>
        [OperationContract]
        byte[] empresaGetXMLDocumento(string aInstancia, int aIdDocumento, string aCampos, ref string aXML);
        [OperationContract]
        int empresaImportarArchivosSat(string aInstancia, string aFtp, int aDescomprimir, int aMostrarAvance, int aIdProceso, int aRetorno);
        /// <summary>
        /// The file content travels as a string in aArchivo. Its size counts against the binding's
        /// maximum message size like any other argument.
        /// </summary>
        [OperationContract]
        int sistemaGuardarArchivo(string aInstancia, string aAliasEmpresa, string aRutaArchivo, string aNombreArchivo, string aArchivo, int aRetorno);
        /// <summary>
        /// The five fingerprints are uint, so each must lie between 0 and 4294967295, and a client
        /// cannot send negative values. The file content returns in ResponseCadenaITabla.
        /// </summary>
        [OperationContract]
        ResponseCadenaITabla sistemaLeerAchivo(string aInstancia, string aAliasEmpresa, string aRutaArchivo, string aNombreArchivo, uint aFingerPrint1, uint aFingerPrint2, uint aFingerPrint3, uint aFingerPrint4, uint aFingerPrint5, string aArchivo, int aRetorno);

        /// <summary>
        /// A single operation serves both directions, with the int aOperacion choosing between
        /// them. Source and destination are plain path strings.
        /// </summary>
        [OperationContract]
        int empresaRespaldarRestaurar(string aInstancia, string aUbicacionFuente, string aUbicacionDestino, int aModointeraccion, int aCompactar, int aOperacion, string aGuidSessionStamping, int aMostrarAvance, int aIdProceso, int aRetorno);

        /// <summary>
        /// The folio is a double, as in the other folio parameters, and the result comes back as a
        /// DoctoAlmacenDigital object instead of a status int.
        /// </summary>
        [OperationContract]
        DoctoAlmacenDigital temporalDoctoAlmacenDigitalLocal(string aInstancia, string aRutaEmpresa, int aDoctoModelo, string aSerie, double aFolio, string aGuidID, int aIdAlmacenDigital, int aIdDocto, int aRetorno);

        [OperationContract]
        int empresaCerrarEjercicio(string aInstancia, string aRutaNombreBitacora, int aSobreescribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        [OperationContract]
        int empresaSaldoCero(string aInstancia, int aMostrarAvance, int aIdProceso, int aRetorno);

        /// <summary>
        /// Takes nothing besides aInstancia and returns an int.
        /// </summary>
        [OperationContract]
        int documentoPrepararNuevo(string aInstancia);

        /// <summary>
        /// The SQL text goes through as a string, and the contract performs no parsing or parameter
        /// binding on it. EjecutarSentencia and Abrir both return ResponseAbrirITabla and end with
        /// the same eleven parameters in the same order, from aConfiguracion through aRetorno.
        /// Changing one list without the other breaks that parallel for clients.
        /// </summary>
        [OperationContract]//ITabla
        ResponseAbrirITabla EjecutarSentencia(string aInstancia, string aSentenciaSQL, string aAlias, string aIndiceBase, int aSentidoIndice, int aNumMaxRegistros, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseAbrirITabla Abrir(string aInstancia, string aAlias, string aTipoDriver, int aNumMaxRegistros, string aListaCampos, string aNombreTabla, int aModoCompartido, int aPermitirRefrescar, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Sends the extra field list with the configuration and record buffer. The updated
        /// configuration comes back in ResponseConfigGeneral.
        /// </summary>
        [OperationContract]
        ResponseConfigGeneral ActualizaListaCampos(string aInstancia, string aListaCamposAdicionales, string aConfiguracion, string aBufferRegistro, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla LeerCampoCadena(string aInstancia, string atPtrNombreDeCampo, string atPtrValor, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Cerrar and Destruir are separate operations with identical signatures. Each returns only
        /// an int.
        /// </summary>
        [OperationContract]
        int Cerrar(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        int Destruir(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla ObtenerDirectorioDeTrabajo(string aInstancia, string aDirectorio, int aIndiceIT, int aRetorno);
        [OperationContract]
        int FijarDirectorioDeTrabajo(string aInstancia, string aDirectorio, int aIndiceIT, int aRetorno);
        [OperationContract]
        int HacerFlush(string aInstancia, int aLaBDD, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Every operation that takes both aBOF and aEOF returns ResponseBufITabla. The buffer and
        /// both flags go in as copies, so the moved-to record and the new flags can only be read
        /// from that reply.
        /// </summary>
        [OperationContract]
        ResponseBufITabla Refrescar(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        int BloquearRegistro(string aInstancia, int aModoBloqueo, int aIndiceIT, int aRetorno);
        [OperationContract]
        int DesbloquearRegistro(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla RefrescaRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        [OperationContract]
        int RespaldaRegistro(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla RestauraRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla LeerRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla BorrarRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        /// <summary>
        /// InicializarEdicion and InicializarInsercion carry no record data. The record buffer is
        /// sent separately through ModificarRegistro or AgregarRegistro.
        /// </summary>
        [OperationContract]
        int InicializarEdicion(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        int InicializarInsercion(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla ModificarRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Besides the buffer and position flags, it takes a field name, an index name, an int
        /// aNumId and locking options. All of these are inputs only.
        /// </summary>
        [OperationContract]
        ResponseBufITabla AgregarRegistro(string aInstancia, string atPtrCampo, string atPtrIndice, int aNumId, int aBloquearRegistro, int aTipoBloqueo, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla TipoDelCampo(string aInstancia, string atPtrNombreDeCampo, int aTipoCampo, int aIndiceIT, int aRetorno);
        [OperationContract]
        int EsNulo(string aInstancia, string atPtrNombreDeCampo, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla EsCampoMemo(string aInstancia, string atPtrNombreDeCampo, int aEsMemo, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla LeerCampoEntero(string aInstancia, string atPtrNombreDeCampo, int aValor, int aIndiceIT, int aRetorno);
        /// <summary>
        /// The character value is a byte, so only values from 0 to 255 fit. SetCampoCaracter below
        /// uses the same type.
        /// </summary>
        [OperationContract]
        ResponseIntITabla LeerCampoCaracter(string aInstancia, string atPtrNombreDeCampo, byte aValor, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseRealIntRetorno LeerCampoReal(string aInstancia, string atPtrNombreDeCampo, double aValor, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Julian date-time values travel as doubles. SetCampoFechaJuliano takes an int, while
        /// SetCampoFechaTiempoJuliano takes a double.
        /// </summary>
        [OperationContract]
        ResponseRealIntRetorno LeerCampoFechaTiempoJuliano(string aInstancia, string atPtrNombreDeCampo, double aFechaTiempo, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla GetTimeStamp(string aInstancia, string atPtrValor, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla LeerCampoMemo(string aInstancia, string atPtrNombreDeCampo, string atPtrValor, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Marks are passed as ints. A mark set here is later handed to IrAMarca, LiberarMarca or
        /// CompararMarcas, and the new mark value can only be read from the ResponseIntITabla
        /// reply.
        /// </summary>
        [OperationContract]
        ResponseIntITabla FijarMarca(string aInstancia, int atPtrMarca, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla IrAMarca(string aInstancia, int atPtrMarca, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla LiberarMarca(string aInstancia, int atPtrMarca, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla CompararMarcas(string aInstancia, int atPtrMarca1, int atPtrMarca2, int atPtrMarcaComparada, int aIndiceIT, int aRetorno);
        /// <summary>
        /// The field count is a short here, and the names come back in ResponseArrCamposItabla, the
        /// only operation returning that type.
        /// </summary>
        [OperationContract]
        ResponseArrCamposItabla CamposDelIndice(string aInstancia, string atPtrNombreIndice, short aNumCampos, string aNombres, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla GetIndiceActivo(string aInstancia, string atPtrNombreIndice, int aIndiceIT, int aRetorno);
        [OperationContract]
        int ActivarIndice(string aInstancia, string atPtrNombreIndice, int aSentidoIndice, int aIndiceIT, int aRetorno);
        [OperationContract]
        int DesactivarIndice(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        int AgregarIndice(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        int ActivarIndiceTag(string aInstancia, string atPtrNombreIndice, int aIndiceIT, int aRetorno);
        /// <summary>
        /// The last parameter is named aRetornoo. As WCF message parts are named after parameters,
        /// generated clients expose it with that spelling, and renaming it changes the wire
        /// contract.
        /// </summary>
        [OperationContract]
        int BorrarRegistros(string aInstancia, string aNombreIndice, string aExpresionRango, int aIndiceIT, int aRetornoo);
        [OperationContract]
        int BorrarTodosLosRegistros(string aInstancia, int aIndiceIT, int aRetorno);
        /// <summary>
        /// The transaction handle is an int passed by value. A handle produced by the service
        /// reaches the client only through the returned ResponseIntITabla, and that value is what
        /// Commit, RollBack, TerminarTransaccion and EliminarTransaccion then take.
        /// </summary>
        [OperationContract]
        ResponseIntITabla IniciarTransaccion(string aInstancia, int aTransaccion, int aTipo, int aIndiceIT, int aRetorno);
        [OperationContract]
        int Commit(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno);
        [OperationContract]
        int RollBack(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla TerminarTransaccion(string aInstancia, int aTransaccion, int aAscendenteODescendente, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla EliminarTransaccion(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla NumRegistrosEnCursor(string aInstancia, int aNumRegistros, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla MoverPrimerRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla MoverUltimoRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla RegistroSiguiente(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla RegistroAnterior(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Takes only aBOF, not aEOF, and returns ResponseIntITabla instead of the buffer reply
        /// used by the movement operations.
        /// </summary>
        [OperationContract]
        ResponseIntITabla BOFyEOF(string aInstancia, int aBOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla Cancelar(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        int CambiarEstado(string aInstancia, int aEstado, int aIndiceIT, int aRetorno);
        [OperationContract]
        int LeerEstadoCursor(string aInstancia, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla GetLongitudCampo(string aInstancia, string aNombreDeCampo, int aLongitud, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla LongitudCampoMemo(string aInstancia, string aNombreDeCampo, int aLongitud, int aIndiceIT, int aRetorno);
        [OperationContract]
        int SetCampoEntero(string aInstancia, string aNombreDeCampo, int aValor, int aIndiceIT, int aRetorno);
        [OperationContract]
        int SetCampoCaracter(string aInstancia, string aNombreDeCampo, byte aValor, int aIndiceIT, int aRetorno);
        [OperationContract]
        int SetCampoCadena(string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno);
        [OperationContract]
        int SetCampoReal(string aInstancia, string aNombreDeCampo, double aValor, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Day, month and year are separate shorts, so each must fit -32768 to 32767. The contract
        /// does no calendar validation.
        /// </summary>
        [OperationContract]
        int SetCampoFecha(string aInstancia, string aNombreDeCampo, short aDia, short aMes, short aAnio, int aIndiceIT, int aRetorno);
        [OperationContract]
        int SetCampoFechaJuliano(string aInstancia, string aNombreDeCampo, int aFecha, int aIndiceIT, int aRetorno);
        [OperationContract]
        int SetCampoFechaTiempo(string aInstancia, string aNombreDeCampo, short aDia, short aMes, short aAnio, short aHora, short aMinutos, short aMilisegundos, int aIndiceIT, int aRetorno);
        [OperationContract]
        int SetCampoFechaTiempoJuliano(string aInstancia, string aNombreDeCampo, double aFechaTiempo, int aIndiceIT, int aRetorno);
        [OperationContract]
        int SetCampoMemo(string aInstancia, string aNombreDeCampo, string aTexto, int aIndiceIT, int aRetorno);
        /// <summary>
        /// FijarRango and the filter operations return ResponseBufITabla. Each can reposition the
        /// cursor, and the resulting record and flags come back in that reply.
        /// </summary>
        [OperationContract]
        ResponseBufITabla FijarRango(string aInstancia, string aNombreIndice, string aExpresion, int aOpcionLimiteInferior, int aOpcionLimiteSuperior, int aOrdenNatural, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla EliminarRango(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        int CrearFiltro(string aInstancia, string aNombreIndice, string aExpresionFiltro, int aActivarRango, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla ActivarFiltro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla GetExpresionFiltro(string aInstancia, string aExpresionFiltro, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla EliminarFiltro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla GetIndiceSegunCampos(string aInstancia, string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseCadenaITabla GetIndiceAproximado(string aInstancia, string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT, int aRetorno);
        /// <summary>
        /// Field count and condition are shorts here, while GetIndiceSegunCampos and
        /// GetIndiceAproximado take the field count as an int. Clients must use the type each
        /// operation declares.
        /// </summary>
        [OperationContract]
        ResponseBufITabla BuscarPorLlave(string aInstancia, string aListaCampos, string aListaValores, short aNumCampos, short aCondicion, string aNombreIndice, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseIntITabla GetEspacioDelBuffer(string aInstancia, short aTamanio, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla LimpiaBuffers(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        [OperationContract]
        ResponseBufITabla LimpiaBufferRespaldo(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        [OperationContract]
        int FijarDirectorioDeTrabajoAlias(string aInstancia, string aAlias, string aDirectorio, int aIndiceIT, int aRetorno);
        /// <summary>
        /// The SQL expression is sent as a string and the refreshed buffer comes back in
        /// ResponseBufITabla. Unlike the movement operations, it takes no aBOF or aEOF.
        /// </summary>
        [OperationContract]
        ResponseBufITabla AplicarExpresionSQL(string aInstancia, string atPtrExpresionSQL, string aBufferRegistro, int aIndiceIT, int aRetorno);

        /// <summary>
        /// Returns the log's length as an int. This lets a client check the size before calling
        /// getBitacora, whose byte array must fit within the binding's maximum received message
        /// size.
        /// </summary>
        [OperationContract]
        int getLongitudBitacora(string aInstancia, string aRutaNombreBitacora);

        [OperationContract]
        byte[] getBitacora(string aInstancia, string aRutaNombreBitacora);

        /// <summary>
        /// The whole file travels as one byte array in a single message, so large files are bounded
        /// by the binding's configured message size limits.
        /// </summary>
        [OperationContract]
        int enviarArchivo(string aInstancia, string aRutaNombreBitacora, byte[] aBitacora);
    }
}
