namespace Dalriren.Com.Loader.Ralvotor {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Static P/Invoke declarations for the native engine libraries. Every call except rActivaEngine,
  /// rSetInformacionSistemaPAQ and Constructor takes the instance string returned by Constructor as
  /// its first argument, so Constructor must run before any other call on that instance and
  /// Destructor ends it.
  /// </summary>
  internal class AdminCOM {
    #region DLLImport section for AdminCOM.

    /* Métodos de MGW_DBSADM */

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mIniciarCDBS")]
    internal static extern void mIniciarCDBS(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrAlias,
        string atPtrTipodeDriver,
        out short aRetorno);

    /// <summary>
    /// Pairs with mIniciarCDBS on the same instance; the status comes back through aRetorno rather
    /// than as a return value, so callers must read it explicitly.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mTerminarCDBS")]
    internal static extern void mTerminarCDBS(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// Opening mode and sharing mode are passed as plain ints to the native side; their accepted
    /// values are set by the engine, not checked here.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAbrirBaseDeDatos")]
    internal static extern void mAbrirBaseDeDatos(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrAlias,
        string atPtrTipodeDriver,
        string atPtrPassword,
        int aModoApertura,
        int aModoCompartido,
        out short aRetorno);

    /// <summary>
    /// Takes no alias, unlike mAbrirBaseDeDatos.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAbrirBaseDeDatos2")]
    internal static extern void mAbrirBaseDeDatos2(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrTipoDeDriver,
        string atPtrPassword,
        out short aRetorno);

    /// <summary>
    /// The database is identified here by a handle passed as a string instead of an alias and
    /// driver.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAbrirBaseDeDatos3")]
    internal static extern void mAbrirBaseDeDatos3(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aHdlDb,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCerrarBaseDeDatos")]
    internal static extern void mCerrarBaseDeDatos(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// The directory comes back as an out string marshalled by the default rules of the runtime.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mObtenerDirectorioDeTrabajo")]
    internal static extern void mObtenerDirectorioDeTrabajo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string aDirectorio,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mFijarDirectorioDeTrabajo")]
    internal static extern void mFijarDirectorioDeTrabajo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aDirectorio,
        out short aRetorno);

    /// <summary>
    /// The table names come back in one string alongside their count in aNumTablas; the separator
    /// is defined by the native side.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mNombresDeTablas")]
    internal static extern void mNombresDeTablas(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aNumTablas,
        out string aRetorno);

    /// <summary>
    /// Opens a table and returns its field count and a single table-information string; later field
    /// and navigation calls act on the table opened on this instance.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAbrirTabla")]
    internal static extern void mAbrirTabla(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrTabla,
        int aModoApertura,
        int aModoCompartido,
        out int aNumeroCampos,
        out string aInfoTabla,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mNombreDeTabla")]
    internal static extern void mNombreDeTabla(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreTabla,
        out short aRetorno);

    /// <summary>
    /// Locking mode is an engine-defined int; pair each lock with mDesbloquearTabla on the same
    /// instance.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mBloquearTabla")]
    internal static extern void mBloquearTabla(
        // Sets the instance value of the engine for this call
        string aInstancia,
        int aModoBloqueo,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mDesbloquearTabla")]
    internal static extern void mDesbloquearTabla(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCerrarTabla")]
    internal static extern void mCerrarTabla(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mRefrescar")]
    internal static extern void mRefrescar(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    /// <summary>
    /// Removes every record of the open table with no filter argument.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mBorrarTodosLosRegistros")]
    internal static extern void mBorrarTodosLosRegistros(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// aLaBDD is passed straight to the engine as an int.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mHacerFlush")]
    internal static extern void mHacerFlush(
        // Sets the instance value of the engine for this call
        string aInstancia,
        int aLaBDD,
        out short aRetorno);

    /// <summary>
    /// Pair with mDesbloquearRegistro on the same instance.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mBloquearRegistro")]
    internal static extern void mBloquearRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        int aModoBloqueo,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mDesbloquearRegistro")]
    internal static extern void mDesbloquearRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mRefrescaRegistro")]
    internal static extern void mRefrescaRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    /// <summary>
    /// mRespaldaRegistro saves the current record and mRestauraRegistro brings it back through
    /// BufferRegistro, so a restore depends on an earlier backup on the same instance.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mRespaldaRegistro")]
    internal static extern void mRespaldaRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mRestauraRegistro")]
    internal static extern void mRestauraRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    /// <summary>
    /// Navigation calls return the new current record in BufferRegistro; check aRetorno before
    /// using the buffer.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mMoverPrimerRegistro")]
    internal static extern void mMoverPrimerRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mMoverUltimoRegistro")]
    internal static extern void mMoverUltimoRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mRegistroSiguiente")]
    internal static extern void mRegistroSiguiente(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mRegistroAnterior")]
    internal static extern void mRegistroAnterior(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    /// <summary>
    /// Takes the record number as an int and returns no buffer, unlike mIrARegistro.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerNumeroRegistro")]
    internal static extern void mLeerNumeroRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        int aNumRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mIrARegistro")]
    internal static extern void mIrARegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        int aNumRegistro,
        out string BufferRegistro,
        out short aRetorno);

    /// <summary>
    /// mBOF and mEOF report the cursor state only through aRetorno.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mBOF")]
    internal static extern void mBOF(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mEOF")]
    internal static extern void mEOF(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerRegistro")]
    internal static extern void mLeerRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    /// <summary>
    /// Begins editing the current record, while mInicializarInsercion begins a new one; field
    /// setters follow, then mModificarRegistro or mAgregarRegistro/mInsertarRegistro, or mCancelar.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mInicializarEdicion")]
    internal static extern void mInicializarEdicion(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mInicializarInsercion")]
    internal static extern void mInicializarInsercion(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAgregarRegistro")]
    internal static extern void mAgregarRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mInsertarRegistro")]
    internal static extern void mInsertarRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mUltimoRegistroInsercion")]
    internal static extern void mUltimoRegistroInsercion(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// Field names go in as one string with their count in aNumCampos; the matching index name
    /// comes back through aNombreIndice.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetIndiceSegunCampos")]
    internal static extern void mGetIndiceSegunCampos(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string aNombreIndice,
        string atPtrNombresDeCampos,
        int aNumCampos,
        out short aRetorno);

    /// <summary>
    /// Same arguments as mGetIndiceSegunCampos.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetIndiceAproximado")]
    internal static extern void mGetIndiceAproximado(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string aNombreIndice,
        string atPtrNombresDeCampos,
        int aNumCampos,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetIndiceActivo")]
    internal static extern void mGetIndiceActivo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string atPtrNombreIndice,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAgregarIndice")]
    internal static extern void mAgregarIndice(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mEliminarIndice")]
    internal static extern void mEliminarIndice(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        out short aRetorno);

    // mAbrirIndice-> Se añade el método de la DLL 
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAbrirIndice")]
    internal static extern void mAbrirIndice(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        out short aRetorno);

    // mCerrarIndice-> Se añade el método de la DLL 
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCerrarIndice")]
    internal static extern void mCerrarIndice(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mActivarIndice")]
    internal static extern void mActivarIndice(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mActivarIndiceTag")]
    internal static extern void mActivarIndiceTag(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mDesactivarIndice")]
    internal static extern void mDesactivarIndice(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// Field names and values are each packed into one string, and aNumCampos gives how many pairs
    /// they hold; aCondicion picks the match rule on the engine side.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mBuscarPorLlave")]
    internal static extern void mBuscarPorLlave(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atArrCampos,
        string atArrValores,
        Int16 aNumCampos,
        Int16 aCondicion,
        out string BufferRegistro,
        out short aRetorno);

    /// <summary>
    /// Both arguments are Int16, so values above 32767 cannot be passed.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLiberarEspacio")]
    internal static extern void mLiberarEspacio(
        // Sets the instance value of the engine for this call
        string aInstancia,
        Int16 aRenglones,
        Int16 aOpcion,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSentenciaSQLConRangos")]
    internal static extern void mSentenciaSQLConRangos(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrExpresionRango,
        out string aSentenciaSQL,
        out short aRetorno);

    /// <summary>
    /// aActivarRango is an int flag; the filter is created but a separate mActivarFiltro call makes
    /// it take effect.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCrearFiltro")]
    internal static extern void mCrearFiltro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        string atPtrExpresionFiltro,
        int aActivarRango,
        out short aRetorno);

    /// <summary>
    /// Activating, deactivating or removing a filter repositions the cursor and returns the new
    /// current record.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mActivarFiltro")]
    internal static extern void mActivarFiltro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetExpresionFiltro")]
    internal static extern void mGetExpresionFiltro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string atPtrExpresionFiltro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mDesactivarFiltro")]
    internal static extern void mDesactivarFiltro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mEliminarFiltro")]
    internal static extern void mEliminarFiltro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mNombresDeIndices")]
    internal static extern void mNombresDeIndices(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aNumIndices,
        out string aRetorno);

    /// <summary>
    /// Returns the fields of the named index as one string with their count.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCamposDelIndice")]
    internal static extern void mCamposDelIndice(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        out short aNumCampos,
        out string aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mModificarRegistro")]
    internal static extern void mModificarRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mBorraRegistro")]
    internal static extern void mBorraRegistro(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCancelar")]
    internal static extern void mCancelar(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    /// <summary>
    /// aEstado is an engine-defined state code; mLeerEstado reads it back through aRetorno.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCambiarEstado")]
    internal static extern void mCambiarEstado(
        // Sets the instance value of the engine for this call
        string aInstancia,
        int aEstado,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerEstado")]
    internal static extern void mLeerEstado(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerEstadoCursor")]
    internal static extern void mLeerEstadoCursor(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// This call has no status code; the alias itself is the only output.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetDBSAlias")]
    internal static extern void mGetDBSAlias(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mNombresDeCampos")]
    internal static extern void mNombresDeCampos(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aNumCampos,
        out string aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mNumDeCampos")]
    internal static extern void mNumDeCampos(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aNumCampos,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mTiposDeCampos")]
    internal static extern void mTiposDeCampos(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aNumCampos,
        out string aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mTamanosDeCampos")]
    internal static extern void mTamanosDeCampos(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aNumCampos,
        out string aRetorno);

    /// <summary>
    /// Field type and size calls return engine codes; the meaning of the codes belongs to the
    /// native side.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mTipoDelCampo")]
    internal static extern void mTipoDelCampo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out short aTipoCampo,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetLongitudCampo")]
    internal static extern void mGetLongitudCampo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out int aLongitudDeCampo,
        out short aRetorno);

    /// <summary>
    /// The null test result comes back in aRetorno, so a status failure and a "not null" answer
    /// share one channel.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mEsNulo")]
    internal static extern void mEsNulo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetLongitudCampoMemo")]
    internal static extern void mGetLongitudCampoMemo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out int aLongitudDeMemo,
        out short aRetorno);

    /// <summary>
    /// aEsMemo is an int flag set by the engine.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mEsCampoMemo")]
    internal static extern void mEsCampoMemo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out int aEsMemo,
        out short aRetorno);

    // mLeerCampoEntero
    // Set Llamada, se añadío aRetorno
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerCampoEntero")]
    internal static extern void mLeerCampoEntero(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out int aValor,
        out short aRetorno);

    // mLeerCampoCaracter
    // Llamada diferente a la documentación, se cambio aValor
    // de char a unsigned char
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerCampoCaracter")]
    internal static extern void mLeerCampoCaracter(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out byte aValor,
        out short aRetorno);

    // mLeerCampoCadena
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerCampoCadena")]
    internal static extern void mLeerCampoCadena(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out string aValor,
        out short aRetorno);

    // mLeerCampoReal
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerCampoReal")]
    internal static extern void mLeerCampoReal(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out double aValor,
        out short aRetorno);

    /// <summary>
    /// Julian date and time values are ints and the combined date-time is a double, so the three
    /// reads must not be swapped.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerCampoFechaJuliano")]
    internal static extern void mLeerCampoFechaJuliano(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out int aFecha,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerCampoTiempoJuliano")]
    internal static extern void mLeerCampoTiempoJuliano(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out int aTiempo,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerCampoFechaTiempoJuliano")]
    internal static extern void mLeerCampoFechaTiempoJuliano(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out double aFechaTiempo,
        out short aRetorno);

    /// <summary>
    /// The timestamp comes back as a string, not a number.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetTimeStamp")]
    internal static extern void mGetTimeStamp(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string aValor,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLeerCampoMemo")]
    internal static extern void mLeerCampoMemo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        out string aTexto,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoEntero")]
    internal static extern void mSetCampoEntero(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        int aValor,
        out short aRetorno);

    /// <summary>
    /// The character field is marshalled as a byte, so only single-byte values fit.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoCaracter")]
    internal static extern void mSetCampoCaracter(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        byte aValor,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoCadena")]
    internal static extern void mSetCampoCadena(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        string aValor,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoReal")]
    internal static extern void mSetCampoReal(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        double aValor,
        out short aRetorno);

    /// <summary>
    /// Day, month and year are separate Int16 values in that order, not year first.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoFecha")]
    internal static extern void mSetCampoFecha(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        Int16 aDia,
        Int16 aMes,
        Int16 aAnio,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoFechaJuliano")]
    internal static extern void mSetCampoFechaJuliano(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        int aFecha,
        out short aRetorno);

    /// <summary>
    /// Time is given as hour, minutes and milliseconds; there is no seconds argument.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoTiempo")]
    internal static extern void mSetCampoTiempo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        Int16 aHora,
        Int16 aMinutos,
        Int16 aMilisegundos,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoTiempoJuliano")]
    internal static extern void mSetCampoTiempoJuliano(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        int aTiempo,
        out short aRetorno);

    /// <summary>
    /// Argument order is day, month, year, hour, minutes, milliseconds.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoFechaTiempo")]
    internal static extern void mSetCampoFechaTiempo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        Int16 aDia,
        Int16 aMes,
        Int16 aAnio,
        Int16 aHora,
        Int16 aMinutos,
        Int16 aMilisegundos,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoFechaTiempoJuliano")]
    internal static extern void mSetCampoFechaTiempoJuliano(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        double aFechaTiempo,
        out short aRetorno);

    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mSetCampoMemo")]
    internal static extern void mSetCampoMemo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aNombreDeCampo,
        string aTexto,
        out short aRetorno);

    /// <summary>
    /// Frees memo field storage held by the engine for this instance.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLiberarCamposMemo")]
    internal static extern void mLiberarCamposMemo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// Takes only an engine number and no instance, so it acts outside any single instance.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "rActivaEngine")]
    internal static extern void rActivaEngine(
        Int32 aEngine);

    /// <summary>
    /// Links a system id to an instance that already exists, so it runs after Constructor.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "rSetInformacionSistemaPAQ")]
    internal static extern void rSetInformacionSistemaPAQ(
        Int32 aIdSistema,
        string aInstancia);

    /// <summary>
    /// Creates an engine object of the given type and returns the instance string every other call
    /// needs.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "Constructor")]
    internal static extern void Constructor(
        out string aInstancia,
        Int32 aTipoObjeto);

    /// <summary>
    /// Ends the instance; do not use the instance string after this call.
    /// </summary>
    [DllImport("MGW_DBSADM", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "Destructor")]
    internal static extern void Destructor(
        // Sets the instance value of the engine for this call
        string aInstancia);

    // Métodos de MGW_DBSADM_EX

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mIniciarTransaccion")]
    internal static extern void mIniciarTransaccion(
        // Sets the instance value of the engine for this call
        string aInstancia,
        Int32 aTransaccion,
        out short aRetorno);

    /// <summary>
    /// Starts a transaction with no id, unlike mIniciarTransaccion; close with mCommit or mRollBack
    /// on the same instance.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mIniciarTransaccion2")]
    internal static extern void mIniciarTransaccion2(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCommit")]
    internal static extern void mCommit(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mRollBack")]
    internal static extern void mRollBack(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// A mark is returned as a string; reuse it only with mIrAMarca, mCompararMarcas and
    /// mLiberarMarca on the same instance, then free it.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mFijarMarca")]
    internal static extern void mFijarMarca(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string aPtrMarcaFijada,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mIrAMarca")]
    internal static extern void mIrAMarca(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aMarca,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLiberarMarca")]
    internal static extern void mLiberarMarca(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aMarca,
        out short aRetorno);

    /// <summary>
    /// The comparison result comes back in aMarcaComparada, apart from the status.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mCompararMarcas")]
    internal static extern void mCompararMarcas(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aMarca1,
        string aMarca2,
        out int aMarcaComparada,
        out short aRetorno);

    /// <summary>
    /// Lower and upper limit options are engine-defined ints; mAplicarRango also takes a
    /// natural-order flag.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mFijarRango")]
    internal static extern void mFijarRango(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        string atPtrExpresionRango,
        Int32 aOpcionLimiteInferior,
        Int32 aOpcionLimiteSuperior,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAplicarRango")]
    internal static extern void mAplicarRango(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string atPtrNombreIndice,
        string atPtrExpresionRango,
        Int32 aOpcionLimiteInferior,
        Int32 aOpcionLimiteSuperior,
        Int32 aOrdenNatural,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mEliminarRango")]
    internal static extern void mEliminarRango(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string BufferRegistro,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLimpiarBuffers")]
    internal static extern void mLimpiarBuffers(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLimpiarBufferRespaldo")]
    internal static extern void mLimpiarBufferRespaldo(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    /// <summary>
    /// Buffer size comes back as a short.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mEspacioDelBuffer")]
    internal static extern void mEspacioDelBuffer(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aTamanio,
        out short aRetorno);

    /// <summary>
    /// Gives a description for the last error on this instance.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mDescripcionDelError")]
    internal static extern void mDescripcionDelError(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out string aDescripcionDelError,
        out short aRetorno);

    /// <summary>
    /// Queries build up over calls until mLimpiarConsulta clears them; mEjecutarConsulta runs what
    /// was added.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mAgregarConsulta")]
    internal static extern void mAgregarConsulta(
        // Sets the instance value of the engine for this call
        string aInstancia,
        string aConsulta,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mLimpiarConsulta")]
    internal static extern void mLimpiarConsulta(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mEjecutarConsulta")]
    internal static extern void mEjecutarConsulta(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mActivarCursor")]
    internal static extern void mActivarCursor(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out short aRetorno);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mNumRegistrosEnCursor")]
    internal static extern void mNumRegistrosEnCursor(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out int aNumRegistros,
        out short aRetorno);

    /// <summary>
    /// The undo calls return no status code, only the record buffer.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mDeshacerInsercion")]
    internal static extern void mDeshacerInsercion(
        // Sets the instance value of the engine for this call
        string aInstancia,
        Int32 aRecNum,
        out string BufferRegistro);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mDeshacerModificacion")]
    internal static extern void mDeshacerModificacion(
        // Sets the instance value of the engine for this call
        string aInstancia,
        Int32 aRecNum,
        string aRegistroViejo,
        out string BufferRegistro);

    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mDeshacerBorrado")]
    internal static extern void mDeshacerBorrado(
        // Sets the instance value of the engine for this call
        string aInstancia,
        Int32 aRecNum,
        out string BufferRegistro);

    /// <summary>
    /// Returns the handle id directly with no status output.
    /// </summary>
    [DllImport("MGW_DBSADM_EX", CallingConvention = CallingConvention.Cdecl,
        EntryPoint = "mGetIdManejadorBD")]
    internal static extern void mGetIdManejadorBD(
        // Sets the instance value of the engine for this call
        string aInstancia,
        out Int32 aIdManejador);
    #endregion DLLImport section for AdminCOM.
  }
}
