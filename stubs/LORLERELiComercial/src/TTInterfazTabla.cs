// Stands in for the table interface of the LORLEREL I Comercial SDK (class TTInterfazTabla, the cursor over the
// system's own database engine), which runs only where that system is installed. Only the members that
// 002_Dalriren calls; the engine is not rebuilt: every cursor operation answers Comercial.NoDisponible.
namespace LORLERELiComercial
{
    public class TTInterfazTabla
    {
        private const int NoDisponible = Comercial.NoDisponible;
        private string guid = "";

        public void setGuid(int aModo, string aGuid, out string aGuidActual)
        {
            if (aModo == 0)
                guid = aGuid;
            aGuidActual = guid;
        }

        public int EjecutarSentencia(string aSentenciaSQL, string aAlias, string aIndiceBase, int aSentidoIndice, int aNumMaxRegistros, out string aConfiguracion, out string aBufferRegistro, out string aBufferNombreLargoCampos, out string aBufferTipoCampos, out string aBufferTamanoCampos, out string aBufferNombreCortoCampos, out string aIndicePrimario, out int aNumCampos, int aUsarBuffer, ref int aIndiceIT) { aConfiguracion = ""; aBufferRegistro = ""; aBufferNombreLargoCampos = ""; aBufferTipoCampos = ""; aBufferTamanoCampos = ""; aBufferNombreCortoCampos = ""; aIndicePrimario = ""; aNumCampos = 0; return NoDisponible; }
        public int Abrir(string aAlias, string aTipoDriver, int aNumMaxRegistros, string aListaCampos, string aNombreTabla, int aModoCompartido, int aPermitirRefrescar, out string aConfiguracion, out string aBufferRegistro, out string aBufferNombreLargoCampos, out string aBufferTipoCampos, out string aBufferTamanoCampos, out string aBufferNombreCortoCampos, out string aIndicePrimario, out int aNumCampos, int aUsarBuffer, ref int aIndiceIT) { aConfiguracion = ""; aBufferRegistro = ""; aBufferNombreLargoCampos = ""; aBufferTipoCampos = ""; aBufferTamanoCampos = ""; aBufferNombreCortoCampos = ""; aIndicePrimario = ""; aNumCampos = 0; return NoDisponible; }
        public int ActualizaListaCampos(string aListaCamposAdicionales, out string aConfiguracion, out string aBufferRegistro, int aIndiceIT) { aConfiguracion = ""; aBufferRegistro = ""; return NoDisponible; }
        public int LeerCampoCadena(string aNombreDeCampo, out string aValor, int aIndiceIT) { aValor = ""; return NoDisponible; }
        public int Cerrar(int aIndiceIT) { return NoDisponible; }
        public int Destruir(int aIndiceIT) { return NoDisponible; }
        public int ObtenerDirectorioDeTrabajo(out string aDirectorio, int aIndiceIT) { aDirectorio = ""; return NoDisponible; }
        public int FijarDirectorioDeTrabajo(string aDirectorio, int aIndiceIT) { return NoDisponible; }
        public int HacerFlush(int aLaBDD, int aIndiceIT) { return NoDisponible; }
        public int Refrescar(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int BloquearRegistro(int aModoBloqueo, int aIndiceIT) { return NoDisponible; }
        public int DesbloquearRegistro(int aIndiceIT) { return NoDisponible; }
        public int RefrescaRegistro(out string aBufferRegistro, int aIndiceIT) { aBufferRegistro = ""; return NoDisponible; }
        public int RespaldaRegistro(int aIndiceIT) { return NoDisponible; }
        public int RestauraRegistro(out string aBufferRegistro, int aIndiceIT) { aBufferRegistro = ""; return NoDisponible; }
        public int LeerRegistro(out string aBufferRegistro, int aIndiceIT) { aBufferRegistro = ""; return NoDisponible; }
        public int BorrarRegistro(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int InicializarEdicion(int aIndiceIT) { return NoDisponible; }
        public int InicializarInsercion(int aIndiceIT) { return NoDisponible; }
        public int ModificarRegistro(out string aBufferRegistro, int aIndiceIT) { aBufferRegistro = ""; return NoDisponible; }
        public int AgregarRegistro(string atPtrCampo, string atPtrIndice, out int aNumId, int aBloquearRegistro, int aTipoBloqueo, ref string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aNumId = 0; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int TipoDelCampo(string atPtrNombreDeCampo, out int aTipoCampo, int aIndiceIT) { aTipoCampo = 0; return NoDisponible; }
        public int EsNulo(string atPtrNombreDeCampo, int aIndiceIT) { return NoDisponible; }
        public int EsCampoMemo(string atPtrNombreDeCampo, out int aEsMemo, int aIndiceIT) { aEsMemo = 0; return NoDisponible; }
        public int LeerCampoEntero(string aNombreDeCampo, out int aValor, int aIndiceIT) { aValor = 0; return NoDisponible; }
        public int LeerCampoCaracter(string atPtrNombreDeCampo, out byte aValor, int aIndiceIT) { aValor = default(byte); return NoDisponible; }
        public int LeerCampoReal(string atPtrNombreDeCampo, out double aValor, int aIndiceIT) { aValor = 0; return NoDisponible; }
        public int LeerCampoFechaTiempoJuliano(string atPtrNombreDeCampo, out double aFechaTiempo, int aIndiceIT) { aFechaTiempo = 0; return NoDisponible; }
        public int GetTimeStamp(out string atPtrValor, int aIndiceIT) { atPtrValor = ""; return NoDisponible; }
        public int LeerCampoMemo(string atPtrNombreDeCampo, out string atPtrValor, int aIndiceIT) { atPtrValor = ""; return NoDisponible; }
        public int FijarMarca(ref int atPtrMarca, int aIndiceIT) { return NoDisponible; }
        public int IrAMarca(int atPtrMarca, ref string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBOF = 0; aEOF = 0; return NoDisponible; }
        public int LiberarMarca(ref int marca, int aIndiceIT) { return NoDisponible; }
        public int CompararMarcas(int atPtrMarca1, int atPtrMarca2, out int atPtrMarcaComparada, int aIndiceIT) { atPtrMarcaComparada = 0; return NoDisponible; }
        public int CamposDelIndice(string atPtrNombreIndice, out short aNumCampos, ref string aNombres, int aIndiceIT) { aNumCampos = default(short); return NoDisponible; }
        public int GetIndiceActivo(out string atPtrNombreIndice, int aIndiceIT) { atPtrNombreIndice = ""; return NoDisponible; }
        public int ActivarIndice(string atPtrNombreIndice, int aSentidoIndice, int aIndiceIT) { return NoDisponible; }
        public int DesactivarIndice(int aIndiceIT) { return NoDisponible; }
        public int AgregarIndice(int aIndiceIT) { return NoDisponible; }
        public int ActivarIndiceTag(string atPtrNombreIndice, int aIndiceIT) { return NoDisponible; }
        public int BorrarRegistros(string aNombreIndice, string aExpresionRango, int aIndiceIT) { return NoDisponible; }
        public int BorrarTodosLosRegistros(int aIndiceIT) { return NoDisponible; }
        public int IniciarTransaccion(ref int aTransaccion, int aTipo, int aIndiceIT) { return NoDisponible; }
        public int Commit(ref int aTransaccion, int aIndiceIT) { return NoDisponible; }
        public int RollBack(ref int aTransaccion, int aIndiceIT) { return NoDisponible; }
        public int TerminarTransaccion(ref int aTransaccion, int aAscendenteODescendente, int aIndiceIT) { return NoDisponible; }
        public int EliminarTransaccion(ref int aTransaccion, int aIndiceIT) { return NoDisponible; }
        public int NumRegistrosEnCursor(out int aNumRegistros, int aIndiceIT) { aNumRegistros = 0; return NoDisponible; }
        public int MoverPrimerRegistro(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int MoverUltimoRegistro(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int RegistroSiguiente(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int RegistroAnterior(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int BOF(int aIndiceIT) { return NoDisponible; }
        public int mEOF(int aIndiceIT) { return NoDisponible; }
        public int Cancelar(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int CambiarEstado(int aEstado, int aIndiceIT) { return NoDisponible; }
        public int LeerEstadoCursor(int aIndiceIT) { return NoDisponible; }
        public int GetLongitudCampo(string aNombreDeCampo, out int aLongitud, int aIndiceIT) { aLongitud = 0; return NoDisponible; }
        public int LongitudCampoMemo(string aNombreDeCampo, out int aLongitud, int aIndiceIT) { aLongitud = 0; return NoDisponible; }
        public int SetCampoEntero(string aNombreDeCampo, int aValor, int aIndiceIT) { return NoDisponible; }
        public int SetCampoCaracter(string aNombreDeCampo, byte aValor, int aIndiceIT) { return NoDisponible; }
        public int SetCampoCadena(string aNombreDeCampo, string aValor, int aIndiceIT) { return NoDisponible; }
        public int SetCampoReal(string aNombreDeCampo, double aValor, int aIndiceIT) { return NoDisponible; }
        public int SetCampoFecha(string aNombreDeCampo, short aDia, short aMes, short aAnio, int aIndiceIT) { return NoDisponible; }
        public int SetCampoFechaJuliano(string aNombreDeCampo, int aFecha, int aIndiceIT) { return NoDisponible; }
        public int SetCampoFechaTiempo(string aNombreDeCampo, short aDia, short aMes, short aAnio, short aHora, short aMinutos, short aMilisegundos, int aIndiceIT) { return NoDisponible; }
        public int SetCampoFechaTiempoJuliano(string aNombreDeCampo, double aFechaTiempo, int aIndiceIT) { return NoDisponible; }
        public int SetCampoMemo(string aNombreDeCampo, string aTexto, int aIndiceIT) { return NoDisponible; }
        public int FijarRango(string aNombreIndice, string aExpresion, int aOpcionLimiteInferior, int aOpcionLimiteSuperior, int aOrdenNatural, out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int EliminarRango(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int CrearFiltro(string aNombreIndice, string aExpresionFiltro, int aActivarRango, int aIndiceIT) { return NoDisponible; }
        public int ActivarFiltro(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int GetExpresionFiltro(out string aExpresionFiltro, int aIndiceIT) { aExpresionFiltro = ""; return NoDisponible; }
        public int EliminarFiltro(out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int GetIndiceSegunCampos(out string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT) { aNombreIndice = ""; return NoDisponible; }
        public int GetIndiceAproximado(out string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT) { aNombreIndice = ""; return NoDisponible; }
        public int BuscarPorLlave(string aListaCampos, string aListaValores, short aNumCampos, short aCondicion, string aNombreIndice, out string aBufferRegistro, out int aBOF, out int aEOF, int aIndiceIT) { aBufferRegistro = ""; aBOF = 0; aEOF = 0; return NoDisponible; }
        public int GetEspacioDelBuffer(out short aTamanio, int aIndiceIT) { aTamanio = default(short); return NoDisponible; }
        public int LimpiaBuffers(out string aBufferRegistro, int aIndiceIT) { aBufferRegistro = ""; return NoDisponible; }
        public int LimpiaBufferRespaldo(out string aBufferRegistro, int aIndiceIT) { aBufferRegistro = ""; return NoDisponible; }
        public int FijarDirectorioDeTrabajoAlias(string aAlias, string aDirectorio, int aIndiceIT) { return NoDisponible; }
        public int AplicarExpresionSQL(string atPtrExpresionSQL, out string aBufferRegistro, int aIndiceIT) { aBufferRegistro = ""; return NoDisponible; }
    }
}
