/*
 * Exposes a WCF service in which most operations pass their arguments, unchanged and in the same
 * order, to one static SessionComercial object and return whatever that object returns. Each
 * request gets a fresh per-call instance. Every instance reaches the same session object, which
 * the constructor creates while the static field is still null. Each group of operations works
 * through that shared object: the Constructor/Destructor pairs, table and cursor work addressed by
 * aInstancia plus aIndiceIT, system, security and user queries, and company-wide batch processes.
 * Two static helpers write timed comma-separated log lines and echo a log reader to the console.
 * Create and Destroy start and stop the shared session.
 */
using System.ServiceModel;
using System;
using System.Diagnostics;
using System.IO;
using Dalriren.Com.Loader.Ralvotor;

namespace Ralvotor
{
    /// <summary>
    /// PerCall makes WCF build a new RalvotorServices for each incoming operation, so nothing kept
    /// in instance fields survives from one call to the next; the only state this class carries is
    /// the static field below. ConcurrencyMode.Multiple lets the host dispatch requests without
    /// serialising them, so two simultaneous requests run their forwarding bodies at the same time
    /// against the one shared session object.
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple,
                 InstanceContextMode = InstanceContextMode.PerCall)]


    class RalvotorServices : IRalvotorServices
    {

        /// <summary>
        /// Static, so every per-call instance in the process sees the same object. The forwarding
        /// methods dereference it with no null check, so it must already be assigned before any
        /// operation body runs; the constructor is what assigns it. Reassigning it redirects every
        /// caller at once, including requests already running on other threads.
        /// </summary>
        static public SessionComercial sessionComer;
        public static void LogStack()
        {
            var stackTrace = new StackTrace();
            StackFrame[] stackFrames = stackTrace.GetFrames();  // get method calls (frames)

            foreach (var stackFrame in stackFrames)
            {
                var name = stackFrame.GetMethod().Name;
                if (!name.Equals("LogStack"))
                {
                    SessionComercial sesion = new SessionComercial();
                }

            }
        }

        /// <summary>
        /// Because of the per-call mode, WCF runs this constructor before every operation, so the
        /// null test executes on each request. A request that finds the field null creates the
        /// session object. Later requests find it set and reuse it, which is how anything the
        /// session holds carries over between otherwise independent calls.
        /// </summary>
        public RalvotorServices()
        {
            if(sessionComer == null)
            {
                sessionComer = new SessionComercial();
            }
        }

        /// <summary>
        /// Returns the shared session's string with no change. The value is produced from
        /// process-wide state, not from this short-lived instance, so two clients calling at once
        /// are both served by the same object.
        /// </summary>
        public string ConstructorDBS()
        {
            return sessionComer.ConstructorDBS();
        }

        /// <summary>
        /// Passes the given string straight on. This layer does not check that the string came from
        /// ConstructorDBS, that it is non-null, or that it has not been passed before; any such
        /// rule belongs to the session object.
        /// </summary>
        public void DestructorDBS(string aInstancia)
        {
            sessionComer.DestructorDBS(aInstancia);
        }

        /// <summary>
        /// Has the same shape as ConstructorDBS and differs only in the session method it reaches.
        /// The five Constructor/Destructor pairs in this class (DBS, Comercial, InterfazTabla,
        /// TGeneral, TDocumento) all follow this one pattern.
        /// </summary>
        public string ConstructorComercial()
        {
            return sessionComer.ConstructorComercial();
        }

        public void DestructorComercial(string aInstancia)
        {
            sessionComer.DestructorComercial(aInstancia);
        }

        /// <summary>
        /// Returns the session's string unchanged. The table methods in the next region all take an
        /// aInstancia string together with an aIndiceIT number, so a caller needs both values to
        /// address a table through this service.
        /// </summary>
        public string ConstructorInterfazTabla()
        {
            return sessionComer.ConstructorInterfazTabla();
        }

        public void DestructorInterfazTabla(string aInstancia)
        {
            sessionComer.DestructorInterfazTabla(aInstancia);
        }

        public string ConstructorTGeneral()
        {
            return sessionComer.ConstructorTGeneral();
        }

        public void DestructorTGeneral(string aInstancia)
        {
            sessionComer.DestructorTGeneral(aInstancia);
        }

        public string ConstructorTDocumento()
        {
            return sessionComer.ConstructorTDocumento();
        }

        public void DestructorTDocumento(string aInstancia)
        {
            sessionComer.DestructorTDocumento(aInstancia);
        }

        #region INTERFAZ TABLA - INTERFAZ TABLA - INTERFAZ TABLA - INTERFAZ TABLA - INTERFAZ TABLA - INTERFAZ TABLA

        /// <summary>
        /// Forwards nineteen arguments by position: twelve strings and seven ints. Swapping two
        /// same-typed neighbours, such as aNombreTabla and aConfiguracion, still compiles and
        /// silently changes the meaning, so the order must match the session method's signature
        /// exactly. Every parameter, including aRetorno and the buffer strings, is passed by value,
        /// so the caller gets results only through the returned ResponseAbrirITabla.
        /// </summary>
        public ResponseAbrirITabla Abrir(string aInstancia, string aAlias, string aTipoDriver, int aNumMaxRegistros, string aListaCampos, string aNombreTabla, int aModoCompartido, int aPermitirRefrescar, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno)
        {
            return sessionComer.Abrir(aInstancia, aAlias, aTipoDriver, aNumMaxRegistros, aListaCampos, aNombreTabla, aModoCompartido, aPermitirRefrescar, aConfiguracion, aBufferRegistro, aBufferNombreLargoCampos, aBufferTipoCampos, aBufferTamanoCampos, aBufferNombreCortoCampos, aIndicePrimario, aNumCampos, aUsarBuffer, aIndiceIT, aRetorno);

        }


        /// <summary>
        /// The SQL arrives as one string and is passed on untouched; no parameter binding or
        /// escaping happens in this layer. The tail of the signature, from aConfiguracion through
        /// aRetorno, matches Abrir argument for argument, and the return type is the same
        /// ResponseAbrirITabla, so code that reads an Abrir result can read this one.
        /// </summary>
        public ResponseAbrirITabla EjecutarSentencia(string aInstancia, string aSentenciaSQL, string aAlias, string aIndiceBase, int aSentidoIndice, int aNumMaxRegistros, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno)
        {
            return sessionComer.EjecutarSentencia(aInstancia, aSentenciaSQL, aAlias, aIndiceBase, aSentidoIndice, aNumMaxRegistros, aConfiguracion, aBufferRegistro, aBufferNombreLargoCampos, aBufferTipoCampos, aBufferTamanoCampos, aBufferNombreCortoCampos, aIndicePrimario, aNumCampos, aUsarBuffer, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Returns ResponseConfigGeneral rather than one of the ITabla response types, although it
        /// still takes aIndiceIT. The extra fields arrive as a single list string, so any separator
        /// format is whatever the session expects.
        /// </summary>
        public ResponseConfigGeneral ActualizaListaCampos(string aInstancia, string aListaCamposAdicionales, string aConfiguracion, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.ActualizaListaCampos(aInstancia, aListaCamposAdicionales, aConfiguracion, aBufferRegistro, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// The value read cannot come back through atPtrValor, because strings are passed by value
        /// and this method does not reassign it; the caller must take it from the
        /// ResponseCadenaITabla. The same applies to every atPtr-prefixed parameter in this class,
        /// since none of them is ref or out.
        /// </summary>
        public ResponseCadenaITabla LeerCampoCadena(string aInstancia, string atPtrNombreDeCampo, string atPtrValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LeerCampoCadena(aInstancia, atPtrNombreDeCampo, atPtrValor, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Returns the session's int as is. Nothing here turns an error code into an exception, so
        /// the caller has to check the value itself.
        /// </summary>
        public int Cerrar(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.Cerrar(aInstancia, aIndiceIT,aRetorno); 
        }


        /// <summary>
        /// Has exactly the same parameter list as Cerrar (instance, table index, return), so a call
        /// meant for one compiles against the other; only the method name tells them apart.
        /// </summary>
        public int Destruir(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.Destruir(aInstancia, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// The directory string is passed by value, so a directory read by the session reaches the
        /// caller only inside the returned response. The setter below reports only an int status.
        /// </summary>
        public ResponseCadenaITabla ObtenerDirectorioDeTrabajo(string aInstancia, string aDirectorio, int aIndiceIT, int aRetorno)
        {
            return sessionComer.ObtenerDirectorioDeTrabajo(aInstancia, aDirectorio, aIndiceIT, aRetorno);
        }


        public int FijarDirectorioDeTrabajo(string aInstancia, string aDirectorio, int aIndiceIT, int aRetorno)
        {
            return sessionComer.FijarDirectorioDeTrabajo(aInstancia, aDirectorio, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// The extra int aLaBDD comes before the table index. Because three ints sit next to each
        /// other, a misordered call still compiles.
        /// </summary>
        public int HacerFlush(string aInstancia, int aLaBDD, int aIndiceIT, int aRetorno)
        {
            return sessionComer.HacerFlush(aInstancia, aLaBDD, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Several cursor calls share this pattern: a record buffer plus aBOF and aEOF go in and a
        /// ResponseBufITabla comes out. The group includes BorrarRegistro, IrAMarca, the four
        /// Mover/Registro navigation calls, Cancelar, BuscarPorLlave and the range and filter
        /// calls. The two flags are by-value ints, so any updated boundary state reaches the caller
        /// only inside the response.
        /// </summary>
        public ResponseBufITabla Refrescar(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.Refrescar(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// aModoBloqueo is forwarded as a plain int. DesbloquearRegistro takes no mode, so an
        /// unlock call names only the instance and the table index.
        /// </summary>
        public int BloquearRegistro(string aInstancia, int aModoBloqueo, int aIndiceIT, int aRetorno)
        {
            return sessionComer.BloquearRegistro(aInstancia, aModoBloqueo, aIndiceIT, aRetorno);
        }


        public int DesbloquearRegistro(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.DesbloquearRegistro(aInstancia, aIndiceIT, aRetorno);
        }


        public ResponseCadenaITabla RefrescaRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.RefrescaRegistro(aInstancia, aBufferRegistro, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Takes no buffer and returns only an int, while RestauraRegistro takes and returns a
        /// record buffer. The two calls share only instance and table index, and this per-call
        /// instance keeps nothing, so whatever links a save to a later restore must live behind
        /// sessionComer.
        /// </summary>
        public int RespaldaRegistro(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.RespaldaRegistro(aInstancia, aIndiceIT, aRetorno);
        }


        public ResponseCadenaITabla RestauraRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.RestauraRegistro(aInstancia, aBufferRegistro, aIndiceIT, aRetorno);
        }


        public ResponseCadenaITabla LeerRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LeerRegistro(aInstancia, aBufferRegistro, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla BorrarRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.BorrarRegistro(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// InicializarEdicion and InicializarInsercion have identical parameters. The choice
        /// between edit and insert is made only by which method is called, not by a flag.
        /// </summary>
        public int InicializarEdicion(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.InicializarEdicion(aInstancia, aIndiceIT, aRetorno);
        }


        public int InicializarInsercion(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.InicializarInsercion(aInstancia , aIndiceIT, aRetorno);
        }


        public ResponseCadenaITabla ModificarRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.ModificarRegistro(aInstancia, aBufferRegistro, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Forwards eleven arguments. atPtrCampo and atPtrIndice are adjacent strings, and aNumId,
        /// aBloquearRegistro and aTipoBloqueo are adjacent ints, so transposing any of them keeps
        /// compiling. The lock flag and the lock type are passed on exactly as given.
        /// </summary>
        public ResponseBufITabla AgregarRegistro(string aInstancia, string atPtrCampo, string atPtrIndice, int aNumId, int aBloquearRegistro, int aTipoBloqueo, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.AgregarRegistro(aInstancia, atPtrCampo, atPtrIndice, aNumId, aBloquearRegistro, aTipoBloqueo, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// aTipoCampo goes in by value and the field type read back comes out in ResponseIntITabla.
        /// EsCampoMemo, LeerCampoEntero, GetLongitudCampo and LongitudCampoMemo repeat this shape
        /// of a value in and a response out.
        /// </summary>
        public ResponseIntITabla TipoDelCampo(string aInstancia, string atPtrNombreDeCampo, int aTipoCampo, int aIndiceIT, int aRetorno)
        {
            return sessionComer.TipoDelCampo(aInstancia, atPtrNombreDeCampo, aTipoCampo, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Unlike the neighbouring readers, returns a bare int with no response wrapper, so the
        /// session's int is the whole answer the caller receives.
        /// </summary>
        public int EsNulo(string aInstancia, string atPtrNombreDeCampo, int aIndiceIT, int aRetorno)
        {
            return sessionComer.EsNulo(aInstancia, atPtrNombreDeCampo, aIndiceIT,aRetorno);
        }


        public ResponseIntITabla EsCampoMemo(string aInstancia, string atPtrNombreDeCampo,  int aEsMemo, int aIndiceIT, int aRetorno)
        {
            return sessionComer.EsCampoMemo(aInstancia, atPtrNombreDeCampo, aEsMemo, aIndiceIT, aRetorno);
        }


        public ResponseIntITabla LeerCampoEntero(string aInstancia, string atPtrNombreDeCampo, int aValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LeerCampoEntero(aInstancia, atPtrNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// The value parameter is a single byte, so it holds 0 to 255 only, yet the result comes
        /// back in ResponseIntITabla, the same wrapper the integer readers use.
        /// </summary>
        public ResponseIntITabla LeerCampoCaracter(string aInstancia, string atPtrNombreDeCampo, byte aValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LeerCampoCaracter(aInstancia, atPtrNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// The real reader and the Julian date-time reader both take a double and return
        /// ResponseRealIntRetorno. A date-time travels as a double, never as a DateTime, so this
        /// class does no calendar or time-zone conversion.
        /// </summary>
        public ResponseRealIntRetorno LeerCampoReal(string aInstancia, string atPtrNombreDeCampo, double aValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LeerCampoReal(aInstancia, atPtrNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }


        public ResponseRealIntRetorno LeerCampoFechaTiempoJuliano(string aInstancia, string atPtrNombreDeCampo, double aFechaTiempo, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LeerCampoFechaTiempoJuliano(aInstancia, atPtrNombreDeCampo, aFechaTiempo, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Takes no field name, unlike the field readers around it: only the instance, a value
        /// string, the table index and the return code.
        /// </summary>
        public ResponseCadenaITabla GetTimeStamp(string aInstancia, string atPtrValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.GetTimeStamp(aInstancia, atPtrValor, aIndiceIT, aRetorno);
        }


        public ResponseCadenaITabla LeerCampoMemo(string aInstancia, string atPtrNombreDeCampo, string atPtrValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LeerCampoMemo(aInstancia, atPtrNombreDeCampo, atPtrValor, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Bookmarks cross the service as plain ints. FijarMarca takes one, IrAMarca returns to
        /// one, LiberarMarca releases one and CompararMarcas takes two plus an int for the result.
        /// Nothing in this class stores them, so the caller must keep the bookmark value from the
        /// response and pass it back explicitly.
        /// </summary>
        public ResponseIntITabla FijarMarca(string aInstancia, int atPtrMarca, int aIndiceIT, int aRetorno)
        {
            return sessionComer.FijarMarca(aInstancia, atPtrMarca, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla IrAMarca(string aInstancia, int atPtrMarca, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.IrAMarca(aInstancia, atPtrMarca, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        public ResponseIntITabla LiberarMarca(String aInstancia, int atPtrMarca, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LiberarMarca(aInstancia, atPtrMarca, aIndiceIT, aRetorno);
        }


        public ResponseIntITabla CompararMarcas(string aInstancia, int atPtrMarca1, int atPtrMarca2, int atPtrMarcaComparada, int aIndiceIT, int aRetorno)
        {
            return sessionComer.CompararMarcas(aInstancia, atPtrMarca1, atPtrMarca2, atPtrMarcaComparada, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// aNumCampos is a short here but an int in Abrir and GetIndiceSegunCampos. A count of
        /// 40000 fits those signatures but cannot be expressed in this one, whose limit is 32767.
        /// </summary>
        public ResponseArrCamposItabla CamposDelIndice(string aInstancia, string atPtrNombreIndice, short aNumCampos, string aNombres, int aIndiceIT, int aRetorno)
        {
            return sessionComer.CamposDelIndice(aInstancia, atPtrNombreIndice, aNumCampos, aNombres, aIndiceIT, aRetorno);
        }


        public ResponseCadenaITabla GetIndiceActivo(string aInstancia, string atPtrNombreIndice, int aIndiceIT, int aRetorno)
        {
            return sessionComer.GetIndiceActivo(aInstancia, atPtrNombreIndice, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Takes an aSentidoIndice int after the index name. ActivarIndiceTag below takes the same
        /// name but has no such parameter.
        /// </summary>
        public int ActivarIndice(string aInstancia, string atPtrNombreIndice, int aSentidoIndice, int aIndiceIT, int aRetorno)
        {
            return sessionComer.ActivarIndice(aInstancia, atPtrNombreIndice, aSentidoIndice, aIndiceIT, aRetorno);
        }



        public int DesactivarIndice(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.DesactivarIndice(aInstancia, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Passes no index name or expression, only the instance and the table index, so whatever
        /// index it adds must already be described to the session by earlier calls.
        /// </summary>
        public int AgregarIndice(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.AgregarIndice(aInstancia, aIndiceIT, aRetorno);
        }


        public int ActivarIndiceTag(string aInstancia, string atPtrNombreIndice, int aIndiceIT, int aRetorno)
        {
            return sessionComer.ActivarIndiceTag(aInstancia, atPtrNombreIndice, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Limits the deletion with an index name and a range expression, both forwarded as
        /// strings. BorrarTodosLosRegistros below has neither argument, so nothing in its signature
        /// limits what it deletes.
        /// </summary>
        public int BorrarRegistros(string aInstancia, string aNombreIndice, string aExpresionRango, int aIndiceIT, int aRetorno)
        {
            return sessionComer.BorrarRegistros(aInstancia, aNombreIndice, aExpresionRango, aIndiceIT, aRetorno);
        }


        public int BorrarTodosLosRegistros(string aInstancia, int aIndiceIT, int aRetorno)
        {
            return sessionComer.BorrarTodosLosRegistros(aInstancia, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// aTransaccion is a by-value int here and in Commit, RollBack, TerminarTransaccion and
        /// EliminarTransaccion. Any transaction value this call produces reaches the caller only in
        /// the ResponseIntITabla. The later calls get their aTransaccion solely from their
        /// argument, because this class keeps nothing between requests.
        /// </summary>
        public ResponseIntITabla IniciarTransaccion(string aInstancia, int aTransaccion, int aTipo, int aIndiceIT, int aRetorno)
        {
            return sessionComer.IniciarTransaccion(aInstancia, aTransaccion, aTipo, aIndiceIT, aRetorno);
        }


        public int Commit(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno)
        {
            return sessionComer.Commit(aInstancia, aTransaccion, aIndiceIT, aRetorno);
        }


        public int RollBack(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno)
        {
            return sessionComer.RollBack(aInstancia, aTransaccion, aIndiceIT, aRetorno);
        }


        public ResponseIntITabla TerminarTransaccion(string aInstancia, int aTransaccion, int aAscendenteODescendente, int aIndiceIT, int aRetorno)
        {
            return sessionComer.TerminarTransaccion(aInstancia, aTransaccion, aAscendenteODescendente, aIndiceIT, aRetorno);
        }


        public ResponseIntITabla EliminarTransaccion(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno)
        {
            return sessionComer.EliminarTransaccion(aInstancia, aTransaccion, aIndiceIT, aRetorno);
        }


        public ResponseIntITabla NumRegistrosEnCursor(string aInstancia,int aNumRegistros, int aIndiceIT, int aRetorno)
        {
            return sessionComer.NumRegistrosEnCursor(aInstancia, aNumRegistros, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla MoverPrimerRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.MoverPrimerRegistro(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla MoverUltimoRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.MoverUltimoRegistro(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// RegistroSiguiente and RegistroAnterior have identical signatures, as do
        /// MoverPrimerRegistro and MoverUltimoRegistro. Using the wrong name compiles and simply
        /// forwards to the other session method.
        /// </summary>
        public ResponseBufITabla RegistroSiguiente(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.RegistroSiguiente(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla RegistroAnterior(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.RegistroAnterior(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Takes only aEOF, with no aBOF parameter, even though the name covers both; any value for
        /// the other flag can come back only inside the response.
        /// </summary>
        public ResponseIntITabla BOFyEOF(string aInstancia, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.BOFyEOF(aInstancia, aEOF, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla Cancelar(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.Cancelar(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// CambiarEstado passes aEstado in and LeerEstadoCursor returns a bare int. Both values are
        /// plain ints with no wrapper, so the caller has to know how the session encodes the
        /// states.
        /// </summary>
        public int CambiarEstado(string aInstancia, int aEstado, int aIndiceIT, int aRetorno)
        {
            return sessionComer.CambiarEstado(aInstancia, aEstado, aIndiceIT, aRetorno);
        }


        public int LeerEstadoCursor(string aInstancia,int aIndiceIT, int aRetorno)
        {
            return sessionComer.LeerEstadoCursor(aInstancia, aIndiceIT, aRetorno);
        }


        public ResponseIntITabla GetLongitudCampo(string aInstancia, string aNombreDeCampo,  int aLongitud, int aIndiceIT, int aRetorno)
        {
            return sessionComer.GetLongitudCampo(aInstancia, aNombreDeCampo, aLongitud, aIndiceIT, aRetorno);
        }


        public ResponseIntITabla LongitudCampoMemo(string aInstancia, string aNombreDeCampo, int aLongitud, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LongitudCampoMemo(aInstancia, aNombreDeCampo, aLongitud, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Each of the Set* writers returns only an int and never a buffer. A record buffer comes
        /// back to the caller only from methods that return a response object.
        /// </summary>
        public int SetCampoEntero(string aInstancia, string aNombreDeCampo, int aValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoEntero(aInstancia, aNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }
        public int SetCampoCaracter(string aInstancia, string aNombreDeCampo, byte aValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoCaracter(aInstancia, aNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }
        public int SetCampoCadena(string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoCadena(aInstancia, aNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }
        public int SetCampoReal(string aInstancia, string aNombreDeCampo, double aValor, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoReal(aInstancia, aNombreDeCampo, aValor, aIndiceIT, aRetorno);
        }
        /// <summary>
        /// The date arrives as three shorts in day, month, year order. Nothing here checks their
        /// range, so a month of 13 or a day of 0 reaches the session unchanged.
        /// </summary>
        public int SetCampoFecha(string aInstancia, string aNombreDeCampo, short aDia, short aMes, short aAnio, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoFecha(aInstancia, aNombreDeCampo, aDia, aMes, aAnio, aIndiceIT, aRetorno);
        }
        /// <summary>
        /// The Julian date setter takes an int, while the Julian date-time setter below takes a
        /// double. Code that converts between the two must keep that difference in type.
        /// </summary>
        public int SetCampoFechaJuliano(string aInstancia, string aNombreDeCampo, int aFecha, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoFechaJuliano(aInstancia, aNombreDeCampo, aFecha, aIndiceIT, aRetorno);
        }

        /// <summary>
        /// Forwards ten parameters, six of them adjacent shorts in the order day, month, year,
        /// hour, minutes, milliseconds. The signature has no separate seconds argument, and
        /// swapping any two shorts still compiles.
        /// </summary>
        public int SetCampoFechaTiempo(string aInstancia, string aNombreDeCampo, short aDia, short aMes, short aAnio, short aHora, short aMinutos, short aMilisegundos, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoFechaTiempo(aInstancia, aNombreDeCampo, aDia, aMes, aAnio, aHora, aMinutos, aMilisegundos, aIndiceIT, aRetorno);
        }

        public int SetCampoFechaTiempoJuliano(string aInstancia, string aNombreDeCampo, double aFechaTiempo, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoFechaTiempoJuliano(aInstancia, aNombreDeCampo, aFechaTiempo, aIndiceIT, aRetorno);
        }


        public int SetCampoMemo(string aInstancia, string aNombreDeCampo, string aTexto, int aIndiceIT, int aRetorno)
        {
            return sessionComer.SetCampoMemo(aInstancia, aNombreDeCampo, aTexto, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Three adjacent ints, for the lower-limit option, the upper-limit option and the
        /// natural-order option, come before the buffer, so a misordered call still compiles.
        /// EliminarRango below takes no index or expression, only the buffer and the two flags.
        /// </summary>
        public ResponseBufITabla FijarRango(string aInstancia, string aNombreIndice, string aExpresion, int aOpcionLimiteInferior, int aOpcionLimiteSuperior, int aOrdenNatural, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.FijarRango(aInstancia, aNombreIndice, aExpresion, aOpcionLimiteInferior, aOpcionLimiteSuperior, aOrdenNatural, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla EliminarRango(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.EliminarRango(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Returns only an int and takes no buffer, while ActivarFiltro returns a repositioned
        /// buffer. The two calls share only the instance and the table index, so the filter defined
        /// here must be kept behind sessionComer for ActivarFiltro to use it.
        /// </summary>
        public int CrearFiltro(string aInstancia, string aNombreIndice, string aExpresionFiltro, int aActivarRango, int aIndiceIT, int aRetorno)
        {
            return sessionComer.CrearFiltro(aInstancia, aNombreIndice, aExpresionFiltro, aActivarRango, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla ActivarFiltro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.ActivarFiltro(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        public ResponseCadenaITabla GetExpresionFiltro(string aInstancia, string aExpresionFiltro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.GetExpresionFiltro(aInstancia, aExpresionFiltro, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla EliminarFiltro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.EliminarFiltro(aInstancia, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// GetIndiceSegunCampos and GetIndiceAproximado have the same parameter list and return
        /// type; only the method name decides which session operation runs.
        /// </summary>
        public ResponseCadenaITabla GetIndiceSegunCampos(string aInstancia, string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT, int aRetorno)
        {
            return sessionComer.GetIndiceSegunCampos(aInstancia, aNombreIndice, aListaCampos, aNumCampos, aIndiceIT, aRetorno);
        }


        public ResponseCadenaITabla GetIndiceAproximado(string aInstancia, string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT, int aRetorno)
        {
            return sessionComer.GetIndiceAproximado(aInstancia, aNombreIndice, aListaCampos, aNumCampos, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// aNumCampos and aCondicion are shorts, while the table index is an int. The field names
        /// and their values travel as two separate list strings, forwarded without any parsing
        /// here.
        /// </summary>
        public ResponseBufITabla BuscarPorLlave(string aInstancia, string aListaCampos, string aListaValores, short aNumCampos, short aCondicion, string aNombreIndice, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            return sessionComer.BuscarPorLlave(aInstancia, aListaCampos, aListaValores, aNumCampos, aCondicion, aNombreIndice, aBufferRegistro, aBOF, aEOF, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// aTamanio is a short, so a size above 32767 cannot be passed in through this call.
        /// </summary>
        public ResponseIntITabla GetEspacioDelBuffer(string aInstancia, short aTamanio, int aIndiceIT, int aRetorno)
        {
            return sessionComer.GetEspacioDelBuffer(aInstancia, aTamanio, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// LimpiaBuffers and LimpiaBufferRespaldo return ResponseBufITabla but take no aBOF or
        /// aEOF, unlike the cursor-moving calls that share that return type.
        /// </summary>
        public ResponseBufITabla LimpiaBuffers(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LimpiaBuffers(aInstancia, aBufferRegistro, aIndiceIT, aRetorno);
        }


        public ResponseBufITabla LimpiaBufferRespaldo(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.LimpiaBufferRespaldo(aInstancia, aBufferRegistro, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// The alias and the directory are adjacent strings, so passing them in reverse order
        /// compiles and sends the directory as the alias.
        /// </summary>
        public int FijarDirectorioDeTrabajoAlias(string aInstancia, string aAlias, string aDirectorio, int aIndiceIT, int aRetorno)
        {
            return sessionComer.FijarDirectorioDeTrabajoAlias(aInstancia, aAlias, aDirectorio, aIndiceIT, aRetorno);
        }


        /// <summary>
        /// Passes the SQL expression through untouched, as EjecutarSentencia does. It carries only
        /// the record buffer, not the field-description buffers, and it returns ResponseBufITabla,
        /// not ResponseAbrirITabla.
        /// </summary>
        public ResponseBufITabla AplicarExpresionSQL(string aInstancia, string atPtrExpresionSQL, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            return sessionComer.AplicarExpresionSQL(aInstancia, atPtrExpresionSQL, aBufferRegistro, aIndiceIT, aRetorno);
        }

        #endregion

        /// <summary>
        /// Stops the stopwatch first, so the elapsed time ends at this call, then writes one
        /// comma-separated line: the local time in long format, the message, and the elapsed
        /// milliseconds with fractions. For a message of Abrir after 12.5 ms the line ends with
        /// ,Abrir,12.5. A comma inside logMessage adds an extra field. The stopwatch stays stopped,
        /// so a caller that reuses it must call Restart; a plain Start keeps adding to this total.
        /// </summary>
        public static void LogWrite(string logMessage, Stopwatch startTime, TextWriter w)
        {
            startTime.Stop();

            TimeSpan d = startTime.Elapsed;
            
            w.Write("{0}", DateTime.Now.ToLongTimeString());
            w.Write(",{0}", logMessage);
            w.WriteLine(",{0}", d.TotalMilliseconds);
            // Flushing after every line makes each entry reach the underlying stream before the
            // method returns, so a crash soon after still leaves the line written.
            w.Flush();
        }

        /// <summary>
        /// Copies the reader to the console line by line until ReadLine returns null at the end of
        /// the stream, then closes it. The reader cannot be used again after this call. An empty
        /// stream prints nothing but still closes the reader.
        /// </summary>
        public static void DumpLog(StreamReader r)
        {
            string line;
            while ((line = r.ReadLine()) != null)
            {
                Console.WriteLine(line);
            }
            r.Close();
        }

        #region FUNCIONES UNIVERSALES - FUNCIONES UNIVERSALES - FUNCIONES UNIVERSALES - FUNCIONES UNIVERSALES - FUNCIONES UNIVERSALES - FUNCIONES UNIVERSALES
        
        /// <summary>
        /// Returns the session's string directly, not in a response wrapper. aOpcion and
        /// aNuevoValor are forwarded in that order, with no check here on which options need a new
        /// value.
        /// </summary>
        public string SetGetProgreso(string aInstancia, int aOpcion, string aNuevoValor)
        {
            return sessionComer.SetGetProgreso(aInstancia, aOpcion, aNuevoValor);
        }

        /// <summary>
        /// The engine selector is an int and the sessions URL is a plain string. No URL parsing or
        /// validation happens in this class, so a malformed value goes through unchanged.
        /// </summary>
        public ResponseCadenaIntRetorno sistemaInicializar(string aInstancia, string aNombreSistema, int aEngine, string aURLSesiones, string aConfiguracion, int aRetorno)
        {
            return sessionComer.sistemaInicializar(aInstancia, aNombreSistema, aEngine, aURLSesiones, aConfiguracion, aRetorno);
        }

        public int sistemaFinalizar(string aInstancia, int aRetorno)
        {
            return sessionComer.sistemaFinalizar(aInstancia, aRetorno);
        }

        /// <summary>
        /// The error number is an int and the description string goes in by value, so the text the
        /// caller wants comes back only inside ResponseCadenaIntRetorno.
        /// </summary>
        public ResponseCadenaIntRetorno sistemaDescripcionError(string aInstancia, int aError, string aDescripcion, int aRetorno)
        {
            return sessionComer.sistemaDescripcionError(aInstancia, aError, aDescripcion, aRetorno);
        }

        /// <summary>
        /// The folio is a double and the identifier is a string, so this layer does no Guid parsing
        /// or format checking. This is also the only method here that returns DoctoAlmacenDigital.
        /// </summary>
        public DoctoAlmacenDigital temporalDoctoAlmacenDigitalLocal(string aInstancia, string aRutaEmpresa, int aDoctoModelo, string aSerie, double aFolio, string aGuidID, int aIdAlmacenDigital, int aIdDocto, int aRetorno)
        {
            return sessionComer.temporalDoctoAlmacenDigitalLocal(aInstancia, aRutaEmpresa, aDoctoModelo, aSerie, aFolio, aGuidID, aIdAlmacenDigital, aIdDocto, aRetorno);
        }

        /// <summary>
        /// The function name and its parameters each travel as one string. This layer does no
        /// lookup or validation on the name before forwarding it.
        /// </summary>
        public ResponseProcesarUnaFuncion ProcesarUnaFuncion(string aInstancia, string aNombreFuncion, string aParametros, string aRutaEmpresa, string aResultado, int aRetorno)
        {
            return sessionComer.ProcesarUnaFuncion(aInstancia, aNombreFuncion, aParametros, aRutaEmpresa, aResultado, aRetorno);
        }
        #endregion


        #region SEGURIDAD - SEGURIDAD - SEGURIDAD - SEGURIDAD - SEGURIDAD - SEGURIDAD - SEGURIDAD - SEGURIDAD - SEGURIDAD 
        /// <summary>
        /// Eleven arguments go through. The password is an ordinary string parameter, forwarded
        /// exactly as received. The three permission list strings are by value, so the lists the
        /// caller needs come back only in ResponseSeguridadaUsuario.
        /// </summary>
        public ResponseSeguridadaUsuario seguridadValidaUsuario(string aInstancia, int aModo, string aUsuario, string aPassword, int aIdUsuario, string aNombre, int aPerfil, string aListaPermisos, string aListaEstados, string aListaDescripciones, int aRetorno)
        {
            return sessionComer.seguridadValidaUsuario(aInstancia, aModo, aUsuario, aPassword, aIdUsuario, aNombre, aPerfil, aListaPermisos, aListaEstados, aListaDescripciones, aRetorno);
        }


        /// <summary>
        /// Four permission checks follow, each returning a bare int: by permission name, by group
        /// and name, by operation id, and by company id. They differ only in how the permission is
        /// identified.
        /// </summary>
        public int seguridadSolicitaPermiso(string aInstancia, string aPermiso, int aRetorno)
        {
            return sessionComer.seguridadSolicitaPermiso(aInstancia, aPermiso, aRetorno);
        }


        public int seguridadSolicitaPermiso2(string aInstancia, string aGrupo, string aPermiso, int aRetorno)
        {
            return sessionComer.seguridadSolicitaPermiso2(aInstancia, aGrupo, aPermiso, aRetorno);
        }


        public int seguridadSolicitaPermisoOper(string aInstancia, int aIdOperacion, int aRetorno)
        {
            return sessionComer.seguridadSolicitaPermisoOper(aInstancia, aIdOperacion, aRetorno);
        }


        public int seguridadSolicitaPermisoEmpresa(string aInstancia, int aIdEmpresa, int aRetorno)
        {
            return sessionComer.seguridadSolicitaPermisoEmpresa(aInstancia, aIdEmpresa, aRetorno);
        }


        /// <summary>
        /// Unlike its neighbours, this call has no aRetorno parameter, and neither does
        /// seguridadGetDescripcionProceso. All of its inputs are strings, including aIdProceso.
        /// </summary>
        public ResponseCadenaIntRetorno seguridadGetIdProceso(string aInstancia, string aGrupo, string aDescripcion, string aIdProceso)
        {
            return sessionComer.seguridadGetIdProceso(aInstancia, aGrupo, aDescripcion, aIdProceso);
        }


        public ResponseCadenaIntRetorno seguridadGetDescripcionProceso(string aInstancia, string aProceso, string aDescripcion)
        {
            return sessionComer.seguridadGetDescripcionProceso(aInstancia, aProceso, aDescripcion);
        }


        public int seguridadGetIdGrupoProceso(string aInstancia, string aProceso, int aRetorno)
        {
            return sessionComer.seguridadGetIdGrupoProceso(aInstancia, aProceso, aRetorno);
        }


        /// <summary>
        /// atPtrTransaccion is a by-value int here and in seguridadAgregarProceso2, so any
        /// transaction value must be supplied by the caller; this class holds none.
        /// </summary>
        public int seguridadAgregarProceso(string aInstancia, string aProceso, int aGrupoProceso, int aTresEstados, int atPtrTransaccion, int aRetorno)
        {
            return sessionComer.seguridadAgregarProceso(aInstancia, aProceso, aGrupoProceso, aTresEstados, atPtrTransaccion, aRetorno);
        }


        /// <summary>
        /// aLParam is a double placed between the three-state flag and the transaction int. Mixing
        /// up the adjacent atPtr strings for id, description and group still compiles.
        /// </summary>
        public int seguridadAgregarProceso2(string aInstancia, string atPtrIdProceso, string atPtrDescripcion, string atPtrGrupo, int aTresEstados, double aLParam, int atPtrTransaccion, int aRetorno)
        {
            return sessionComer.seguridadAgregarProceso2(aInstancia, atPtrIdProceso, atPtrDescripcion, atPtrGrupo, aTresEstados, aLParam, atPtrTransaccion, aRetorno);
        }


        public ResponseSeguridadaUsuario seguridadLeerPermisosUsuario(string aInstancia, string aListaPermisos, string aListaEstados, string aListaDescripciones, int aRetorno)
        {
            return sessionComer.seguridadLeerPermisosUsuario(aInstancia, aListaPermisos, aListaEstados, aListaDescripciones, aRetorno);
        }


        public ResponseCadenaIntRetorno usuariosGetUsuariosSistema(string aInstancia, string aUsuarios, int aRetorno)
        {
            return sessionComer.usuariosGetUsuariosSistema(aInstancia, aUsuarios, aRetorno);
        }


        public ResponseCadenaIntRetorno usuariosGetUsuariosEmpresa(string aInstancia, string aNombreEmpresa, string aUsuarios, int aRetorno)
        {
            return sessionComer.usuariosGetUsuariosEmpresa(aInstancia, aNombreEmpresa, aUsuarios, aRetorno);
        }


        public ResponseIntITabla usuariosGetNumUsuariosSistema(string aInstancia, int aNumUsuarios,int aRetorno)
        {
            return sessionComer.usuariosGetNumUsuariosSistema(aInstancia, aNumUsuarios, aRetorno);
        }


        /// <summary>
        /// aContarmeAMi and aNumUsuarios are adjacent ints after the company name. The count comes
        /// back in ResponseIntITabla, not through aNumUsuarios.
        /// </summary>
        public ResponseIntITabla usuariosGetNumUsuariosEmpresa(string aInstancia, string aNombreEmpresa, int aContarmeAMi, int aNumUsuarios, int aRetorno)
        {
            return sessionComer.usuariosGetNumUsuariosEmpresa(aInstancia, aNombreEmpresa, aContarmeAMi, aNumUsuarios, aRetorno);
        }


        /// <summary>
        /// aIdCliente, aTipoCliente and aIdMonedaCliente are three adjacent ints, so a reordering
        /// compiles. The balance goes in as a double and comes back in ResponseRealIntRetorno.
        /// </summary>
        public ResponseRealIntRetorno empresaSaldoCliente(string aInstancia, int aIdCliente, int aTipoCliente, int aIdMonedaCliente, double aSaldo, int aRetorno)
        {
            return sessionComer.empresaSaldoCliente(aInstancia, aIdCliente, aTipoCliente, aIdMonedaCliente, aSaldo, aRetorno);
        }


        /// <summary>
        /// Four list strings (companies, paths, ids, backups) go in by value. The filled lists
        /// reach the caller only through ResponseGetListaEmpresas.
        /// </summary>
        public ResponseGetListaEmpresas empresasGetListaEmpresas(string aInstancia, string aListaEmpresas, string aListaRutas, string aListaIds, string aListaRespaldos, int aRetorno)
        {
            return sessionComer.empresasGetListaEmpresas(aInstancia, aListaEmpresas, aListaRutas, aListaIds, aListaRespaldos, aRetorno);
        }
        #endregion


        #region EMPRESAS - EMPRESAS - EMPRESAS - EMPRESAS - EMPRESAS - EMPRESAS - EMPRESAS - EMPRESAS - EMPRESAS - EMPRESAS

        /// <summary>
        /// Returns ResponseCadenaITabla even though it takes no table index; the response type is
        /// shared with the table readers.
        /// </summary>
        public ResponseCadenaITabla empresaLeerDato(string aInstancia, string aNombreDato,  string aValorCampo, int aRetorno)
        {
            return sessionComer.empresaLeerDato(aInstancia, aNombreDato , aValorCampo, aRetorno);
        }


        /// <summary>
        /// Returns the session's string directly and has no aRetorno parameter.
        /// </summary>
        public string seguridadGetDescripcionPerfil(string aInstancia, string aDescripcion)
        {
            return sessionComer.seguridadGetDescripcionPerfil(aInstancia, aDescripcion);
        }


        public ResponseEmpresasPredeterminada empresasPredeterminada(string aInstancia, int aIdEmpresa, string aNombreEmpresa, string aRutaEmpresa, int aRetorno)
        {
            return sessionComer.empresasPredeterminada(aInstancia, aIdEmpresa, aNombreEmpresa, aRutaEmpresa, aRetorno);
        }


        public int empresasExisteEmpresa(string aInstancia, string aRutaEmpresa, int aRetorno)
        {
            return sessionComer.empresasExisteEmpresa(aInstancia, aRutaEmpresa, aRetorno);
        }


        /// <summary>
        /// In this signature aFechaFinal comes before aFechaInicial, the reverse of most other
        /// range methods here. A caller that copies the usual initial-then-final order will swap
        /// the dates without any compile error.
        /// </summary>
        public int empresaInformeMensualSAT(string aInstancia, int aEjercicioInicial, int aPeriodoInicial, string aFechaFinal, string aFechaInicial, string aFechaAuxiliar, int aMostrarAvance,int aSeleccion, string aRutaTXT,  int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaInformeMensualSAT(aInstancia, aEjercicioInicial, aPeriodoInicial, aFechaFinal, aFechaInicial, aFechaAuxiliar, aMostrarAvance, aSeleccion, aRutaTXT, aIdProceso, aRetorno);
        }


        /// <summary>
        /// Forwards sixteen arguments, and nine ints in a row run from aPeriodosAnteriores to
        /// aRetorno. The three document-display flags (30, 60, 90) and the company ids can be
        /// transposed without a compile error.
        /// </summary>
        public ResponseEmpresasCrearEmpresa empresasCrearEmpresa(string aInstancia, string aRutaEmpresa, string aDirectorioRespaldos, string aNombreEmpresa, int aReemplazarArchivos, string aPeriodo, string aFechaIniPeriodo1, int aPeriodosAnteriores, int aPeriodosFuturos, int aMostrarDoctos30, int aMostrarDoctos60, int aMostrarDoctos90, int aNombreEmpresaPredeterminadaActivo, int aIdEmpresaPredeterminada, int aIdEmpresa, int aRetorno)
        {
            return sessionComer.empresasCrearEmpresa( aInstancia, aRutaEmpresa, aDirectorioRespaldos, aNombreEmpresa, aReemplazarArchivos, aPeriodo, aFechaIniPeriodo1, aPeriodosAnteriores, aPeriodosFuturos, aMostrarDoctos30, aMostrarDoctos60, aMostrarDoctos90, aNombreEmpresaPredeterminadaActivo, aIdEmpresaPredeterminada, aIdEmpresa, aRetorno);
        }


        /// <summary>
        /// aEliminarArchivos is an int flag forwarded as given, with no check on its value in this
        /// layer.
        /// </summary>
        public int empresasEliminarEmpresa(string aInstancia, string aRutaEmpresa, string aNombreEmpresa, int aEliminarArchivos, int aRetorno)
        {
            return sessionComer.empresasEliminarEmpresa(aInstancia, aRutaEmpresa, aNombreEmpresa, aEliminarArchivos, aRetorno);
        }


        public ResponseCadenaIntRetorno empresasListaClasificaciones(string aInstancia, int aLimiteInferior, string aListaClasificaciones, int aRetorno)
        {
            return sessionComer.empresasListaClasificaciones(aInstancia, aLimiteInferior, aListaClasificaciones, aRetorno);
        }


        /// <summary>
        /// Five adjacent int flags (force update, verify security, regenerate views, update active
        /// company, activate login) come before the configuration string, so their order must be
        /// kept exactly.
        /// </summary>
        public ResponseCadenaIntRetorno empresaAbrir(string aInstancia, string aDirectorioEmpresa, int aForzarActualizacion, int aVerificarSeguridad, int aRegenerarVistas, int aActualizarEmpresaActiva, int aActivarLogin, string aConfiguracion, int aRetorno)
        {
            return sessionComer.empresaAbrir(aInstancia, aDirectorioEmpresa, aForzarActualizacion, aVerificarSeguridad, aRegenerarVistas, aActualizarEmpresaActiva, aActivarLogin, aConfiguracion, aRetorno);
        }


        public int empresaCerrar(string aInstancia, int aRetorno)
        {
            return sessionComer.empresaCerrar(aInstancia, aRetorno);
        }


        public ResponseCadenaIntRetorno empresaConfiguracion(string aInstancia, string aMemIniConfiguracion, int aRetorno)
        {
            return sessionComer.empresaConfiguracion(aInstancia, aMemIniConfiguracion, aRetorno);
        }


        public ResponseListaConceptos empresaListaConceptos(string aInstancia, string aListaDoctosDe, string aListaConceptos, int aRetorno)
        {
            return sessionComer.empresaListaConceptos(aInstancia, aListaDoctosDe, aListaConceptos, aRetorno);
        }


        /// <summary>
        /// The six classification ids are adjacent ints. aProcesados and aErroneos are by value, so
        /// the counts reach the caller only inside ResponseProcesadosErroneos.
        /// </summary>
        public ResponseProcesadosErroneos empresaRecostear(string aInstancia, string aCodigoProductoInicial, string aCodigoProductoFinal, string aFechaInicial, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, int aApartirErrorProducto, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno) 
        {
            return sessionComer.empresaRecostear(aInstancia, aCodigoProductoInicial, aCodigoProductoFinal, aFechaInicial, aIdClasificacion1, aIdClasificacion2, aIdClasificacion3, aIdClasificacion4, aIdClasificacion5, aIdClasificacion6, aApartirErrorProducto, aRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aIdProceso,aProcesados, aErroneos, aRetorno);
        }


        public ResponseProcesadosErroneos empresaVerificarTiposDeCambio(string aInstancia, int aVerificarTodosLosEjercicios, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            return sessionComer.empresaVerificarTiposDeCambio(aInstancia, aVerificarTodosLosEjercicios, aRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aIdProceso, aProcesados, aErroneos, aRetorno);
        }


        /// <summary>
        /// The folio range is two doubles and the document model is an int. As in the other batch
        /// calls, the log path, overwrite flag, progress flag and process id are forwarded in the
        /// order shown.
        /// </summary>
        public ResponseProcesadosErroneos empresaVerificarDocumentos(string aInstancia, string aFechaInicial, string aFechaFinal, int aDoctoModelo, int aValidarSerie, string aSerie, double aFolioInicial, double aFolioFinal, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance,int aIdProceso , int aProcesados, int aErroneos, int aRetorno)
        {
            return sessionComer.empresaVerificarDocumentos(aInstancia, aFechaInicial, aFechaFinal, aDoctoModelo, aValidarSerie, aSerie, aFolioInicial, aFolioFinal, aTipoProceso, aRutaNombreBitacora, aSobreEscribirBitacora,aMostrarAvance,  aIdProceso, aProcesados, aErroneos, aRetorno);
        }


        /// <summary>
        /// Returns only an int, with no processed or error counts, unlike the verification calls
        /// above.
        /// </summary>
        public int empresaReprocesar(string aInstancia, string aFechaInicial, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance,int aIdProceso , int aRetorno)
        {
            return sessionComer.empresaReprocesar(aInstancia, aFechaInicial, aTipoProceso, aRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aIdProceso, aRetorno);
        }


        public int empresaRecalcularAcumulados(string aInstancia, string aCodigoInicial, string aCodigoFinal, string aFechaInicial, string aFechaFinal, int aEjercicioInicial, int aPeriodoInicial, int aCatalogo, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso , int aRetorno)
        {
            return sessionComer.empresaRecalcularAcumulados(aInstancia, aCodigoInicial, aCodigoFinal, aFechaInicial, aFechaFinal, aEjercicioInicial, aPeriodoInicial, aCatalogo, aRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance,  aIdProceso, aRetorno);
        }


        public ResponseProcesadosErroneos empresaEliminarDocumentos(string aInstancia, string aFechaInicial, string aFechaFinal, int aDoctoModelo, int aValidarSerie, string aSerie, double aFolioInicial, double aFolioFinal, int aTipoProceso, int aEliminarImpresos, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance , int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            return sessionComer.empresaEliminarDocumentos(aInstancia, aFechaInicial, aFechaFinal, aDoctoModelo, aValidarSerie, aSerie, aFolioInicial, aFolioFinal, aTipoProceso, aEliminarImpresos, aRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aIdProceso, aProcesados, aErroneos, aRetorno);
        }


        /// <summary>
        /// The product range is ordered code, code, name, name, while empresaActualizarPreciosVenta
        /// orders it code, name, code, name. Here aMostrarAvance also comes before the log path,
        /// unlike empresaRecostear.
        /// </summary>
        public ResponseProcesadosErroneos empresaCambiarMetodoCosteo(string aInstancia, string aCodigoProductoPrimero, string aCodigoProductoUltimo, string aNombreProductoPrimero, string aNombreProductoUltimo, int aIdValorClasificacion1, int aIdValorClasificacion2, int aIdValorClasificacion3, int aIdValorClasificacion4, int aIdValorClasificacion5, int aIdValorClasificacion6, int aNuevoMetodoCosteo, int aMostrarAvance, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            return sessionComer.empresaCambiarMetodoCosteo(aInstancia, aCodigoProductoPrimero, aCodigoProductoUltimo, aNombreProductoPrimero, aNombreProductoUltimo, aIdValorClasificacion1, aIdValorClasificacion2, aIdValorClasificacion3, aIdValorClasificacion4, aIdValorClasificacion5, aIdValorClasificacion6, aNuevoMetodoCosteo, aMostrarAvance, aRutaNombreBitacora, aSobreEscribirBitacora, aIdProceso, aProcesados, aErroneos, aRetorno);
        }


        /// <summary>
        /// Forwards thirty-eight arguments: thirteen P values, then thirteen E values, all ints. An
        /// off-by-one shift in either run compiles silently. aIdProceso also comes before
        /// aMostrarAvance here, the reverse of most batch calls.
        /// </summary>
        public ResponseEmpresaAfectarSaldosInventarios empresaAfectarSaldosInventarios(string aInstancia, string aFechaInicial, string aFechaFinal, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, string aNombreEmpresa, int aIdProceso, int aMostrarAvance, int aProcesados, int aErroneos, int aP01, int aP02, int aP03, int aP04, int aP05, int aP06, int aP07, int aP08, int aP09, int aP10, int aP11, int aP12, int aP13, int aE01, int aE02, int aE03, int aE04, int aE05, int aE06, int aE07, int aE08, int aE09, int aE10, int aE11, int aE12, int aE13, int aRetorno)
        {
            return sessionComer.empresaAfectarSaldosInventarios(aInstancia, aFechaInicial, aFechaFinal, aTipoProceso, aRutaNombreBitacora, aSobreEscribirBitacora, aNombreEmpresa, aIdProceso, aMostrarAvance, aProcesados, aErroneos, aP01, aP02, aP03, aP04, aP05, aP06, aP07, aP08, aP09, aP10, aP11, aP12, aP13, aE01, aE02, aE03, aE04, aE05, aE06, aE07, aE08, aE09, aE10, aE11, aE12, aE13, aRetorno);
        }


        /// <summary>
        /// The entry and exit concept ids are adjacent ints. The reference and observation strings
        /// alternate between entry and exit, so a swap between them compiles.
        /// </summary>
        public ResponseProcesadosErroneos empresaAplicacionInventarioFisico(string aInstancia, int aIdAlmacen, int aIdConceptoEntrada, int aIdConceptoSalida, string aFecha, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, string aReferenciaEntrada, string aObservacionesEntrada, string aReferenciaSalida, string aObservacionesSalida, string aCodigoAlmacen, string aNombreAlmacen, string aNombreDocumentoEntrada, string aNombreDocumentoSalida, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            return sessionComer.empresaAplicacionInventarioFisico(aInstancia, aIdAlmacen, aIdConceptoEntrada, aIdConceptoSalida, aFecha,  aRutaNombreBitacora, aSobreEscribirBitacora,  aMostrarAvance, aReferenciaEntrada, aObservacionesEntrada, aReferenciaSalida, aObservacionesSalida, aCodigoAlmacen, aNombreAlmacen, aNombreDocumentoEntrada, aNombreDocumentoSalida, aIdProceso, aProcesados, aErroneos, aRetorno);
        }


        /// <summary>
        /// The session's string is encoded with Encoding.Unicode, UTF-16 little-endian with two
        /// bytes per character and no byte-order mark, so the text &lt;a/&gt; becomes 8 bytes. A
        /// null result throws ArgumentNullException. aXML is forwarded by value and is not
        /// reassigned here, so the caller's variable keeps its value.
        /// </summary>
        public byte[] empresaGetXMLDocumento(string aInstancia, int aIdDocumento, string aCampos, ref string aXML)
        {
            return  System.Text.Encoding.Unicode.GetBytes(sessionComer.empresaGetXMLDocumento(aInstancia, aIdDocumento, aCampos, aXML));
        }


        /// <summary>
        /// The FTP location is a plain string forwarded without parsing.
        /// </summary>
        public int empresaImportarArchivosSat(string aInstancia, string aFtp, int aDescomprimir, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaImportarArchivosSat(aInstancia, aFtp, aDescomprimir, aMostrarAvance, aIdProceso, aRetorno);
        }


        /// <summary>
        /// The file content travels as a string, not as bytes, in contrast to enviarArchivo below,
        /// which takes a byte array.
        /// </summary>
        public int sistemaGuardarArchivo(string aInstancia, string aAliasEmpresa, string aRutaArchivo, string aNombreArchivo, string aArchivo, int aRetorno)
        {
            return sessionComer.sistemaGuardarArchivo(aInstancia, aAliasEmpresa, aRutaArchivo, aNombreArchivo, aArchivo, aRetorno);
        }


        /// <summary>
        /// Five uint fingerprint values go through unchanged. Being unsigned, they can carry values
        /// above int.MaxValue, such as 4000000000.
        /// </summary>
        public ResponseCadenaITabla sistemaLeerAchivo(string aInstancia, string aAliasEmpresa, string aRutaArchivo, string aNombreArchivo, uint aFingerPrint1, uint aFingerPrint2, uint aFingerPrint3, uint aFingerPrint4, uint aFingerPrint5, string aArchivo, int aRetorno)
        {
            return sessionComer.sistemaLeerAchivo(aInstancia, aAliasEmpresa, aRutaArchivo, aNombreArchivo, aFingerPrint1, aFingerPrint2, aFingerPrint3, aFingerPrint4, aFingerPrint5, aArchivo, aRetorno);
        }

        public int empresaCerrarEjercicio(string aInstancia, string aRutaNombreBitacora, int aSobreescribirBitacora, int aMostrarAvance, int aIdProceso , int aRetorno)
        {
            return sessionComer.empresaCerrarEjercicio(aInstancia, aRutaNombreBitacora, aSobreescribirBitacora,  aMostrarAvance, aIdProceso , aRetorno);
        }

        public int empresaSaldoCero(string aInstancia, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaSaldoCero(aInstancia,  aMostrarAvance, aIdProceso, aRetorno);
        }

        /// <summary>
        /// Takes only the instance string and no return-code parameter.
        /// </summary>
        public int documentoPrepararNuevo(string aInstancia)
        {
            return sessionComer.documentoPrepararNuevo(aInstancia);
        }

        /// <summary>
        /// The four concept ids are ordered client credit, client charge, supplier credit, supplier
        /// charge; all are ints, so a swap compiles. The amount is a double.
        /// </summary>
        public ResponseProcesadosErroneos empresaSaldarRemanentes(string aInstancia, string aCodigoInicial, string aCodigoFinal, string aFechaInicial, string aFechaFinal, int aClienteProveedor, double aMontoEliminacion, int atipoSaldado, int aIdMoneda, int aIdConceptoClienteAbono, int aIdConceptoClienteCargo, int aIdConceptoProveedorAbono, int aIdConceptoProveedorCargo, string aReferencia, string aObservaciones, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            return sessionComer.empresaSaldarRemanentes(aInstancia, aCodigoInicial, aCodigoFinal, aFechaInicial, aFechaFinal, aClienteProveedor, aMontoEliminacion, atipoSaldado, aIdMoneda, aIdConceptoClienteAbono, aIdConceptoClienteCargo, aIdConceptoProveedorAbono, aIdConceptoProveedorCargo, aReferencia, aObservaciones, aRutaNombreBitacora,  aSobreEscribirBitacora,  aMostrarAvance, aIdProceso, aProcesados, aErroneos, aRetorno);
        }

        /// <summary>
        /// Returns ResponseProcesadosErroneos although the signature has no aProcesados or
        /// aErroneos parameters. The percentage and both exchange rates are doubles.
        /// </summary>
        public ResponseProcesadosErroneos empresaActualizarPreciosVenta(string aInstancia, int aIdListaDePrecio, int aSeleccionEnBase, int aSeleccionCalculo, int aBuscarIVA, double aPorcentajeIncremento, string aNombreMonedaLista, int aIdMonedaImporteBase, double aTipoCambioImporteBase, double aTipoCambioListaPrecios, string aCodigoProductoPrimero,  string aNombreProductoPrimero, string aCodigoProductoUltimo, string aNombreProductoUltimo, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaActualizarPreciosVenta(aInstancia, aIdListaDePrecio, aSeleccionEnBase,  aSeleccionCalculo, aBuscarIVA, aPorcentajeIncremento, aNombreMonedaLista, aIdMonedaImporteBase, aTipoCambioImporteBase, aTipoCambioListaPrecios, aCodigoProductoPrimero, aNombreProductoPrimero, aCodigoProductoUltimo, aNombreProductoUltimo, aIdClasificacion1, aIdClasificacion2, aIdClasificacion3, aIdClasificacion4, aIdClasificacion5, aIdClasificacion6, aRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aIdProceso, aRetorno);
        }

        /// <summary>
        /// aCongelar is one int flag, so freezing and unfreezing go through the same method.
        /// </summary>
        public ResponseProcesadosErroneos empresaCongelarDescongelarExistencias(string aInstancia, string aCodigoInicial, string aCodigoFinal, int aIdAlmacen, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3,  int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, int aCongelar, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            return sessionComer.empresaCongelarDescongelarExistencias(aInstancia, aCodigoInicial, aCodigoFinal, aIdAlmacen, aIdClasificacion1, aIdClasificacion2, aIdClasificacion3, aIdClasificacion4, aIdClasificacion5, aIdClasificacion6, aCongelar, aMostrarAvance, aIdProceso, aProcesados, aErroneos, aRetorno);
        }

        /// <summary>
        /// aFiltroConceptoDocumento and aDoctosAContabilizar are shorts, while the neighbouring ids
        /// and flags are ints.
        /// </summary>
        public int empresaCrearPrepolizas(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, short aFiltroConceptoDocumento, int aIdConceptoDocumento, short aDoctosAContabilizar, string atPtrFechaContabilizacion, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aConservarNumPol, int aPagosBANCOSi, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaCrearPrepolizas(aInstancia, atPtrFechaInicial, atPtrFechaFinal, aFiltroConceptoDocumento, aIdConceptoDocumento, aDoctosAContabilizar, atPtrFechaContabilizacion, atPtrNombreBitacora, aSobreEscribirBitacora, aConservarNumPol, aPagosBANCOSi, aMostrarAvance, aIdProceso, aRetorno);
        }

        public int empresaCrearPolizasTXT(string aInstancia, int aTresDigTP, int aTipoPol, string aFechaInicial, string aFechaFinal, int aNumPolInicial, int aNumPolFinal, int aGenerarBaseGravable, int aGenerarControlIVA, int aNivelDeDetalle, string aRutaTXT, int aFormato, int aMostrarAvance, int aIdProceso , int aRetorno)
        {
            return sessionComer.empresaCrearPolizasTXT(aInstancia, aTresDigTP, aTipoPol, aFechaInicial,aFechaFinal, aNumPolInicial, aNumPolFinal, aGenerarBaseGravable, aGenerarControlIVA, aNivelDeDetalle, aRutaTXT, aFormato, aMostrarAvance, aIdProceso, aRetorno);
        }

        public int empresaDescontabilizar(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, int aIdConceptoDocumento, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso , int aRetorno)
        {
            return sessionComer.empresaDescontabilizar(aInstancia, atPtrFechaInicial, atPtrFechaFinal, aIdConceptoDocumento, atPtrNombreBitacora, aSobreEscribirBitacora, aMostrarAvance,  aIdProceso, aRetorno);
        }

        public ResponseProcesadosErroneos empresaCargarCausacionIvaLorleRel(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, int TipoPoliza, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aProcesados, int aErroneos, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaCargarCausacionIvaLorleRel(aInstancia, atPtrFechaInicial, atPtrFechaFinal, TipoPoliza, aPolizaInicial, aPolizaFinal, atPtrNombreBitacora, aSobreEscribirBitacora, aProcesados, aErroneos, aMostrarAvance, aIdProceso, aRetorno);
        }

        /// <summary>
        /// Matches empresaCargarCausacionIvaLorleRel except for the leading aNivelDeDetalle. In
        /// both, aProcesados and aErroneos come before aMostrarAvance.
        /// </summary>
        public ResponseProcesadosErroneos empresaCargarControlIvaLorleRel(string aInstancia, int aNivelDeDetalle, string atPtrFechaInicial, string atPtrFechaFinal, int aTipoPoliza, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aProcesados, int aErroneos, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaCargarControlIvaLorleRel(aInstancia, aNivelDeDetalle, atPtrFechaInicial, atPtrFechaFinal, aTipoPoliza, aPolizaInicial, aPolizaFinal, atPtrNombreBitacora, aSobreEscribirBitacora, aProcesados, aErroneos, aMostrarAvance, aIdProceso, aRetorno);
        }

        /// <summary>
        /// Carries five P and five E ints, unlike the thirteen of empresaAfectarSaldosInventarios,
        /// but returns the same response type.
        /// </summary>
        public ResponseEmpresaAfectarSaldosInventarios empresaCrearPolizas(string aInstancia, int aContSimul, short aTipoPol, string atPtrFechaInicial, string atPtrFechaFinal, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aP01, int aP02, int aP03, int aP04, int aP05, int aE01, int aE02, int aE03, int aE04, int aE05, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaCrearPolizas(aInstancia, aContSimul, aTipoPol, atPtrFechaInicial, atPtrFechaFinal, aPolizaInicial, aPolizaFinal, atPtrNombreBitacora, aSobreEscribirBitacora, aP01, aP02, aP03, aP04, aP05, aE01, aE02, aE03, aE04, aE05, aMostrarAvance, aIdProceso, aRetorno);
        }

        public ResponseInfoSession empresaLeerInfoSession(string aInstancia, int aRetorno)
        {
            return sessionComer.empresaLeerInfoSession(aInstancia, aRetorno);
        }

        /// <summary>
        /// The source and destination are adjacent strings, so reversing them compiles. A single
        /// int aOperacion is forwarded alongside the other ints.
        /// </summary>
        public int empresaRespaldarRestaurar(string aInstancia, string aUbicacionFuente, string aUbicacionDestino, int aModointeraccion, int aCompactar, int aOperacion, string aGuidSessionStamping, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            return sessionComer.empresaRespaldarRestaurar(aInstancia, aUbicacionFuente, aUbicacionDestino, aModointeraccion, aCompactar, aOperacion, aGuidSessionStamping, aMostrarAvance, aIdProceso, aRetorno);
        }

        public int getLongitudBitacora(string aInstancia, string aRutaNombreBitacora)
        {
            return sessionComer.getLongitudBitacora(aInstancia, aRutaNombreBitacora);
        }

        /// <summary>
        /// getBitacora returns bytes and enviarArchivo takes bytes, so log content crosses the
        /// service as binary, while getLongitudBitacora gives only an int.
        /// </summary>
        public byte[] getBitacora(string aInstancia, string aRutaNombreBitacora)
        {
            return sessionComer.getBitacora(aInstancia, aRutaNombreBitacora);
        }

        public int enviarArchivo(string aInstancia, string aRutaNombreBitacora, byte[] aBitacora)
        {
            return sessionComer.enviarArchivo(aInstancia, aRutaNombreBitacora, aBitacora);
        }

        #endregion

        /// <summary>
        /// Start acts on the single static session, so it reaches the same object that every other
        /// request uses.
        /// </summary>
        public String Create()
        {
            sessionComer.Start();
            return "guid";
        }

        public Boolean Destroy(String guid)
        {
            // Stop also acts on the shared session object, not on anything tied to this caller.
            sessionComer.Stop();
            return true;
        }
    }
}
