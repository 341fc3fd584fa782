namespace TorvoTo.RalvotorServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RalvotorServices.IRalvotorServices")]
    public interface IRalvotorServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Cancelar", ReplyAction="http://tempuri.org/IRalvotorServices/CancelarResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla Cancelar(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/CambiarEstado", ReplyAction="http://tempuri.org/IRalvotorServices/CambiarEstadoResponse")]
        int CambiarEstado(string aInstancia, int aEstado, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LeerEstadoCursor", ReplyAction="http://tempuri.org/IRalvotorServices/LeerEstadoCursorResponse")]
        int LeerEstadoCursor(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetLongitudCampo", ReplyAction="http://tempuri.org/IRalvotorServices/GetLongitudCampoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla GetLongitudCampo(string aInstancia, string aNombreDeCampo, int aLongitud, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LongitudCampoMemo", ReplyAction="http://tempuri.org/IRalvotorServices/LongitudCampoMemoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla LongitudCampoMemo(string aInstancia, string aNombreDeCampo, int aLongitud, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoEntero", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoEnteroResponse")]
        int SetCampoEntero(string aInstancia, string aNombreDeCampo, int aValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoCaracter", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoCaracterResponse")]
        int SetCampoCaracter(string aInstancia, string aNombreDeCampo, byte aValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoCadena", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoCadenaResponse")]
        int SetCampoCadena(string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoReal", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoRealResponse")]
        int SetCampoReal(string aInstancia, string aNombreDeCampo, double aValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoFecha", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoFechaResponse")]
        int SetCampoFecha(string aInstancia, string aNombreDeCampo, short aDia, short aMes, short aAnio, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoFechaJuliano", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoFechaJulianoResponse")]
        int SetCampoFechaJuliano(string aInstancia, string aNombreDeCampo, int aFecha, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoFechaTiempo", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoFechaTiempoResponse")]
        int SetCampoFechaTiempo(string aInstancia, string aNombreDeCampo, short aDia, short aMes, short aAnio, short aHora, short aMinutos, short aMilisegundos, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoFechaTiempoJuliano", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoFechaTiempoJulianoResponse")]
        int SetCampoFechaTiempoJuliano(string aInstancia, string aNombreDeCampo, double aFechaTiempo, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCampoMemo", ReplyAction="http://tempuri.org/IRalvotorServices/SetCampoMemoResponse")]
        int SetCampoMemo(string aInstancia, string aNombreDeCampo, string aTexto, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/FijarRango", ReplyAction="http://tempuri.org/IRalvotorServices/FijarRangoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla FijarRango(string aInstancia, string aNombreIndice, string aExpresion, int aOpcionLimiteInferior, int aOpcionLimiteSuperior, int aOrdenNatural, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/EliminarRango", ReplyAction="http://tempuri.org/IRalvotorServices/EliminarRangoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla EliminarRango(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/CrearFiltro", ReplyAction="http://tempuri.org/IRalvotorServices/CrearFiltroResponse")]
        int CrearFiltro(string aInstancia, string aNombreIndice, string aExpresionFiltro, int aActivarRango, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ActivarFiltro", ReplyAction="http://tempuri.org/IRalvotorServices/ActivarFiltroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla ActivarFiltro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetExpresionFiltro", ReplyAction="http://tempuri.org/IRalvotorServices/GetExpresionFiltroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla GetExpresionFiltro(string aInstancia, string aExpresionFiltro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/EliminarFiltro", ReplyAction="http://tempuri.org/IRalvotorServices/EliminarFiltroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla EliminarFiltro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetIndiceSegunCampos", ReplyAction="http://tempuri.org/IRalvotorServices/GetIndiceSegunCamposResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla GetIndiceSegunCampos(string aInstancia, string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetIndiceAproximado", ReplyAction="http://tempuri.org/IRalvotorServices/GetIndiceAproximadoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla GetIndiceAproximado(string aInstancia, string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BuscarPorLlave", ReplyAction="http://tempuri.org/IRalvotorServices/BuscarPorLlaveResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla BuscarPorLlave(string aInstancia, string aListaCampos, string aListaValores, short aNumCampos, short aCondicion, string aNombreIndice, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetEspacioDelBuffer", ReplyAction="http://tempuri.org/IRalvotorServices/GetEspacioDelBufferResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla GetEspacioDelBuffer(string aInstancia, short aTamanio, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LimpiaBuffers", ReplyAction="http://tempuri.org/IRalvotorServices/LimpiaBuffersResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla LimpiaBuffers(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LimpiaBufferRespaldo", ReplyAction="http://tempuri.org/IRalvotorServices/LimpiaBufferRespaldoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla LimpiaBufferRespaldo(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/FijarDirectorioDeTrabajoAlias", ReplyAction="http://tempuri.org/IRalvotorServices/FijarDirectorioDeTrabajoAliasResponse")]
        int FijarDirectorioDeTrabajoAlias(string aInstancia, string aAlias, string aDirectorio, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/AplicarExpresionSQL", ReplyAction="http://tempuri.org/IRalvotorServices/AplicarExpresionSQLResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla AplicarExpresionSQL(string aInstancia, string atPtrExpresionSQL, string aBufferRegistro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/AbrirGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/AbrirGeneralResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseAbrirGeneral AbrirGeneral(string aInstancia, string aNombreTabla, int aModoCompartido, int aConTimeStamp, int aManejarFechas, int aNumCamposCodigo, int aNumIds, int aNumMaxRegistros, string aListaCampos, string aBufferRegistro, string aConfiguracionGeneral, string aConfiguracionTabla, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetTransaccion", ReplyAction="http://tempuri.org/IRalvotorServices/SetTransaccionResponse")]
        int SetTransaccion(string aInstancia, int atPtrTransaccion, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetIniciarTransaccion", ReplyAction="http://tempuri.org/IRalvotorServices/SetIniciarTransaccionResponse")]
        int SetIniciarTransaccion(string aInstancia, int aIniciarTransanccion, int atPtrTransaccion, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCuentaDeRegistrosBloqueados", ReplyAction="http://tempuri.org/IRalvotorServices/SetCuentaDeRegistrosBloqueadosResponse")]
        int SetCuentaDeRegistrosBloqueados(string aInstancia, int aRegistrosBloqueados, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetModoDeManejoDeTransacciones", ReplyAction="http://tempuri.org/IRalvotorServices/SetModoDeManejoDeTransaccionesResponse")]
        int SetModoDeManejoDeTransacciones(string aInstancia, int aModoTransacciones, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetReposicionar", ReplyAction="http://tempuri.org/IRalvotorServices/SetReposicionarResponse")]
        int SetReposicionar(string aInstancia, int aReposicionar, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetErroresBasicos", ReplyAction="http://tempuri.org/IRalvotorServices/SetErroresBasicosResponse")]
        int SetErroresBasicos(string aInstancia, int aError0, int aError1, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/InsertaDato", ReplyAction="http://tempuri.org/IRalvotorServices/InsertaDatoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla InsertaDato(string aInstancia, string aNombre, string aValor, int aIndiceTG, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetModoConsulta", ReplyAction="http://tempuri.org/IRalvotorServices/SetModoConsultaResponse")]
        int SetModoConsulta(string aInstancia, int aActivar, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/IniciaProceso", ReplyAction="http://tempuri.org/IRalvotorServices/IniciaProcesoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntBufITabla IniciaProceso(string aInstancia, int atPtrTransaccion, int aIndiceTG, string aConfiguracionGeneral, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/TerminaProceso", ReplyAction="http://tempuri.org/IRalvotorServices/TerminaProcesoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntBufITabla TerminaProceso(string aInstancia, int aError, int aAscendenteODescendente, int atPtrTransaccion, int aIndiceTG, string aConfiguracionGeneral, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BorrarRegistrosProceso", ReplyAction="http://tempuri.org/IRalvotorServices/BorrarRegistrosProcesoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla BorrarRegistrosProceso(string aInstancia, string aCampoBuscar, string aNombreIndice, int aIdLlave, int aConPrimaryKey, int aIndiceTG, string aConfiguracionGeneral, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BuscarPorLlaveGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/BuscarPorLlaveGeneralResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla BuscarPorLlaveGeneral(string aInstancia, string aCampos, string aValores, short aNumCampos, short aCondicion, string atPtrNombreIndice, int aIndiceTG, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/FijarRangoGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/FijarRangoGeneralResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla FijarRangoGeneral(string aInstancia, string aNombreIndice, string aExpresion, int aOpcionLimiteInferior, int aOpcionLimiteSuperior, int aOrdenNatural, int aIndiceTG, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ActivarFiltroGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/ActivarFiltroGeneralResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla ActivarFiltroGeneral(string aInstancia, int aIndiceTG, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/MoverPrimerRegistroGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/MoverPrimerRegistroGeneralResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufConfGeneral MoverPrimerRegistroGeneral(string aInstancia, int aIndiceTG, string aConfiguracionGeneral, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/MoverUltimoRegistroGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/MoverUltimoRegistroGeneralResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufConfGeneral MoverUltimoRegistroGeneral(string aInstancia, int aIndiceTG, string aConfiguracionGeneral, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/RegistroSiguienteGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/RegistroSiguienteGeneralResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufConfGeneral RegistroSiguienteGeneral(string aInstancia, int aIndiceTG, string aConfiguracionGeneral, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/RegistroAnteriorGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/RegistroAnteriorGeneralResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufConfGeneral RegistroAnteriorGeneral(string aInstancia, int aIndiceTG, string aConfiguracionGeneral, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetNavegacion", ReplyAction="http://tempuri.org/IRalvotorServices/SetNavegacionResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla SetNavegacion(string aInstancia, int aActivar, int aIndiceTG, string aConfiguracionGeneral, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Nuevo", ReplyAction="http://tempuri.org/IRalvotorServices/NuevoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseConfigGeneral Nuevo(string aInstancia, int aOpcionNuevo, string aCamposRegDatos, string aValoresRegDatos, int aNumCampos, int aValidar, int aLimpiarBuffers, string aIndiceBusqueda, string aCamposCodigo, string aNombresIds, int aIndiceTG, int aIdPrincipal, string aConfiguracionGeneral, string aBufferRegistro, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Guardar", ReplyAction="http://tempuri.org/IRalvotorServices/GuardarResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseConfigGeneral Guardar(string aInstancia, int aOpcionGuardar, string aCamposRegDatos, string aValoresRegDatos, int aNumCampos, int aValidarTimeStamp, int aValidar, int aGenerarId, string aIndiceBusqueda, string aCamposCodigo, string aNombresIds, int aIndiceTG, string aConfiguracionGeneral, string aBufferRegistro, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Consultar", ReplyAction="http://tempuri.org/IRalvotorServices/ConsultarResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla Consultar(string aInstancia, string aArrIds, string aArrCodigos, string aArrCampos, string aArrValores, int aNumCampos, int aIndiceTG, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Borrar", ReplyAction="http://tempuri.org/IRalvotorServices/BorrarResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufConfGeneral Borrar(string aInstancia, string atArrIds, int aValidarTimeStamp, int aValidar, int aNumIds, int aIndiceTG, string aConfiguracionGeneral, string aBufferRegistro, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/AbrirDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/AbrirDocumentoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseAbrirGeneral AbrirDocumento(string aInstancia, string aBufferRegistro, string aConfiguracionGeneral, string aConfiguracionTabla, string aConfiguracionDocumento, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/InicializarConcepto", ReplyAction="http://tempuri.org/IRalvotorServices/InicializarConceptoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno InicializarConcepto(string aInstancia, int aIdConcepto, string aPassword, int aIndiceTG, string aConfiguracion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/DatosCompletos", ReplyAction="http://tempuri.org/IRalvotorServices/DatosCompletosResponse")]
        int DatosCompletos(string aInstancia, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/PrepararNuevo", ReplyAction="http://tempuri.org/IRalvotorServices/PrepararNuevoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno PrepararNuevo(string aInstancia, string aBufferRegistro, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/NuevoDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/NuevoDocumentoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno NuevoDocumento(string aInstancia, int aValidar, string aBufferRegistro, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GuardarDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/GuardarDocumentoResponse")]
        int GuardarDocumento(string aInstancia, int aValidarTimeStamp, int aValidar, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BorrarDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/BorrarDocumentoResponse")]
        int BorrarDocumento(string aInstancia, int aValidarTimeStamp, int aValidar, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Eliminar", ReplyAction="http://tempuri.org/IRalvotorServices/EliminarResponse")]
        int Eliminar(string aInstancia, int aIdDocumento, int aBanderaBitSurtido, int aEliminarImpreso, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BloquearDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/BloquearDocumentoResponse")]
        int BloquearDocumento(string aInstancia, int aAccion, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SaldoCliente", ReplyAction="http://tempuri.org/IRalvotorServices/SaldoClienteResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseRealIntRetorno SaldoCliente(string aInstancia, int aIdCliente, int aIdMoneda, string aFecha, int aIndiceTG, double aSaldo, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/VerificarDoctosVencidos", ReplyAction="http://tempuri.org/IRalvotorServices/VerificarDoctosVencidosResponse")]
        int VerificarDoctosVencidos(string aInstancia, int aIdCliente, short aLimiteDoctosVencidos, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ExistenFolios", ReplyAction="http://tempuri.org/IRalvotorServices/ExistenFoliosResponse")]
        int ExistenFolios(string aInstancia, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/EnEsperaTimbrado", ReplyAction="http://tempuri.org/IRalvotorServices/EnEsperaTimbradoResponse")]
        int EnEsperaTimbrado(string aInstancia, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetIdsPrincipales", ReplyAction="http://tempuri.org/IRalvotorServices/GetIdsPrincipalesResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseGetIdsPrincipales GetIdsPrincipales(string aInstancia, int aIdDocumento, int aIdDocumentoDe, int aIdConcepto, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/OrdenMovimientos", ReplyAction="http://tempuri.org/IRalvotorServices/OrdenMovimientosResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno OrdenMovimientos(string aInstancia, int aIndiceTG, string aOrdenMovimientos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SiguienteSerieFolio", ReplyAction="http://tempuri.org/IRalvotorServices/SiguienteSerieFolioResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseSiguienteSerieFolio SiguienteSerieFolio(string aInstancia, string aFolioDocto, string aSerieDocto, int aActualizarDocto, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/VerificarExisteDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/VerificarExisteDocumentoResponse")]
        int VerificarExisteDocumento(string aInstancia, int aIdDoctoDe, string aSerieDocto, double aFolioDocto, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetAprobacionCFD", ReplyAction="http://tempuri.org/IRalvotorServices/GetAprobacionCFDResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseDobleInt GetAprobacionCFD(string aInstancia, int aIdDocumento, int aIndiceTG, int aNumero, short aAnio, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/EjecutarContabilizacion", ReplyAction="http://tempuri.org/IRalvotorServices/EjecutarContabilizacionResponse")]
        int EjecutarContabilizacion(string aInstancia, int aOperacion, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/MarcarImpreso", ReplyAction="http://tempuri.org/IRalvotorServices/MarcarImpresoResponse")]
        int MarcarImpreso(string aInstancia, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Imprimir", ReplyAction="http://tempuri.org/IRalvotorServices/ImprimirResponse")]
        int Imprimir(string aInstancia, string aNombreImpresora, string aFormaPreimpresa, int aTipoSalida, string aSerie, string aFolio, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/AsignarSerieFolio", ReplyAction="http://tempuri.org/IRalvotorServices/AsignarSerieFolioResponse")]
        int AsignarSerieFolio(string aInstancia, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ActualizarFecha", ReplyAction="http://tempuri.org/IRalvotorServices/ActualizarFechaResponse")]
        int ActualizarFecha(string aInstancia, string aFecha, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BuscarDoctoEnAuxiliar", ReplyAction="http://tempuri.org/IRalvotorServices/BuscarDoctoEnAuxiliarResponse")]
        int BuscarDoctoEnAuxiliar(string aInstancia, int aIdDocumento, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SaldarDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/SaldarDocumentoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseDobleInt SaldarDocumento(string aInstancia, int aIdDocumentoAPagar, int aIdDocumentoPago, double aImportePago, int aIdMonedaPago, string atPtrFechaDBS, int aIndiceTG, int aIdAjusteIVA, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/VerificarDescuentoProntoPago", ReplyAction="http://tempuri.org/IRalvotorServices/VerificarDescuentoProntoPagoResponse")]
        int VerificarDescuentoProntoPago(string aInstancia, int aIdDocumento, string atPtrFechaDBS, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/CalcularDescuentoProntoPago", ReplyAction="http://tempuri.org/IRalvotorServices/CalcularDescuentoProntoPagoResponse")]
        int CalcularDescuentoProntoPago(string aInstancia, int aIdDocumento, string atPtrFechaDBS, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/VerificarInteresMoratorio", ReplyAction="http://tempuri.org/IRalvotorServices/VerificarInteresMoratorioResponse")]
        int VerificarInteresMoratorio(string aInstancia, int aIdDocumento, string atPtrFechaDBS, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/CalcularInteresMoratorio", ReplyAction="http://tempuri.org/IRalvotorServices/CalcularInteresMoratorioResponse")]
        int CalcularInteresMoratorio(string aInstancia, int aIdDocumento, string atPtrFechaDBS, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ValidaCampo", ReplyAction="http://tempuri.org/IRalvotorServices/ValidaCampoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseConfigGeneral ValidaCampo(string aInstancia, string aNombre, string aValor, int aIndiceTG, string aBufferRegistro, string aConfiguracion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BuscarPorLlaveDoc", ReplyAction="http://tempuri.org/IRalvotorServices/BuscarPorLlaveDocResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufConfGeneral BuscarPorLlaveDoc(string aInstancia, string aCampos, string aValores, ushort aNumCampos, ushort aCondicion, string atPtrNombreIndice, int aIndiceTG, string aBufferRegistro, string aConfiguracionDocumento, int aBOF, int aEOF, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ObtenerDatosPoliza", ReplyAction="http://tempuri.org/IRalvotorServices/ObtenerDatosPolizaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla ObtenerDatosPoliza(string aInstancia, int aIndiceTG, string atPtrDatosPoliza, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetCamposAnexo", ReplyAction="http://tempuri.org/IRalvotorServices/SetCamposAnexoResponse")]
        int SetCamposAnexo(string aInstancia, int aAddendaComplemento, int aIdPrincipal, int aTipoCatalogo, string aValores, int aIndiceTG, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/getLongitudBitacora", ReplyAction="http://tempuri.org/IRalvotorServices/getLongitudBitacoraResponse")]
        int getLongitudBitacora(string aInstancia, string aRutaNombreBitacora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/getBitacora", ReplyAction="http://tempuri.org/IRalvotorServices/getBitacoraResponse")]
        byte[] getBitacora(string aInstancia, string aRutaNombreBitacora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/enviarArchivo", ReplyAction="http://tempuri.org/IRalvotorServices/enviarArchivoResponse")]
        int enviarArchivo(string aInstancia, string aRutaNombreBitacora, byte[] aBitacora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Create", ReplyAction="http://tempuri.org/IRalvotorServices/CreateResponse")]
        string Create();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Destroy", ReplyAction="http://tempuri.org/IRalvotorServices/DestroyResponse")]
        bool Destroy(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/iniciarMotorBD", ReplyAction="http://tempuri.org/IRalvotorServices/iniciarMotorBDResponse")]
        void iniciarMotorBD(int aEngine, string aInstancia, int aIdProceso, string aNombreTerminal, string aUsuarioTerminal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ConstructorDBS", ReplyAction="http://tempuri.org/IRalvotorServices/ConstructorDBSResponse")]
        string ConstructorDBS();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/DestructorDBS", ReplyAction="http://tempuri.org/IRalvotorServices/DestructorDBSResponse")]
        void DestructorDBS(string aInstancia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ConstructorComercial", ReplyAction="http://tempuri.org/IRalvotorServices/ConstructorComercialResponse")]
        string ConstructorComercial();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/DestructorComercial", ReplyAction="http://tempuri.org/IRalvotorServices/DestructorComercialResponse")]
        void DestructorComercial(string aInstancia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ConstructorInterfazTabla", ReplyAction="http://tempuri.org/IRalvotorServices/ConstructorInterfazTablaResponse")]
        string ConstructorInterfazTabla();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/DestructorInterfazTabla", ReplyAction="http://tempuri.org/IRalvotorServices/DestructorInterfazTablaResponse")]
        void DestructorInterfazTabla(string aInstancia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ConstructorTGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/ConstructorTGeneralResponse")]
        string ConstructorTGeneral();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/DestructorTGeneral", ReplyAction="http://tempuri.org/IRalvotorServices/DestructorTGeneralResponse")]
        void DestructorTGeneral(string aInstancia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ConstructorTDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/ConstructorTDocumentoResponse")]
        string ConstructorTDocumento();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/DestructorTDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/DestructorTDocumentoResponse")]
        void DestructorTDocumento(string aInstancia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/SetGetProgreso", ReplyAction="http://tempuri.org/IRalvotorServices/SetGetProgresoResponse")]
        string SetGetProgreso(string aInstancia, int aOpcion, string aNuevoValor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/sistemaInicializar", ReplyAction="http://tempuri.org/IRalvotorServices/sistemaInicializarResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno sistemaInicializar(string aInstancia, string aNombreSistema, int aEngine, string aURLSesiones, string aConfiguracion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/sistemaFinalizar", ReplyAction="http://tempuri.org/IRalvotorServices/sistemaFinalizarResponse")]
        int sistemaFinalizar(string aInstancia, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/sistemaDescripcionError", ReplyAction="http://tempuri.org/IRalvotorServices/sistemaDescripcionErrorResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno sistemaDescripcionError(string aInstancia, int aError, string aDescripcion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadValidaUsuario", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadValidaUsuarioResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseSeguridadaUsuario seguridadValidaUsuario(string aInstancia, int aModo, string aUsuario, string aPassword, int aIdUsuario, string aNombre, int aPerfil, string aListaPermisos, string aListaEstados, string aListaDescripciones, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadSolicitaPermiso", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadSolicitaPermisoResponse")]
        int seguridadSolicitaPermiso(string aInstancia, string aPermiso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadSolicitaPermiso2", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadSolicitaPermiso2Response")]
        int seguridadSolicitaPermiso2(string aInstancia, string aGrupo, string aPermiso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadSolicitaPermisoOper", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadSolicitaPermisoOperResponse")]
        int seguridadSolicitaPermisoOper(string aInstancia, int aIdOperacion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadSolicitaPermisoEmpresa", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadSolicitaPermisoEmpresaResponse")]
        int seguridadSolicitaPermisoEmpresa(string aInstancia, int aIdEmpresa, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadGetIdProceso", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadGetIdProcesoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno seguridadGetIdProceso(string aInstancia, string aGrupo, string aDescripcion, string aIdProceso);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadGetDescripcionProceso", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadGetDescripcionProcesoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno seguridadGetDescripcionProceso(string aInstancia, string aProceso, string aDescripcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/usuariosGetUsuariosSistema", ReplyAction="http://tempuri.org/IRalvotorServices/usuariosGetUsuariosSistemaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno usuariosGetUsuariosSistema(string aInstancia, string aUsuarios, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/usuariosGetUsuariosEmpresa", ReplyAction="http://tempuri.org/IRalvotorServices/usuariosGetUsuariosEmpresaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno usuariosGetUsuariosEmpresa(string aInstancia, string aNombreEmpresa, string aUsuarios, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/usuariosGetNumUsuariosSistema", ReplyAction="http://tempuri.org/IRalvotorServices/usuariosGetNumUsuariosSistemaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla usuariosGetNumUsuariosSistema(string aInstancia, int aNumUsuarios, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/usuariosGetNumUsuariosEmpresa", ReplyAction="http://tempuri.org/IRalvotorServices/usuariosGetNumUsuariosEmpresaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla usuariosGetNumUsuariosEmpresa(string aInstancia, string aNombreEmpresa, int aContarmeAMi, int aNumUsuarios, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadGetIdGrupoProceso", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadGetIdGrupoProcesoResponse")]
        int seguridadGetIdGrupoProceso(string aInstancia, string aProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadAgregarProceso", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadAgregarProcesoResponse")]
        int seguridadAgregarProceso(string aInstancia, string aProceso, int aGrupoProceso, int aTresEstados, int atPtrTransaccion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadAgregarProceso2", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadAgregarProceso2Response")]
        int seguridadAgregarProceso2(string aInstancia, string atPtrIdProceso, string atPtrDescripcion, string atPtrGrupo, int aTresEstados, double aLParam, int atPtrTransaccion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadLeerPermisosUsuario", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadLeerPermisosUsuarioResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseSeguridadaUsuario seguridadLeerPermisosUsuario(string aInstancia, string aListaPermisos, string aListaEstados, string aListaDescripciones, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ProcesarUnaFuncion", ReplyAction="http://tempuri.org/IRalvotorServices/ProcesarUnaFuncionResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesarUnaFuncion ProcesarUnaFuncion(string aInstancia, string aNombreFuncion, string aParametros, string aRutaEmpresa, string aResultado, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresasGetListaEmpresas", ReplyAction="http://tempuri.org/IRalvotorServices/empresasGetListaEmpresasResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseGetListaEmpresas empresasGetListaEmpresas(string aInstancia, string aListaEmpresas, string aListaRutas, string aListaIds, string aListaRespaldos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaLeerDato", ReplyAction="http://tempuri.org/IRalvotorServices/empresaLeerDatoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla empresaLeerDato(string aInstancia, string aNombreDato, string aValorCampo, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/seguridadGetDescripcionPerfil", ReplyAction="http://tempuri.org/IRalvotorServices/seguridadGetDescripcionPerfilResponse")]
        string seguridadGetDescripcionPerfil(string aInstancia, string aDescripcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresasPredeterminada", ReplyAction="http://tempuri.org/IRalvotorServices/empresasPredeterminadaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseEmpresasPredeterminada empresasPredeterminada(string aInstancia, int aIdEmpresa, string aNombreEmpresa, string aRutaEmpresa, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresasExisteEmpresa", ReplyAction="http://tempuri.org/IRalvotorServices/empresasExisteEmpresaResponse")]
        int empresasExisteEmpresa(string aInstancia, string aRutaEmpresa, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresasCrearEmpresa", ReplyAction="http://tempuri.org/IRalvotorServices/empresasCrearEmpresaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseEmpresasCrearEmpresa empresasCrearEmpresa(string aInstancia, string aRutaEmpresa, string aDirectorioRespaldos, string aNombreEmpresa, int aReemplazarArchivos, string aPeriodo, string aFechaIniPeriodo1, int aPeriodosAnteriores, int aPeriodosFuturos, int aMostrarDoctos30, int aMostrarDoctos60, int aMostrarDoctos90, int aNombreEmpresaPredeterminadaActivo, int aIdEmpresaPredeterminada, int aIdEmpresa, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresasEliminarEmpresa", ReplyAction="http://tempuri.org/IRalvotorServices/empresasEliminarEmpresaResponse")]
        int empresasEliminarEmpresa(string aInstancia, string aRutaEmpresa, string aNombreEmpresa, int aEliminarArchivos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresasListaClasificaciones", ReplyAction="http://tempuri.org/IRalvotorServices/empresasListaClasificacionesResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno empresasListaClasificaciones(string aInstancia, int aLimiteInferior, string aListaClasificaciones, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaLeerInfoSession", ReplyAction="http://tempuri.org/IRalvotorServices/empresaLeerInfoSessionResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseInfoSession empresaLeerInfoSession(string aInstancia, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaAbrir", ReplyAction="http://tempuri.org/IRalvotorServices/empresaAbrirResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno empresaAbrir(string aInstancia, string aDirectorioEmpresa, int aForzarActualizacion, int aVerificarSeguridad, int aRegenerarVistas, int aActualizarEmpresaActiva, int aActivarLogin, string aConfiguracion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCerrar", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCerrarResponse")]
        int empresaCerrar(string aInstancia, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaConfiguracion", ReplyAction="http://tempuri.org/IRalvotorServices/empresaConfiguracionResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaIntRetorno empresaConfiguracion(string aInstancia, string aMemIniConfiguracion, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaListaConceptos", ReplyAction="http://tempuri.org/IRalvotorServices/empresaListaConceptosResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseListaConceptos empresaListaConceptos(string aInstancia, string aListaDoctosDe, string aListaConceptos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaRecostear", ReplyAction="http://tempuri.org/IRalvotorServices/empresaRecostearResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaRecostear(string aInstancia, string aCodigoProductoInicial, string aCodigoProductoFinal, string aFechaInicial, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, int aApartirErrorProducto, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaVerificarTiposDeCambio", ReplyAction="http://tempuri.org/IRalvotorServices/empresaVerificarTiposDeCambioResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaVerificarTiposDeCambio(string aInstancia, int aVerificarTodosLosEjercicios, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaVerificarDocumentos", ReplyAction="http://tempuri.org/IRalvotorServices/empresaVerificarDocumentosResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaVerificarDocumentos(string aInstancia, string aFechaInicial, string aFechaFinal, int aDoctoModelo, int aValidarSerie, string aSerie, double aFolioInicial, double aFolioFinal, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaReprocesar", ReplyAction="http://tempuri.org/IRalvotorServices/empresaReprocesarResponse")]
        int empresaReprocesar(string aInstancia, string aFechaInicial, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaRecalcularAcumulados", ReplyAction="http://tempuri.org/IRalvotorServices/empresaRecalcularAcumuladosResponse")]
        int empresaRecalcularAcumulados(string aInstancia, string aCodigoInicial, string aCodigoFinal, string aFechaInicial, string aFechaFinal, int aEjercicioInicial, int aPeriodoInicial, int aCatalogo, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaEliminarDocumentos", ReplyAction="http://tempuri.org/IRalvotorServices/empresaEliminarDocumentosResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaEliminarDocumentos(string aInstancia, string aFechaInicial, string aFechaFinal, int aDoctoModelo, int aValidarSerie, string aSerie, double aFolioInicial, double aFolioFinal, int aTipoProceso, int aEliminarImpresos, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCambiarMetodoCosteo", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCambiarMetodoCosteoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaCambiarMetodoCosteo(string aInstancia, string aCodigoProductoPrimero, string aCodigoProductoUltimo, string aNombreProductoPrimero, string aNombreProductoUltimo, int aIdValorClasificacion1, int aIdValorClasificacion2, int aIdValorClasificacion3, int aIdValorClasificacion4, int aIdValorClasificacion5, int aIdValorClasificacion6, int aNuevoMetodoCosteo, int aMostrarAvance, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaAfectarSaldosInventarios", ReplyAction="http://tempuri.org/IRalvotorServices/empresaAfectarSaldosInventariosResponse")]
        TorvoTo.RalvotorServices.ResponseEmpresaAfectarSaldosInventarios empresaAfectarSaldosInventarios(string aInstancia, string aFechaInicial, string aFechaFinal, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, string aNombreEmpresa, int aIdProceso, int aMostrarAvance, int aProcesados, int aErroneos, int aP01, int aP02, int aP03, int aP04, int aP05, int aP06, int aP07, int aP08, int aP09, int aP10, int aP11, int aP12, int aP13, int aE01, int aE02, int aE03, int aE04, int aE05, int aE06, int aE07, int aE08, int aE09, int aE10, int aE11, int aE12, int aE13, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaSaldarRemanentes", ReplyAction="http://tempuri.org/IRalvotorServices/empresaSaldarRemanentesResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaSaldarRemanentes(string aInstancia, string aCodigoInicial, string aCodigoFinal, string aFechaInicial, string aFechaFinal, int aClienteProveedor, double aMontoEliminacion, int atipoSaldado, int aIdMoneda, int aIdConceptoClienteAbono, int aIdConceptoClienteCargo, int aIdConceptoProveedorAbono, int aIdConceptoProveedorCargo, string aReferencia, string aObservaciones, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaActualizarPreciosVenta", ReplyAction="http://tempuri.org/IRalvotorServices/empresaActualizarPreciosVentaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaActualizarPreciosVenta(string aInstancia, int aIdListaDePrecio, int aSeleccionEnBase, int aSeleccionCalculo, int aBuscarIVA, double aPorcentajeIncremento, string aNombreMonedaLista, int aIdMonedaImporteBase, double aTipoCambioImporteBase, double aTipoCambioListaPrecios, string aCodigoProductoPrimero, string aNombreProductoPrimero, string aCodigoProductoUltimo, string aNombreProductoUltimo, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCongelarDescongelarExistencias", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCongelarDescongelarExistenciasResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaCongelarDescongelarExistencias(string aInstancia, string aCodigoInicial, string aCodigoFinal, int aIdAlmacen, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, int aCongelar, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaAplicacionInventarioFisico", ReplyAction="http://tempuri.org/IRalvotorServices/empresaAplicacionInventarioFisicoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaAplicacionInventarioFisico(string aInstancia, int aIdAlmacen, int aIdConceptoEntrada, int aIdConceptoSalida, string aFecha, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, string aReferenciaEntrada, string aObservacionesEntrada, string aReferenciaSalida, string aObservacionesSalida, string aCodigoAlmacen, string aNombreAlmacen, string aNombreDocumentoEntrada, string aNombreDocumentoSalida, int aIdProceso, int aProcesados, int aErroneos, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCrearPrepolizas", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCrearPrepolizasResponse")]
        int empresaCrearPrepolizas(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, short aFiltroConceptoDocumento, int aIdConceptoDocumento, short aDoctosAContabilizar, string atPtrFechaContabilizacion, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aConservarNumPol, int aPagosBANCOSi, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCrearPolizasTXT", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCrearPolizasTXTResponse")]
        int empresaCrearPolizasTXT(string aInstancia, int aTresDigTP, int aTipoPol, string aFechaInicial, string aFechaFinal, int aNumPolInicial, int aNumPolFinal, int aGenerarBaseGravable, int aGenerarControlIVA, int aNivelDeDetalle, string aRutaTXT, int aFormato, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaDescontabilizar", ReplyAction="http://tempuri.org/IRalvotorServices/empresaDescontabilizarResponse")]
        int empresaDescontabilizar(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, int aIdConceptoDocumento, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCargarCausacionIvaLorleRel", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCargarCausacionIvaLorleRelResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaCargarCausacionIvaLorleRel(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, int TipoPoliza, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aProcesados, int aErroneos, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCargarControlIvaLorleRel", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCargarControlIvaLorleRelResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseProcesadosErroneos empresaCargarControlIvaLorleRel(string aInstancia, int aNivelDeDetalle, string atPtrFechaInicial, string atPtrFechaFinal, int aTipoPoliza, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aProcesados, int aErroneos, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCrearPolizas", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCrearPolizasResponse")]
        TorvoTo.RalvotorServices.ResponseEmpresaAfectarSaldosInventarios empresaCrearPolizas(string aInstancia, int aContSimul, short aTipoPol, string atPtrFechaInicial, string atPtrFechaFinal, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aP01, int aP02, int aP03, int aP04, int aP05, int aE01, int aE02, int aE03, int aE04, int aE05, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaInformeMensualSAT", ReplyAction="http://tempuri.org/IRalvotorServices/empresaInformeMensualSATResponse")]
        int empresaInformeMensualSAT(string aInstancia, int aEjercicioInicial, int aPeriodoInicial, string aFechaFinal, string aFechaInicial, string aFechaAuxiliar, int aMostrarAvance, int aSeleccion, string aRutaTXT, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaSaldoCliente", ReplyAction="http://tempuri.org/IRalvotorServices/empresaSaldoClienteResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseRealIntRetorno empresaSaldoCliente(string aInstancia, int aIdCliente, int aTipoCliente, int aIdMonedaCliente, double aSaldo, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaGetXMLDocumento", ReplyAction="http://tempuri.org/IRalvotorServices/empresaGetXMLDocumentoResponse")]
        byte[] empresaGetXMLDocumento(string aInstancia, int aIdDocumento, string aCampos, ref string aXML);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaImportarArchivosSat", ReplyAction="http://tempuri.org/IRalvotorServices/empresaImportarArchivosSatResponse")]
        int empresaImportarArchivosSat(string aInstancia, string aFtp, int aDescomprimir, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/sistemaGuardarArchivo", ReplyAction="http://tempuri.org/IRalvotorServices/sistemaGuardarArchivoResponse")]
        int sistemaGuardarArchivo(string aInstancia, string aAliasEmpresa, string aRutaArchivo, string aNombreArchivo, string aArchivo, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/sistemaLeerAchivo", ReplyAction="http://tempuri.org/IRalvotorServices/sistemaLeerAchivoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla sistemaLeerAchivo(string aInstancia, string aAliasEmpresa, string aRutaArchivo, string aNombreArchivo, uint aFingerPrint1, uint aFingerPrint2, uint aFingerPrint3, uint aFingerPrint4, uint aFingerPrint5, string aArchivo, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaRespaldarRestaurar", ReplyAction="http://tempuri.org/IRalvotorServices/empresaRespaldarRestaurarResponse")]
        int empresaRespaldarRestaurar(string aInstancia, string aUbicacionFuente, string aUbicacionDestino, int aModointeraccion, int aCompactar, int aOperacion, string aGuidSessionStamping, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/temporalDoctoAlmacenDigitalLocal", ReplyAction="http://tempuri.org/IRalvotorServices/temporalDoctoAlmacenDigitalLocalResponse")]
        TorvoTo.RalvotorServices.DoctoAlmacenDigital temporalDoctoAlmacenDigitalLocal(string aInstancia, string aRutaEmpresa, int aDoctoModelo, string aSerie, double aFolio, string aGuidID, int aIdAlmacenDigital, int aIdDocto, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaCerrarEjercicio", ReplyAction="http://tempuri.org/IRalvotorServices/empresaCerrarEjercicioResponse")]
        int empresaCerrarEjercicio(string aInstancia, string aRutaNombreBitacora, int aSobreescribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/empresaSaldoCero", ReplyAction="http://tempuri.org/IRalvotorServices/empresaSaldoCeroResponse")]
        int empresaSaldoCero(string aInstancia, int aMostrarAvance, int aIdProceso, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/documentoPrepararNuevo", ReplyAction="http://tempuri.org/IRalvotorServices/documentoPrepararNuevoResponse")]
        int documentoPrepararNuevo(string aInstancia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/EjecutarSentencia", ReplyAction="http://tempuri.org/IRalvotorServices/EjecutarSentenciaResponse")]
        TorvoTo.RalvotorServices.ResponseAbrirITabla EjecutarSentencia(string aInstancia, string aSentenciaSQL, string aAlias, string aIndiceBase, int aSentidoIndice, int aNumMaxRegistros, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Abrir", ReplyAction="http://tempuri.org/IRalvotorServices/AbrirResponse")]
        TorvoTo.RalvotorServices.ResponseAbrirITabla Abrir(string aInstancia, string aAlias, string aTipoDriver, int aNumMaxRegistros, string aListaCampos, string aNombreTabla, int aModoCompartido, int aPermitirRefrescar, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ActualizaListaCampos", ReplyAction="http://tempuri.org/IRalvotorServices/ActualizaListaCamposResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseConfigGeneral ActualizaListaCampos(string aInstancia, string aListaCamposAdicionales, string aConfiguracion, string aBufferRegistro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LeerCampoCadena", ReplyAction="http://tempuri.org/IRalvotorServices/LeerCampoCadenaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla LeerCampoCadena(string aInstancia, string atPtrNombreDeCampo, string atPtrValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Cerrar", ReplyAction="http://tempuri.org/IRalvotorServices/CerrarResponse")]
        int Cerrar(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Destruir", ReplyAction="http://tempuri.org/IRalvotorServices/DestruirResponse")]
        int Destruir(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ObtenerDirectorioDeTrabajo", ReplyAction="http://tempuri.org/IRalvotorServices/ObtenerDirectorioDeTrabajoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla ObtenerDirectorioDeTrabajo(string aInstancia, string aDirectorio, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/FijarDirectorioDeTrabajo", ReplyAction="http://tempuri.org/IRalvotorServices/FijarDirectorioDeTrabajoResponse")]
        int FijarDirectorioDeTrabajo(string aInstancia, string aDirectorio, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/HacerFlush", ReplyAction="http://tempuri.org/IRalvotorServices/HacerFlushResponse")]
        int HacerFlush(string aInstancia, int aLaBDD, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Refrescar", ReplyAction="http://tempuri.org/IRalvotorServices/RefrescarResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla Refrescar(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BloquearRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/BloquearRegistroResponse")]
        int BloquearRegistro(string aInstancia, int aModoBloqueo, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/DesbloquearRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/DesbloquearRegistroResponse")]
        int DesbloquearRegistro(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/RefrescaRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/RefrescaRegistroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla RefrescaRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/RespaldaRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/RespaldaRegistroResponse")]
        int RespaldaRegistro(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/RestauraRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/RestauraRegistroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla RestauraRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LeerRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/LeerRegistroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla LeerRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BorrarRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/BorrarRegistroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla BorrarRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/InicializarEdicion", ReplyAction="http://tempuri.org/IRalvotorServices/InicializarEdicionResponse")]
        int InicializarEdicion(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/InicializarInsercion", ReplyAction="http://tempuri.org/IRalvotorServices/InicializarInsercionResponse")]
        int InicializarInsercion(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ModificarRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/ModificarRegistroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla ModificarRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/AgregarRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/AgregarRegistroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla AgregarRegistro(string aInstancia, string atPtrCampo, string atPtrIndice, int aNumId, int aBloquearRegistro, int aTipoBloqueo, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/TipoDelCampo", ReplyAction="http://tempuri.org/IRalvotorServices/TipoDelCampoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla TipoDelCampo(string aInstancia, string atPtrNombreDeCampo, int aTipoCampo, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/EsNulo", ReplyAction="http://tempuri.org/IRalvotorServices/EsNuloResponse")]
        int EsNulo(string aInstancia, string atPtrNombreDeCampo, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/EsCampoMemo", ReplyAction="http://tempuri.org/IRalvotorServices/EsCampoMemoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla EsCampoMemo(string aInstancia, string atPtrNombreDeCampo, int aEsMemo, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LeerCampoEntero", ReplyAction="http://tempuri.org/IRalvotorServices/LeerCampoEnteroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla LeerCampoEntero(string aInstancia, string atPtrNombreDeCampo, int aValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LeerCampoCaracter", ReplyAction="http://tempuri.org/IRalvotorServices/LeerCampoCaracterResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla LeerCampoCaracter(string aInstancia, string atPtrNombreDeCampo, byte aValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LeerCampoReal", ReplyAction="http://tempuri.org/IRalvotorServices/LeerCampoRealResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseRealIntRetorno LeerCampoReal(string aInstancia, string atPtrNombreDeCampo, double aValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LeerCampoFechaTiempoJuliano", ReplyAction="http://tempuri.org/IRalvotorServices/LeerCampoFechaTiempoJulianoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseRealIntRetorno LeerCampoFechaTiempoJuliano(string aInstancia, string atPtrNombreDeCampo, double aFechaTiempo, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetTimeStamp", ReplyAction="http://tempuri.org/IRalvotorServices/GetTimeStampResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla GetTimeStamp(string aInstancia, string atPtrValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LeerCampoMemo", ReplyAction="http://tempuri.org/IRalvotorServices/LeerCampoMemoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla LeerCampoMemo(string aInstancia, string atPtrNombreDeCampo, string atPtrValor, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/FijarMarca", ReplyAction="http://tempuri.org/IRalvotorServices/FijarMarcaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla FijarMarca(string aInstancia, int atPtrMarca, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/IrAMarca", ReplyAction="http://tempuri.org/IRalvotorServices/IrAMarcaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla IrAMarca(string aInstancia, int atPtrMarca, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/LiberarMarca", ReplyAction="http://tempuri.org/IRalvotorServices/LiberarMarcaResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla LiberarMarca(string aInstancia, int atPtrMarca, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/CompararMarcas", ReplyAction="http://tempuri.org/IRalvotorServices/CompararMarcasResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla CompararMarcas(string aInstancia, int atPtrMarca1, int atPtrMarca2, int atPtrMarcaComparada, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/CamposDelIndice", ReplyAction="http://tempuri.org/IRalvotorServices/CamposDelIndiceResponse")]
        TorvoTo.RalvotorServices.ResponseArrCamposItabla CamposDelIndice(string aInstancia, string atPtrNombreIndice, short aNumCampos, string aNombres, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/GetIndiceActivo", ReplyAction="http://tempuri.org/IRalvotorServices/GetIndiceActivoResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseCadenaITabla GetIndiceActivo(string aInstancia, string atPtrNombreIndice, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ActivarIndice", ReplyAction="http://tempuri.org/IRalvotorServices/ActivarIndiceResponse")]
        int ActivarIndice(string aInstancia, string atPtrNombreIndice, int aSentidoIndice, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/DesactivarIndice", ReplyAction="http://tempuri.org/IRalvotorServices/DesactivarIndiceResponse")]
        int DesactivarIndice(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/AgregarIndice", ReplyAction="http://tempuri.org/IRalvotorServices/AgregarIndiceResponse")]
        int AgregarIndice(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/ActivarIndiceTag", ReplyAction="http://tempuri.org/IRalvotorServices/ActivarIndiceTagResponse")]
        int ActivarIndiceTag(string aInstancia, string atPtrNombreIndice, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BorrarRegistros", ReplyAction="http://tempuri.org/IRalvotorServices/BorrarRegistrosResponse")]
        int BorrarRegistros(string aInstancia, string aNombreIndice, string aExpresionRango, int aIndiceIT, int aRetornoo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BorrarTodosLosRegistros", ReplyAction="http://tempuri.org/IRalvotorServices/BorrarTodosLosRegistrosResponse")]
        int BorrarTodosLosRegistros(string aInstancia, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/IniciarTransaccion", ReplyAction="http://tempuri.org/IRalvotorServices/IniciarTransaccionResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla IniciarTransaccion(string aInstancia, int aTransaccion, int aTipo, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/Commit", ReplyAction="http://tempuri.org/IRalvotorServices/CommitResponse")]
        int Commit(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/RollBack", ReplyAction="http://tempuri.org/IRalvotorServices/RollBackResponse")]
        int RollBack(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/TerminarTransaccion", ReplyAction="http://tempuri.org/IRalvotorServices/TerminarTransaccionResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla TerminarTransaccion(string aInstancia, int aTransaccion, int aAscendenteODescendente, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/EliminarTransaccion", ReplyAction="http://tempuri.org/IRalvotorServices/EliminarTransaccionResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla EliminarTransaccion(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/NumRegistrosEnCursor", ReplyAction="http://tempuri.org/IRalvotorServices/NumRegistrosEnCursorResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla NumRegistrosEnCursor(string aInstancia, int aNumRegistros, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/MoverPrimerRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/MoverPrimerRegistroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla MoverPrimerRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/MoverUltimoRegistro", ReplyAction="http://tempuri.org/IRalvotorServices/MoverUltimoRegistroResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla MoverUltimoRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/RegistroSiguiente", ReplyAction="http://tempuri.org/IRalvotorServices/RegistroSiguienteResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla RegistroSiguiente(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/RegistroAnterior", ReplyAction="http://tempuri.org/IRalvotorServices/RegistroAnteriorResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseBufITabla RegistroAnterior(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRalvotorServices/BOFyEOF", ReplyAction="http://tempuri.org/IRalvotorServices/BOFyEOFResponse")]
        Dalriren.Com.Loader.Ralvotor.ResponseIntITabla BOFyEOF(string aInstancia, int aBOF, int aIndiceIT, int aRetorno);
    }
}
