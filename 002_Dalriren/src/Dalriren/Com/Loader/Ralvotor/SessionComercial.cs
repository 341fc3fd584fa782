/*
 * Keeps a table of per-client pairs of COM components, keyed by a generated GUID string, and
 * offers one wrapper method per component operation so that a remote caller can drive them by
 * instance ID. Each wrapper resolves the ID through TryComponentCall, runs the component call
 * outside the lock, and copies the component's out values into a response object; if the ID is
 * unknown, the caller's own input values come back unchanged. ConstructorInterfazTabla must run
 * first to create and register an instance. The destructor methods, and any exception thrown by a
 * component call, remove the instance and kill the process that the component reported. Paths for
 * log files, company data and binaries are read once at construction from the registry and TEMP,
 * and a sessions URL from configuration, which sistemaInicializar can later replace.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Dalriren.Com.Loader.Ralvotor
{
    /// <summary>
    /// Every piece of shared state, meaning the instance table and the g* path fields, is read and
    /// written under a lock on m_instances; the component calls themselves run outside that lock.
    /// </summary>
    internal class SessionComercial
    {
        /// <summary>
        /// Per-client record: the two COM objects that ConstructorInterfazTabla creates together,
        /// plus the state the wrappers keep beside them.
        /// </summary>
        private class ComponentInstance
        {
            /// <summary>
            /// GUID string used as the key in m_instances and handed to both components through
            /// setGuid, so the components and this table share one identifier.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// Target of the system, security and company operations in the Comercial and Sistema
            /// regions, and of the process-ID query in GetInstancesProcessId.
            /// </summary>
            public LORLERELiComercial.Comercial Comercial { get; set; }
            /// <summary>
            /// Target of every cursor and record operation in the InterfazTable region; each of
            /// those calls passes an aIndiceIT, the value Abrir and EjecutarSentencia hand back.
            /// </summary>
            public LORLERELiComercial.TTInterfazTabla Table { get; set; }
            /// <summary>
            /// Free-form progress text that only SetGetProgreso writes and reads; it stays null
            /// until the first write.
            /// </summary>
            public string Progreso { get; set; }
            /// <summary>
            /// Folder prefix ending in a backslash that DeterminarRutaBitacora puts before log file
            /// names; it starts as TEMP and becomes the company directory once empresaAbrir returns
            /// 0.
            /// </summary>
            public string RutaBitacoras { get; set; }
            /// <summary>
            /// Process ID reported by the component in GetInstancesProcessId; UnRegisterInstance
            /// kills this process, and the value stays 0 if the query did not run.
            /// </summary>
            public int ProcessId { get; set; }
        }

        /// <summary>
        /// Live instances keyed by instance ID. The same object is the lock for the g* fields, so
        /// path reads and the instance lookup never interleave with a registration.
        /// </summary>
        private Dictionary<string, ComponentInstance> m_instances = new Dictionary<string, ComponentInstance>();

        /// <summary>
        /// Fallback log folder (TEMP plus a backslash) used by DeterminarRutaBitacora when the
        /// instance ID is not registered.
        /// </summary>
        private string gRutaBitacoraTMP;
        /// <summary>
        /// Company data directory read from the registry, or empty if it could not be read;
        /// sistemaGuardarArchivo and sistemaLeerAchivo append the last segment of the caller's path
        /// to it.
        /// </summary>
        private string gRutaEmpresas;
        /// <summary>
        /// Binaries directory read from the registry; it is used as the whole path when the file
        /// alias is BINARIOS.
        /// </summary>
        private string gRutaBinarios;
        /// <summary>
        /// Base URL passed to every long-running company operation together with the instance and
        /// process IDs; it is built in InicializarRutas and overwritten by any non-empty value
        /// given to sistemaInicializar.
        /// </summary>
        private string gUrlSesiones;

        #region Constructor and destructor of Comercial session
        /// <summary>
        /// Paths and the sessions URL are resolved once here, so later registry or configuration
        /// changes are not seen by this object.
        /// </summary>
        public SessionComercial()
        {
            InicializarRutas();
        }

        ~SessionComercial()
        {

        }

        public void Start()
        {
            // The new thread is a foreground thread by default; ThreadProc only logs and returns,
            // so it ends almost at once and no reference to it is kept.
            System.Threading.Thread thread = new System.Threading.Thread(ThreadProc);
            thread.Start();
            LogInformation("Execute Start method");
        }

        public void Stop()
        {
            LogInformation("Execute Stop method");
        }

        protected void ThreadProc()
        {
            LogInformation("Ralvotor is init");
        }
        #endregion

        #region DBS
        public string ConstructorDBS()
        {
            return String.Empty;
        }
        /// <summary>
        /// aOpcion 1 stores aNuevoValor and returns the default text; aOpcion 2 returns the stored
        /// text, which may be null if nothing was stored yet; any other option, or an unknown
        /// instance, returns the default text.
        /// </summary>
        public string SetGetProgreso(string aInstancia, int aOpcion, string aNuevoValor) {
			string retorno = "0  Sin Información";
            // The void overload returns nothing, so the lambda hands the read value out by
            // assigning retorno through its closure.
            TryComponentCall(aInstancia, (instance) =>
            {
                if (aOpcion == 1)
                    instance.Progreso = aNuevoValor;
                else if (aOpcion == 2)
                    retorno = instance.Progreso;
            });

            return retorno;
        }
        public void DestructorDBS(string aInstancia)
        {
            
        }

        #endregion DBS

        #region Componente Comercial
        public string ConstructorComercial()
        {
            return String.Empty;
        }

        /// <summary>
        /// Removing the instance also kills its component process, which ends the table component
        /// of the same ID as well; a later DestructorInterfazTabla with that ID finds nothing to
        /// remove.
        /// </summary>
        public void DestructorComercial(string aInstancia)
        {
            UnRegisterInstance(aInstancia);
        }

        #endregion Componente Comercial

        #region Componente InterfazTabla
        /// <summary>
        /// Creates and registers a new instance and returns its ID, which every other method takes
        /// as aInstancia. The whole setup runs under the table lock, so other callers wait until
        /// both components exist, the process ID is known and each component has the ID.
        /// </summary>
        public string ConstructorInterfazTabla()
        {
            // Created before the try block so that the catch can report which ID failed.
            var instanceId = Guid.NewGuid().ToString();
            try
            {
                lock (m_instances)
                {
                    LogInformation("Starting Commercial components of instance: {0}", instanceId);
                    // Both components are created from fixed CLSIDs through COM activation. If
                    // activation or either cast fails, the exception reaches the catch before
                    // anything has been added to the table.
                    var instance = new ComponentInstance
                    {
                        Id = instanceId,
                        Comercial = (LORLERELiComercial.Comercial)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("F6C3E4B9-3F94-451A-8B03-C7CD49FB6927"))),
                        Table = (LORLERELiComercial.TTInterfazTabla)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("4C2620B9-8F95-4DE9-A938-F3E87C33AD1B"))),
                        RutaBitacoras = Environment.GetEnvironmentVariable("TEMP") + "\\",
                    };
                    // The instance must be in the table before the next call, because
                    // GetInstancesProcessId goes through TryComponentCall, which looks the ID up.
                    // The lock is reentrant for the thread that holds it, so the nested lock there
                    // does not deadlock.
                    m_instances.Add(instanceId, instance);

                    // Fetched before setGuid runs, so that if setGuid throws, the cleanup in
                    // TryComponentCall already knows which process to kill.
                    instance.ProcessId = GetInstancesProcessId(instanceId);

                    // Each component receives the instance ID; the strings they hand back are not
                    // used.
                    TryComponentCall(instanceId, (i) =>
                    {
                        string guidTemp1;
                        string guidTemp2;
                        i.Comercial.setGuid(0, instanceId, out guidTemp1);
                        i.Table.setGuid(0, instanceId, out guidTemp2);
                    });
                    return instanceId;
                }
            }
            catch (Exception ex)
            {
                LogError("Fail Creating Comercial components of instance: {0} - Message: {1}", instanceId, ex.Message);
                // Rethrows to the caller. A failure inside TryComponentCall has already removed
                // the instance and killed its process by this point; a failure during activation
                // leaves nothing registered.
                throw ex;
            }
        }

        public void DestructorInterfazTabla(string aInstancia)
        {
            UnRegisterInstance(aInstancia);
        }

        #endregion Componente InterfazTabla

        #region Componente TGeneral
        public string ConstructorTGeneral()
        {
            return null;
        }

        public void DestructorTGeneral(string aInstancia)
        {
            
        }
        #endregion Componente TGeneral

        #region Componente TDocumento
        public string ConstructorTDocumento()
        {
            return null;
        }

        public void DestructorTDocumento(string aInstancia)
        {
            
        }
        #endregion Componente TDocumento

        #region InterfazTable
        /// <summary>
        /// Runs a SQL statement on the table component and returns the cursor description. Each out
        /// argument is a parameter reused as a local: the lambda assigns it through the closure, so
        /// after the call it holds the component's value, and for an unknown instance it still
        /// holds what the caller sent. aIndiceIT goes by ref, so the caller's value reaches the
        /// component and may come back changed.
        /// </summary>
        public ResponseAbrirITabla EjecutarSentencia(string aInstancia, string aSentenciaSQL, string aAlias, string aIndiceBase, int aSentidoIndice, int aNumMaxRegistros, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno)
        {
            // aRetorno is the value returned when the instance is unknown, so in that case the
            // caller gets back the code it sent.
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.EjecutarSentencia(aSentenciaSQL, aAlias, aIndiceBase, aSentidoIndice, aNumMaxRegistros, out aConfiguracion, out aBufferRegistro, out aBufferNombreLargoCampos, out aBufferTipoCampos, out aBufferTamanoCampos, out aBufferNombreCortoCampos, out aIndicePrimario, out aNumCampos, aUsarBuffer, ref aIndiceIT);
            }, aRetorno);
            // aNumCampos is returned under the name aNumeroCampos; the other fields keep their
            // parameter names.
            return new ResponseAbrirITabla()
            {
                aNumeroCampos = aNumCampos,
                aIndicePrimario = aIndicePrimario,
                aConfiguracion = aConfiguracion,
                aBufferRegistro = aBufferRegistro,
                aBufferNombreLargoCampos = aBufferNombreLargoCampos,
                aBufferTipoCampos = aBufferTipoCampos,
                aBufferTamanoCampos = aBufferTamanoCampos,
                aBufferNombreCortoCampos = aBufferNombreCortoCampos,
                aIndiceIT = aIndiceIT,
                aRetorno = retorno
            };
        } 

        /// <summary>
        /// Opens a table by alias, driver and name, and returns the same cursor description as
        /// EjecutarSentencia.
        /// </summary>
        public ResponseAbrirITabla Abrir(string aInstancia, string aAlias, string aTipoDriver, int aNumMaxRegistros, string aListaCampos, string aNombreTabla, int aModoCompartido, int aPermitirRefrescar, string aConfiguracion, string aBufferRegistro, string aBufferNombreLargoCampos, string aBufferTipoCampos, string aBufferTamanoCampos, string aBufferNombreCortoCampos, string aIndicePrimario, int aNumCampos, int aUsarBuffer, int aIndiceIT, int aRetorno)
        {
            // The caller's aIndiceIT is discarded. The component always receives -1 by ref, and -1
            // is also what comes back if the instance is unknown.
            aIndiceIT = -1;
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.Abrir(aAlias, aTipoDriver, aNumMaxRegistros, aListaCampos, aNombreTabla, aModoCompartido, aPermitirRefrescar, out aConfiguracion, out aBufferRegistro, out aBufferNombreLargoCampos, out aBufferTipoCampos, out aBufferTamanoCampos, out aBufferNombreCortoCampos, out aIndicePrimario, out aNumCampos, aUsarBuffer, ref aIndiceIT);
            }, aRetorno);
            return new ResponseAbrirITabla() {
                aNumeroCampos = aNumCampos,
                aIndicePrimario = aIndicePrimario,
                aConfiguracion = aConfiguracion,
                aBufferRegistro = aBufferRegistro,
                aBufferNombreLargoCampos = aBufferNombreLargoCampos,
                aBufferTipoCampos = aBufferTipoCampos,
                aBufferTamanoCampos = aBufferTamanoCampos,
                aBufferNombreCortoCampos = aBufferNombreCortoCampos,
                aIndiceIT = aIndiceIT,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Adds fields to an open table. The new record buffer is returned in aCadena and the
        /// configuration in aConfiguracionGeneral; aValor is always 0.
        /// </summary>
        public ResponseConfigGeneral ActualizaListaCampos(string aInstancia, string aListaCamposAdicionales, string aConfiguracion, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.ActualizaListaCampos(aListaCamposAdicionales, out aConfiguracion, out aBufferRegistro, aIndiceIT);
            }, aRetorno);
            return new ResponseConfigGeneral()
            {
                aCadena = aBufferRegistro,
                aConfiguracionGeneral = aConfiguracion,
                aValor = 0,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Reads one field as text; the value goes to aCadena next to the component's return code.
        /// </summary>
        public ResponseCadenaITabla LeerCampoCadena(string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LeerCampoCadena(aNombreDeCampo, out aValor, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla()
            {
                aCadena = aValor,
                aRetorno = retorno
            };
        }
        /// <summary>
        /// Methods that return a bare int pass the component's return code straight through, or the
        /// caller's aRetorno when the instance is unknown.
        /// </summary>
        public int Cerrar(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.Cerrar(aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int Destruir(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.Destruir(aIndiceIT);
            }, aRetorno);
            return retorno;
        }
        /// <summary>
        /// The directory is output only. The incoming aDirectorio is just what comes back if the
        /// instance is unknown.
        /// </summary>
        public ResponseCadenaITabla ObtenerDirectorioDeTrabajo(string aInstancia, string aDirectorio, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.ObtenerDirectorioDeTrabajo(out aDirectorio, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla()
            {
                aCadena = aDirectorio,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Here aDirectorio is an input, unlike in ObtenerDirectorioDeTrabajo, where it is an
        /// output.
        /// </summary>
        public int FijarDirectorioDeTrabajo(string aInstancia, string aDirectorio, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.FijarDirectorioDeTrabajo(aDirectorio, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// aLaBDD is forwarded unchanged; only the return code comes back.
        /// </summary>
        public int HacerFlush(string aInstancia, int aLaBDD, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.HacerFlush(aLaBDD, aIndiceIT);
            }, aRetorno);
            return retorno;
        }


        /// <summary>
        /// Record-movement methods share this response shape: the record buffer in aCadena and the
        /// BOF and EOF flags the component reports, all taken as out values.
        /// </summary>
        public ResponseBufITabla Refrescar(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.Refrescar(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// aModoBloqueo is forwarded as is. DesbloquearRegistro below takes only the table index.
        /// </summary>
        public int BloquearRegistro(string aInstancia, int aModoBloqueo, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.BloquearRegistro(aModoBloqueo, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int DesbloquearRegistro(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.DesbloquearRegistro(aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// The buffer is output only and comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla RefrescaRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.RefrescaRegistro(out aBufferRegistro, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = aBufferRegistro,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Returns only a code. RestauraRegistro below returns the buffer the component hands back.
        /// </summary>
        public int RespaldaRegistro(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.RespaldaRegistro(aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// The restored buffer is output only and comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla RestauraRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.RestauraRegistro(out aBufferRegistro, aIndiceIT);
            }, aRetorno);
             return new ResponseCadenaITabla() 
            {
                aCadena = aBufferRegistro,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The record buffer is output only; the incoming value is just the fallback for an unknown
        /// instance.
        /// </summary>
        public ResponseCadenaITabla LeerRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LeerRegistro(out aBufferRegistro, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = aBufferRegistro,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Returns the buffer and BOF and EOF flags the component reports after deleting, in the
        /// same shape as the movement methods.
        /// </summary>
        public ResponseBufITabla BorrarRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.BorrarRegistro(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Forwards only the table index; InicializarInsercion has the same shape.
        /// </summary>
        public int InicializarEdicion(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.InicializarEdicion(aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int InicializarInsercion(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.InicializarInsercion(aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// The buffer is output only and comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla ModificarRegistro(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.ModificarRegistro(out aBufferRegistro, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = aBufferRegistro,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// aBufferRegistro goes by ref, so the caller's buffer reaches the component and the
        /// version it writes back replaces it. aNumId, aBOF and aEOF are output only and are copied
        /// into fields of the same names.
        /// </summary>
        public ResponseBufITabla AgregarRegistro(string aInstancia, string atPtrCampo, string atPtrIndice, int aNumId, int aBloquearRegistro, int aTipoBloqueo, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.AgregarRegistro(atPtrCampo, atPtrIndice, out aNumId, aBloquearRegistro, aTipoBloqueo, ref aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aNumId = aNumId,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The field type code comes back in aResultado.
        /// </summary>
        public ResponseIntITabla TipoDelCampo(string aInstancia, string atPtrNombreDeCampo, int aTipoCampo, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.TipoDelCampo(atPtrNombreDeCampo, out aTipoCampo, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aTipoCampo,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The component's int result is returned as is; there is no separate out value.
        /// </summary>
        public int EsNulo(string aInstancia, string atPtrNombreDeCampo, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.EsNulo(atPtrNombreDeCampo, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// The memo flag comes back in aResultado and the component's code in aRetorno.
        /// </summary>
        public ResponseIntITabla EsCampoMemo(string aInstancia, string atPtrNombreDeCampo, int aEsMemo, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.EsCampoMemo(atPtrNombreDeCampo, out aEsMemo, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aEsMemo,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The integer value comes back in aResultado.
        /// </summary>
        public ResponseIntITabla LeerCampoEntero(string aInstancia, string atPtrNombreDeCampo, int aValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LeerCampoEntero(atPtrNombreDeCampo, out aValor, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aValor,
                aRetorno = retorno
            };
        }


        /// <summary>
        /// The byte read from the field is widened to int when it is stored in aResultado.
        /// </summary>
        public ResponseIntITabla LeerCampoCaracter(string aInstancia, string atPtrNombreDeCampo, Byte aValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LeerCampoCaracter (atPtrNombreDeCampo, out aValor, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aValor,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Real-valued reads share ResponseRealIntRetorno, with the value in aReal.
        /// </summary>
        public ResponseRealIntRetorno LeerCampoReal(string aInstancia, string atPtrNombreDeCampo, double aValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LeerCampoReal (atPtrNombreDeCampo, out aValor, aIndiceIT);
            }, aRetorno);
            return new ResponseRealIntRetorno()
            {
                aReal= aValor,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The Julian date-time value comes back in aReal, the same way as LeerCampoReal.
        /// </summary>
        public ResponseRealIntRetorno LeerCampoFechaTiempoJuliano(string aInstancia, string atPtrNombreDeCampo, double aFechaTiempo, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LeerCampoFechaTiempoJuliano(atPtrNombreDeCampo, out aFechaTiempo, aIndiceIT);
            }, aRetorno);
            return new ResponseRealIntRetorno()
            {
                aReal = aFechaTiempo,
                aRetorno = retorno
            };

        }
        /// <summary>
        /// atPtrValor is output only; the stamp comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla GetTimeStamp(string aInstancia, string atPtrValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.GetTimeStamp(out atPtrValor, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = atPtrValor,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The memo text is output only and comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla LeerCampoMemo(string aInstancia, string atPtrNombreDeCampo, string atPtrValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LeerCampoMemo(atPtrNombreDeCampo, out atPtrValor, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = atPtrValor,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The mark goes by ref: the caller's value is sent, and whatever the component writes back
        /// is returned in aResultado.
        /// </summary>
        public ResponseIntITabla FijarMarca(string aInstancia, int atPtrMarca, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.FijarMarca(ref atPtrMarca, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = atPtrMarca,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// aBufferRegistro goes by ref here, not as out as in the other movement methods, so the
        /// caller's buffer also reaches the component.
        /// </summary>
        public ResponseBufITabla IrAMarca(string aInstancia, int atPtrMarca, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.IrAMarca(atPtrMarca, ref aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The mark is copied into a local before the ref call, so atPtrMarca cannot be changed,
        /// and aResultado always echoes the mark the caller sent.
        /// </summary>
        public ResponseIntITabla LiberarMarca(string aInstancia, int atPtrMarca, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                var marca = atPtrMarca;
                return instance.Table.LiberarMarca(ref marca, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = atPtrMarca,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Only the comparison result is output; it comes back in aResultado.
        /// </summary>
        public ResponseIntITabla CompararMarcas(string aInstancia, int atPtrMarca1, int atPtrMarca2, int atPtrMarcaComparada, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.CompararMarcas(atPtrMarca1, atPtrMarca2, out atPtrMarcaComparada, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = atPtrMarcaComparada,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// aNumCampos is a short output, and aNombres goes by ref and comes back as aArrCampos.
        /// </summary>
        public ResponseArrCamposItabla CamposDelIndice(string aInstancia, string atPtrNombreIndice, short aNumCampos, string aNombres, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.CamposDelIndice(atPtrNombreIndice, out aNumCampos, ref aNombres, aIndiceIT);
            }, aRetorno);
            return new ResponseArrCamposItabla()
            {
                aNumCampos = aNumCampos,
                aArrCampos = aNombres,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The active index name is output only and comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla GetIndiceActivo(string aInstancia, string atPtrNombreIndice, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.GetIndiceActivo(out atPtrNombreIndice, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = atPtrNombreIndice,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Forwards the index name and aSentidoIndice; ActivarIndiceTag below takes only the name.
        /// </summary>
        public int ActivarIndice(string aInstancia, string atPtrNombreIndice, int aSentidoIndice, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.ActivarIndice(atPtrNombreIndice, aSentidoIndice, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// Forwards only the table index and returns the code; AgregarIndice has the same shape.
        /// </summary>
        public int DesactivarIndice(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.DesactivarIndice(aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int AgregarIndice(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.AgregarIndice(aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// Forwards only the index name; no direction argument, unlike ActivarIndice.
        /// </summary>
        public int ActivarIndiceTag(string aInstancia, string atPtrNombreIndice, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.ActivarIndiceTag(atPtrNombreIndice, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// Forwards the index name and range expression unchanged; only the code returns.
        /// </summary>
        public int BorrarRegistros(string aInstancia, string aNombreIndice, string aExpresionRango, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.BorrarRegistros(aNombreIndice, aExpresionRango, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// Forwards only the table index; no expression limits the call.
        /// </summary>
        public int BorrarTodosLosRegistros(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.BorrarTodosLosRegistros(aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// aTransaccion goes by ref, and the value the component writes back is returned in
        /// aResultado.
        /// </summary>
        public ResponseIntITabla IniciarTransaccion(string aInstancia, int aTransaccion, int aTipo, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.IniciarTransaccion(ref aTransaccion, aTipo, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aTransaccion,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Commit and RollBack also pass aTransaccion by ref, but whatever is written back is
        /// dropped; only the code returns.
        /// </summary>
        public int Commit(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.Commit(ref aTransaccion, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int RollBack(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.RollBack(ref aTransaccion, aIndiceIT);
            }, aRetorno);
            return retorno;
        }


        /// <summary>
        /// aTransaccion goes by ref and comes back in aResultado; aAscendenteODescendente is
        /// forwarded unchanged.
        /// </summary>
        public ResponseIntITabla TerminarTransaccion(string aInstancia, int aTransaccion, int aAscendenteODescendente, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.TerminarTransaccion(ref aTransaccion, aAscendenteODescendente, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aTransaccion,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// aTransaccion goes by ref and comes back in aResultado, like TerminarTransaccion.
        /// </summary>
        public ResponseIntITabla EliminarTransaccion(string aInstancia, int aTransaccion, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.EliminarTransaccion(ref aTransaccion, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aTransaccion,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// The record count comes back in aResultado.
        /// </summary>
        public ResponseIntITabla NumRegistrosEnCursor(string aInstancia, int aNumRegistros, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.NumRegistrosEnCursor(out aNumRegistros, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aNumRegistros,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Movement method: buffer and BOF and EOF flags come back as described at Refrescar;
        /// MoverUltimoRegistro, RegistroSiguiente and RegistroAnterior follow the same pattern.
        /// </summary>
        public ResponseBufITabla MoverPrimerRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.MoverPrimerRegistro(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        public ResponseBufITabla MoverUltimoRegistro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.MoverUltimoRegistro(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }


        public ResponseBufITabla RegistroSiguiente(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.RegistroSiguiente(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        public ResponseBufITabla RegistroAnterior(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.RegistroAnterior(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }


        /// <summary>
        /// Makes two component calls: the BOF result becomes aRetorno and the EOF result becomes
        /// aResultado. EOF is written through the closure, so an unknown instance returns the
        /// caller's aEOF and aRetorno.
        /// </summary>
        public ResponseIntITabla BOFyEOF(string aInstancia, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                var temp = instance.Table.BOF(aIndiceIT);
                aEOF = instance.Table.mEOF(aIndiceIT);
                return temp;
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aRetorno = retorno,
                aResultado = aEOF
            };
        }

        /// <summary>
        /// Returns the buffer and flags the component reports after cancelling, in the
        /// movement-method shape.
        /// </summary>
        public ResponseBufITabla Cancelar(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.Cancelar(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// aEstado is forwarded unchanged; LeerEstadoCursor below returns the component's state
        /// value directly as the int result.
        /// </summary>
        public int CambiarEstado(string aInstancia, int aEstado, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.CambiarEstado(aEstado, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int LeerEstadoCursor(string aInstancia, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LeerEstadoCursor (aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// The field length comes back in aResultado; LongitudCampoMemo does the same for memo
        /// fields.
        /// </summary>
        public ResponseIntITabla GetLongitudCampo(string aInstancia, string aNombreDeCampo, int aLongitud, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.GetLongitudCampo(aNombreDeCampo, out aLongitud, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aLongitud,
                aRetorno = retorno
            };
        }

        public ResponseIntITabla LongitudCampoMemo(string aInstancia, string aNombreDeCampo, int aLongitud, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LongitudCampoMemo(aNombreDeCampo, out aLongitud, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aLongitud,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Typed setters forward the value unchanged and return only the code; no conversion
        /// happens here.
        /// </summary>
        public int SetCampoEntero(string aInstancia, string aNombreDeCampo, int aValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoEntero(aNombreDeCampo, aValor, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int SetCampoCaracter(string aInstancia, string aNombreDeCampo, Byte aValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoCaracter(aNombreDeCampo, aValor, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// For a field named PASSWORD, in any letter case, aValor is a space-separated list of
        /// hexadecimal character codes, and each code becomes one character, so "48 69" becomes
        /// "Hi". Values for other fields are passed through as sent.
        /// </summary>
        public int SetCampoCadena(string aInstancia, string aNombreDeCampo, string aValor, int aIndiceIT, int aRetorno)
        {
            string lValor = "";

            // Runs before the instance lookup, so a null field name or value, or a token that is
            // not valid hex, throws here without unregistering the instance.
            if (aNombreDeCampo.Equals("PASSWORD", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string letra in aValor.Split(' '))
                {
                    // Base-16 parse of one token; the parsed code is then cast to a char and
                    // appended.
                    int parsedCodeLetter = Convert.ToInt32(letra, 16);
                    lValor += (char)parsedCodeLetter;
                }
            }
            else
            {
                lValor = aValor;
            }

            // lValor is captured by the lambda, so the decoded text, not aValor, reaches the
            // component.
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoCadena(aNombreDeCampo, lValor, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int SetCampoReal(string aInstancia, string aNombreDeCampo, double aValor, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoReal(aNombreDeCampo, aValor, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// Day, month and year go as separate shorts; no range check happens in this method.
        /// </summary>
        public int SetCampoFecha(string aInstancia, string aNombreDeCampo, short aDia, short aMes, short aAnio, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoFecha(aNombreDeCampo, aDia, aMes, aAnio, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// The Julian date is an int here, while SetCampoFechaTiempoJuliano takes a double.
        /// </summary>
        public int SetCampoFechaJuliano(string aInstancia, string aNombreDeCampo, int aFecha, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoFechaJuliano(aNombreDeCampo, aFecha, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// Each date and time part is forwarded as a separate short with no range check here.
        /// </summary>
        public int SetCampoFechaTiempo(string aInstancia, string aNombreDeCampo, short aDia, short aMes, short aAnio, short aHora, short aMinutos, short aMilisegundos, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoFechaTiempo(aNombreDeCampo, aDia, aMes, aAnio, aHora, aMinutos, aMilisegundos, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        public int SetCampoFechaTiempoJuliano(string aInstancia, string aNombreDeCampo, double aFechaTiempo, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoFechaTiempoJuliano(aNombreDeCampo, aFechaTiempo, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// The memo text goes through unchanged; unlike SetCampoCadena, there is no PASSWORD
        /// decoding.
        /// </summary>
        public int SetCampoMemo(string aInstancia, string aNombreDeCampo, string aTexto, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.SetCampoMemo(aNombreDeCampo, aTexto, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// Sets a range on an index with lower and upper limit options, then returns the buffer and
        /// flags in the movement-method shape.
        /// </summary>
        public ResponseBufITabla FijarRango(string aInstancia, string aNombreIndice, string aExpresion, int aOpcionLimiteInferior, int aOpcionLimiteSuperior, int aOrdenNatural, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.FijarRango(aNombreIndice, aExpresion, aOpcionLimiteInferior, aOpcionLimiteSuperior, aOrdenNatural, out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Returns the buffer and flags the component reports once the range is gone.
        /// </summary>
        public ResponseBufITabla EliminarRango(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.EliminarRango(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Only defines the filter and returns a code; ActivarFiltro below applies it and returns a
        /// position.
        /// </summary>
        public int CrearFiltro(string aInstancia, string aNombreIndice, string aExpresionFiltro, int aActivarRango, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.CrearFiltro(aNombreIndice, aExpresionFiltro, aActivarRango, aIndiceIT);
            }, aRetorno);
            return retorno;
        }

        /// <summary>
        /// Returns the buffer and flags the component reports after applying the filter.
        /// </summary>
        public ResponseBufITabla ActivarFiltro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.ActivarFiltro(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }
        /// <summary>
        /// The filter expression is output only and comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla GetExpresionFiltro(string aInstancia, string aExpresionFiltro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.GetExpresionFiltro(out aExpresionFiltro, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = aExpresionFiltro,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Returns the buffer and flags the component reports once the filter is removed.
        /// </summary>
        public ResponseBufITabla EliminarFiltro(string aInstancia, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.EliminarFiltro(out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// aNombreIndice is output only; the index the component picks for aListaCampos comes back
        /// in aCadena.
        /// </summary>
        public ResponseCadenaITabla GetIndiceSegunCampos(string aInstancia, string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.GetIndiceSegunCampos(out aNombreIndice, aListaCampos, aNumCampos, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = aNombreIndice,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Same shape as GetIndiceSegunCampos: the chosen index name comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla GetIndiceAproximado(string aInstancia, string aNombreIndice, string aListaCampos, int aNumCampos, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.GetIndiceAproximado(out aNombreIndice, aListaCampos, aNumCampos, aIndiceIT);
            }, aRetorno);
            return new ResponseCadenaITabla() 
            {
                aCadena = aNombreIndice,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Field list, value list, count, condition and index name are forwarded as given; the
        /// found record and flags come back in the movement-method shape.
        /// </summary>
        public ResponseBufITabla BuscarPorLlave(string aInstancia, string aListaCampos, string aListaValores, short aNumCampos, short aCondicion, string aNombreIndice, string aBufferRegistro, int aBOF, int aEOF, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.BuscarPorLlave(aListaCampos, aListaValores, aNumCampos, aCondicion, aNombreIndice, out aBufferRegistro, out aBOF, out aEOF, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = aBOF,
                aEOF = aEOF,
                aRetorno = retorno
            };
        }


        /// <summary>
        /// The short buffer size is widened to int in aResultado.
        /// </summary>
        public ResponseIntITabla GetEspacioDelBuffer(string aInstancia, short aTamanio, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.GetEspacioDelBuffer(out aTamanio, aIndiceIT);
            }, aRetorno);
            return new ResponseIntITabla()
            {
                aResultado = aTamanio,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// BOF and EOF are set to 0 here because the component reports only a buffer.
        /// </summary>
        public ResponseBufITabla LimpiaBuffers(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LimpiaBuffers(out aBufferRegistro, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = 0,
                aEOF = 0,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Same shape as LimpiaBuffers: only the buffer is real output, and the flags are fixed at
        /// 0.
        /// </summary>
        public ResponseBufITabla LimpiaBufferRespaldo(string aInstancia, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.LimpiaBufferRespaldo (out aBufferRegistro, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = 0,
                aEOF = 0,
                aRetorno = retorno
            };
        }

        /// <summary>
        /// Both alias and directory are inputs; only the code returns.
        /// </summary>
        public int FijarDirectorioDeTrabajoAlias(string aInstancia, string aAlias, string aDirectorio, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.FijarDirectorioDeTrabajoAlias (aAlias, aDirectorio, aIndiceIT);
            }, aRetorno);
            return retorno;
        }


        /// <summary>
        /// The expression is forwarded and the resulting buffer comes back; BOF and EOF are fixed
        /// at 0.
        /// </summary>
        public ResponseBufITabla AplicarExpresionSQL(string aInstancia, string atPtrExpresionSQL, string aBufferRegistro, int aIndiceIT, int aRetorno)
        {
            var retorno = TryComponentCall(aInstancia, (instance) =>
            {
                return instance.Table.AplicarExpresionSQL(atPtrExpresionSQL, out aBufferRegistro, aIndiceIT);
            }, aRetorno);
            return new ResponseBufITabla() 
            {
                aCadena = aBufferRegistro,
                aBOF = 0,
                aEOF = 0,
                aRetorno = retorno 
            };
        }

        #endregion InterfazTable

        #region Comercial
        /// <summary>
        /// Stores a non-empty aURLSesiones as the shared sessions URL, so it applies to every
        /// instance's later operations, then starts the Comercial component. It uses the void
        /// TryComponentCall, so an unknown instance returns the caller's aConfiguracion and
        /// aRetorno.
        /// </summary>
        public ResponseCadenaIntRetorno sistemaInicializar(string aInstancia, string aNombreSistema, int aEngine, string aURLSesiones, string aConfiguracion, int aRetorno)
        {
            lock (m_instances)
            {
                // A null or empty URL keeps the value built from configuration in
                // InicializarRutas.
                if (!String.IsNullOrEmpty(aURLSesiones))
                {
                    gUrlSesiones = aURLSesiones;
                }
            }

            TryComponentCall(aInstancia, (instance) =>
            {
                // aConfiguracion and aRetorno are captured parameters, so the component's out
                // values become the response fields.
                instance.Comercial.sistemaInicializar(aNombreSistema, aEngine, out aConfiguracion, out aRetorno);
            });
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aConfiguracion,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// The code is written through the closure; an unknown instance returns the caller's
        /// aRetorno.
        /// </summary>
        public int sistemaFinalizar(string aInstancia, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.sistemaFinalizar(out aRetorno);
            });
            return aRetorno;
        }

        /// <summary>
        /// The error description comes back in aCadena, with the component's code in aRetorno.
        /// </summary>
        public ResponseCadenaIntRetorno sistemaDescripcionError(string aInstancia, int aError, string aDescripcion, int aRetorno) 
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.sistemaDescripcionError(aError, out aDescripcion, out aRetorno);
            });
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aDescripcion,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Fills a DoctoAlmacenDigital from four out values; for an unknown instance every field
        /// echoes the caller's inputs.
        /// </summary>
        public DoctoAlmacenDigital temporalDoctoAlmacenDigitalLocal(string aInstancia, string aRutaEmpresa, int aDoctoModelo, string aSerie, double aFolio, string aGuidID, int aIdAlmacenDigital, int aIdDocumento, int aRetorno) 
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.temporalDoctoAlmacenDigitalLocal(aRutaEmpresa, aDoctoModelo, aSerie, aFolio, out aGuidID, out aIdAlmacenDigital, out aIdDocumento, out aRetorno);
            });

            return new DoctoAlmacenDigital() 
            {
               aIdAlmacenDigital = aIdAlmacenDigital,
               aIdDocumento = aIdDocumento,
               aRetorno = aRetorno,
               aGuidID = aGuidID
            };
        }


        /// <summary>
        /// The password is only forwarded; aClave in the response is always empty.
        /// </summary>
        public ResponseSeguridadaUsuario seguridadValidaUsuario(string aInstancia, int aModo, string aUsuario, string aPassword, int aIdUsuario, string aNombre, int aPerfil, string aListaPermisos, string aListaEstados, string aListaDescripciones, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadValidaUsuario(aModo, aUsuario, aPassword, out aIdUsuario, out aNombre, out aPerfil, out aListaPermisos, out aListaEstados, out aListaDescripciones, out aRetorno);
            }); 
            return new ResponseSeguridadaUsuario()
            {
                aIdUsuario = aIdUsuario,
                aNombre = aNombre,
                aClave = "",
                aPerfil = aPerfil,
                aListaPermisos = aListaPermisos,
                aListaEstados = aListaEstados,
                aListaDescripciones = aListaDescripciones,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Only the three lists come from the component. Identity fields and aRetorno are fixed at
        /// 0 or empty whatever the call does.
        /// </summary>
        public ResponseSeguridadaUsuario seguridadLeerPermisosUsuario(string aInstancia, string aListaPermisos, string aListaEstados, string aListaDescripciones, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadLeerPermisosUsuario(out aListaPermisos, out aListaEstados, out aListaDescripciones);
            }); 
            return new ResponseSeguridadaUsuario()
            {
                aIdUsuario = 0,
                aNombre = "",
                aClave = "",
                aPerfil = 0,
                aListaPermisos = aListaPermisos,
                aListaEstados = aListaEstados,
                aListaDescripciones = aListaDescripciones,
                aRetorno = 0
            };
        }

        /// <summary>
        /// Forwards the function name and parameters as given; the result string and code come
        /// back. GetInstancesProcessId uses the same component method.
        /// </summary>
        public ResponseProcesarUnaFuncion ProcesarUnaFuncion(string aInstancia, string aNombreFuncion, string aParametros, string aRutaEmpresa, string aResultado, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.ProcesarUnaFuncion(aNombreFuncion, aParametros, aRutaEmpresa, out aResultado, out aRetorno);
            });
            return new ResponseProcesarUnaFuncion()
            {
                aResultado = aResultado,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// The permission code is written through the closure and returned directly; the next three
        /// methods follow the same pattern.
        /// </summary>
        public int seguridadSolicitaPermiso(string aInstancia, string aPermiso, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
               instance.Comercial.seguridadSolicitaPermiso(aPermiso, out aRetorno);
            }); 
            return aRetorno;
        }

        public int seguridadSolicitaPermiso2(string aInstancia, string aGrupo, string aPermiso, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
               instance.Comercial.seguridadSolicitaPermiso2(aGrupo, aPermiso, out aRetorno);
            });
            return aRetorno;
        }

        public int seguridadSolicitaPermisoOper(string aInstancia, int aIdOperacion, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadSolicitaPermisoOper(aIdOperacion, out aRetorno);
            });
            return aRetorno;
        }

        public int seguridadSolicitaPermisoEmpresa(string aInstancia, int aIdEmpresa, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadSolicitaPermisoEmpresa(aIdEmpresa, out aRetorno);
            }); 
            return aRetorno;
        }

        /// <summary>
        /// The component call has no return code, so aRetorno is fixed at 0.
        /// </summary>
        public ResponseCadenaIntRetorno seguridadGetIdProceso(string aInstancia, string aGrupo, string aDescripcion, string aIdProceso)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadGetIdProceso(aGrupo, aDescripcion, out aIdProceso);
            }); 
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aIdProceso,
                aRetorno = 0
            };
        }

        /// <summary>
        /// No return code either; the description comes back in aCadena with aRetorno 0.
        /// </summary>
        public ResponseCadenaIntRetorno seguridadGetDescripcionProceso(string aInstancia, string aProceso, string aDescripcion)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadGetDescripcionProceso(aProceso, out aDescripcion);
            }); 
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aDescripcion,
                aRetorno = 0
            };
        }

        /// <summary>
        /// Returns the description string itself, or the caller's aDescripcion if the instance is
        /// unknown.
        /// </summary>
        public string seguridadGetDescripcionPerfil(string aInstancia, string aDescripcion)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadGetDescripcionPerfil(out aDescripcion);
            }); 
            return aDescripcion;
        }

        /// <summary>
        /// The group ID comes back through the code parameter and is returned as the int result.
        /// </summary>
        public int seguridadGetIdGrupoProceso(string aInstancia, string aProceso, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadGetIdGrupoProceso(aProceso, out aRetorno);
            }); 
            return aRetorno;
        }

        /// <summary>
        /// Forwards the process data unchanged; only the code returns. seguridadAgregarProceso2
        /// below has the same shape with more fields.
        /// </summary>
        public int seguridadAgregarProceso(string aInstancia, string aProceso, int aGrupoProceso, int aTresEstados, int atPtrTransaccion, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadAgregarProceso(aProceso, aGrupoProceso, aTresEstados, atPtrTransaccion, out aRetorno);
            }); 
            return aRetorno;
        }

        public int seguridadAgregarProceso2(string aInstancia, string atPtrIdProceso, string atPtrDescripcion, string atPtrGrupo, int aTresEstados, double aLParam, int atPtrTransaccion, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.seguridadAgregarProceso2(atPtrIdProceso, atPtrDescripcion, atPtrGrupo, aTresEstados, aLParam, atPtrTransaccion, out aRetorno);
            }); 
                
            return aRetorno;
        }

        /// <summary>
        /// The user list comes back in aCadena.
        /// </summary>
        public ResponseCadenaIntRetorno usuariosGetUsuariosSistema(string aInstancia, string aUsuarios, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.usuariosGetUsuariosSistema(out aUsuarios, out aRetorno);
            }); 
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aUsuarios,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Same shape, limited to the named company.
        /// </summary>
        public ResponseCadenaIntRetorno usuariosGetUsuariosEmpresa(string aInstancia, string aNombreEmpresa, string aUsuarios, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.usuariosGetUsuariosEmpresa(aNombreEmpresa, out aUsuarios, out aRetorno);
            }); 
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aUsuarios,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// The user count comes back in aResultado.
        /// </summary>
        public ResponseIntITabla usuariosGetNumUsuariosSistema(string aInstancia, int aNumUsuarios, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.usuariosGetNumUsuariosSistema(out aNumUsuarios, out aRetorno);
            }); 
            return new ResponseIntITabla()
            {
                aResultado = aNumUsuarios,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// aContarmeAMi is forwarded unchanged; the count comes back in aResultado.
        /// </summary>
        public ResponseIntITabla usuariosGetNumUsuariosEmpresa(string aInstancia, string aNombreEmpresa, int aContarmeAMi, int aNumUsuarios, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.usuariosGetNumUsuariosEmpresa(aNombreEmpresa, aContarmeAMi, out aNumUsuarios, out aRetorno);
            }); 
            return new ResponseIntITabla()
            {
                aResultado = aNumUsuarios,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// The balance comes back in aReal.
        /// </summary>
        public ResponseRealIntRetorno empresaSaldoCliente(string aInstancia, int aIdCliente, int aTipoCliente, int aIdMonedaCliente, double aSaldo, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaSaldoCliente(aIdCliente, aTipoCliente, aIdMonedaCliente, out aSaldo, out aRetorno);
            }); 
            return new ResponseRealIntRetorno()
            {
                aReal = aSaldo,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Four lists come back, each in a field of the same name.
        /// </summary>
        public ResponseGetListaEmpresas empresasGetListaEmpresas(string aInstancia, string aListaEmpresas, string aListaRutas, string aListaIds, string aListaRespaldos, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresasGetListaEmpresas(out aListaEmpresas, out aListaRutas, out aListaIds, out aListaRespaldos, out aRetorno);
            });
                
            return new ResponseGetListaEmpresas()
            {
                aListaEmpresas = aListaEmpresas,
                aListaRutas = aListaRutas,
                aListaIds = aListaIds,
                aListaRespaldos = aListaRespaldos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// The value of the named datum comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla empresaLeerDato(string aInstancia, string aNombreDato, string aValorCampo, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaLeerDato(aNombreDato, out aValorCampo, out aRetorno);
            });
                
            return new ResponseCadenaITabla()
            {
                aCadena = aValorCampo,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// The outputs start as empty locals rather than parameters, so an unknown instance yields
        /// empty strings together with the caller's aRetorno.
        /// </summary>
        public ResponseInfoSession empresaLeerInfoSession(string aInstancia, int aRetorno)
        {
            var lGuidDsl = "";
            var lRFCEmpresa ="";
            var lNombreEmpresa = "";
            var lIdEmpresa = "";

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaLeerInfoSession(out lGuidDsl, out lRFCEmpresa, out lNombreEmpresa, out lIdEmpresa, out aRetorno);
            });
                
            return new ResponseInfoSession()
            {
                aGuidDsl = lGuidDsl,
                aRFCEmpresa = lRFCEmpresa,
                aNombreEmpresa = lNombreEmpresa,
                aIdEmpresa = lIdEmpresa,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Returns the default company's ID, name and path, each copied from an out value.
        /// </summary>
        public ResponseEmpresasPredeterminada empresasPredeterminada(string aInstancia, int aIdEmpresa, string aNombreEmpresa, string aRutaEmpresa, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresasPredeterminada(out aIdEmpresa, out aNombreEmpresa, out aRutaEmpresa, out aRetorno);
            }); 
            return new ResponseEmpresasPredeterminada()
            {
                aIdEmpresa = aIdEmpresa,
                aNombreEmpresa = aNombreEmpresa,
                aRutaEmpresa = aRutaEmpresa,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Returns the component's code for the given path, or the caller's aRetorno if the
        /// instance is unknown.
        /// </summary>
        public int empresasExisteEmpresa(string aInstancia, string aRutaEmpresa, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresasExisteEmpresa(aRutaEmpresa, out aRetorno);
            }); 
            return aRetorno;
        }

        /// <summary>
        /// Forwards all creation settings unchanged; the new company ID and code come back.
        /// </summary>
        public ResponseEmpresasCrearEmpresa empresasCrearEmpresa(string aInstancia, string aRutaEmpresa, string aDirectorioRespaldos, string aNombreEmpresa, int aReemplazarArchivos, string aPeriodo, string aFechaIniPeriodo1, int aPeriodosAnteriores, int aPeriodosFuturos, int aMostrarDoctos30, int aMostrarDoctos60, int aMostrarDoctos90, int aNombreEmpresaPredeterminadaActivo, int aIdEmpresaPredeterminada, int aIdEmpresa, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresasCrearEmpresa(aRutaEmpresa, aDirectorioRespaldos, aNombreEmpresa, aReemplazarArchivos, aPeriodo, aFechaIniPeriodo1, aPeriodosAnteriores, aPeriodosFuturos, aMostrarDoctos30, aMostrarDoctos60, aMostrarDoctos90, aNombreEmpresaPredeterminadaActivo, aIdEmpresaPredeterminada, out aIdEmpresa, out aRetorno);
            });
            return new ResponseEmpresasCrearEmpresa()
            {
                aIdEmpresa = aIdEmpresa,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// aEliminarArchivos is forwarded unchanged; only the code returns.
        /// </summary>
        public int empresasEliminarEmpresa(string aInstancia, string aRutaEmpresa, string aNombreEmpresa, int aEliminarArchivos, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresasEliminarEmpresa(aRutaEmpresa, aNombreEmpresa, aEliminarArchivos, out aRetorno);
            });
            return aRetorno;
        }

        /// <summary>
        /// Calls the component method named empresaListaClasificaciones; the list comes back in
        /// aCadena.
        /// </summary>
        public ResponseCadenaIntRetorno empresasListaClasificaciones(string aInstancia, int aLimiteInferior, string aListaClasificaciones, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaListaClasificaciones(aLimiteInferior, out aListaClasificaciones, out aRetorno);
            }); 
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aListaClasificaciones,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Opens a company and returns its configuration. The sixth component argument is passed as
        /// a constant 0.
        /// </summary>
        public ResponseCadenaIntRetorno empresaAbrir(string aInstancia, string aDirectorioEmpresa, int aForzarActualizacion, int aVerificarSeguridad, int aRegenerarVistas, int aActualizarEmpresaActiva, int aActivarLogin, string aConfiguracion, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaAbrir(aDirectorioEmpresa, aForzarActualizacion, aVerificarSeguridad, aRegenerarVistas, aActualizarEmpresaActiva, 0, out aConfiguracion, out aRetorno);

                // Only on a zero return code does the company directory become this instance's log
                // folder; from then on DeterminarRutaBitacora places log files there instead of in
                // TEMP.
                if (aRetorno == 0)
                {
                    instance.RutaBitacoras = aDirectorioEmpresa + "\\";
                }
            });
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aConfiguracion,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// The code is written through the closure; RutaBitacoras is left as empresaAbrir set it.
        /// </summary>
        public int empresaCerrar(string aInstancia, int aRetorno)
        {
            TryComponentCall (aInstancia, (instance) =>
            {
                instance.Comercial.empresaCerrar(out aRetorno);
            });
            return aRetorno;
        }

        /// <summary>
        /// The configuration text comes back in aCadena.
        /// </summary>
        public ResponseCadenaIntRetorno empresaConfiguracion(string aInstancia, string aMemIniConfiguracion, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaConfiguracion(out aMemIniConfiguracion, out aRetorno);
            });
            return new ResponseCadenaIntRetorno()
            {
                aCadena = aMemIniConfiguracion,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Two lists come back, each in a field of the same name.
        /// </summary>
        public ResponseListaConceptos empresaListaConceptos(string aInstancia, string aListaDoctosDe, string aListaConceptos, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaListaConceptos(out aListaDoctosDe, out aListaConceptos, out aRetorno);
            }); 
            return new ResponseListaConceptos()
            {
                aListaDoctosDe = aListaDoctosDe,
                aListaConceptos = aListaConceptos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Long-running operations receive the instance ID, the process ID and the shared sessions
        /// URL beside their own arguments. This one passes aRutaTXT as given, without
        /// DeterminarRutaBitacora.
        /// </summary>
        public int empresaInformeMensualSAT(string aInstancia, int aEjercicioInicial, int aPeriodoInicial, string aFechaFinal, string aFechaInicial, string aFechaAuxiliar, int aMostrarAvance, int aSeleccion, string aRutaTXT, int aIdProceso, int aRetorno)
        {
			TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaInformeMensualSAT(aEjercicioInicial, aPeriodoInicial, aFechaFinal, aFechaInicial, aFechaAuxiliar, aMostrarAvance, aSeleccion, aRutaTXT, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return aRetorno;
        }

        /// <summary>
        /// The log path is reduced to its file name and placed in the instance's log folder, so the
        /// caller's directory is ignored; the processed and failed counts come back with the code.
        /// </summary>
        public ResponseProcesadosErroneos empresaRecostear(string aInstancia, string aCodigoProductoInicial, string aCodigoProductoFinal, string aFechaInicial, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, int aApartirErrorProducto, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            // Resolved before the component call, under the table lock, because it reads the
            // instance's RutaBitacoras.
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaRecostear(aCodigoProductoInicial, aCodigoProductoFinal, aFechaInicial, aIdClasificacion1, aIdClasificacion2, aIdClasificacion3, aIdClasificacion4, aIdClasificacion5, aIdClasificacion6, aApartirErrorProducto, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aRetorno);
            });

            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Same log-path handling as empresaRecostear; counts and code come back the same way.
        /// </summary>
        public ResponseProcesadosErroneos empresaVerificarTiposDeCambio(string aInstancia, int aVerificarTodosLosEjercicios, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaVerificarTiposDeCambio(aVerificarTodosLosEjercicios, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aRetorno);
            });

            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Same log-path handling; the document range arguments are forwarded unchanged.
        /// </summary>
        public ResponseProcesadosErroneos empresaVerificarDocumentos(string aInstancia, string aFechaInicial, string aFechaFinal, int aDoctoModelo, int aValidarSerie, string aSerie, double aFolioInicial, double aFolioFinal, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaVerificarDocumentos(aFechaInicial, aFechaFinal, aDoctoModelo, aValidarSerie, aSerie, aFolioInicial, aFolioFinal, aTipoProceso, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aRetorno);
            });

            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Log path resolved as above; only the code returns.
        /// </summary>
        public int empresaReprocesar(string aInstancia, string aFechaInicial, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aIdProceso, int aMostrarAvance, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

			TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaReprocesar(aFechaInicial, aTipoProceso, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            }); 
            return aRetorno;
        }

        /// <summary>
        /// Log path resolved as above; only the code returns.
        /// </summary>
        public int empresaRecalcularAcumulados(string aInstancia, string aCodigoInicial, string aCodigoFinal, string aFechaInicial, string aFechaFinal, int aEjercicioInicial, int aPeriodoInicial, int aCatalogo, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

			TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaRecalcularAcumulados(aCodigoInicial, aCodigoFinal, aFechaInicial, aFechaFinal, aEjercicioInicial, aPeriodoInicial, aCatalogo, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            }); 
            return aRetorno;
        }

        /// <summary>
        /// Same as empresaVerificarDocumentos plus aEliminarImpresos; counts come back with the
        /// code.
        /// </summary>
        public ResponseProcesadosErroneos empresaEliminarDocumentos(string aInstancia, string aFechaInicial, string aFechaFinal, int aDoctoModelo, int aValidarSerie, string aSerie, double aFolioInicial, double aFolioFinal, int aTipoProceso, int aEliminarImpresos, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaEliminarDocumentos(aFechaInicial, aFechaFinal, aDoctoModelo, aValidarSerie, aSerie, aFolioInicial, aFolioFinal, aTipoProceso, aEliminarImpresos, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aRetorno);
            });

            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Log path resolved as above; aMostrarAvance is placed before the log path in this
        /// component call.
        /// </summary>
        public ResponseProcesadosErroneos empresaCambiarMetodoCosteo(string aInstancia, string aCodigoProductoPrimero, string aCodigoProductoUltimo, string aNombreProductoPrimero, string aNombreProductoUltimo, int aIdValorClasificacion1, int aIdValorClasificacion2, int aIdValorClasificacion3, int aIdValorClasificacion4, int aIdValorClasificacion5, int aIdValorClasificacion6, int aNuevoMetodoCosteo, int aMostrarAvance, string aRutaNombreBitacora,  int aSobreEscribirBitacora, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
			var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaCambiarMetodoCosteo(aCodigoProductoPrimero, aCodigoProductoUltimo, aNombreProductoPrimero, aNombreProductoUltimo, aIdValorClasificacion1, aIdValorClasificacion2, aIdValorClasificacion3, aIdValorClasificacion4, aIdValorClasificacion5, aIdValorClasificacion6, aNuevoMetodoCosteo, aMostrarAvance, vRutaNombreBitacora, aSobreEscribirBitacora, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aRetorno);
            });

            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Thirteen P and thirteen E counters come back one by one into matching response fields,
        /// after the processed and failed totals.
        /// </summary>
        public ResponseEmpresaAfectarSaldosInventarios empresaAfectarSaldosInventarios(string aInstancia, string aFechaInicial, string aFechaFinal, int aTipoProceso, string aRutaNombreBitacora, int aSobreEscribirBitacora, string aNombreEmpresa, int aIdProceso, int aMostrarAvance, int aProcesados, int aErroneos, int aP01, int aP02, int aP03, int aP04, int aP05, int aP06, int aP07, int aP08, int aP09, int aP10, int aP11, int aP12, int aP13, int aE01, int aE02, int aE03, int aE04, int aE05, int aE06, int aE07, int aE08, int aE09, int aE10, int aE11, int aE12, int aE13, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaAfectarSaldosInventarios(aFechaInicial, aFechaFinal, aTipoProceso, vRutaNombreBitacora, aSobreEscribirBitacora, aNombreEmpresa, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aP01, out aP02, out aP03, out aP04, out aP05, out aP06, out aP07, out aP08, out aP09, out aP10, out aP11, out aP12, out aP13, out aE01, out aE02, out aE03, out aE04, out aE05, out aE06, out aE07, out aE08, out aE09, out aE10, out aE11, out aE12, out aE13, out aRetorno);
            });

            return new ResponseEmpresaAfectarSaldosInventarios()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno,
                aP01 = aP01,
                aP02 = aP02,
                aP03 = aP03,
                aP04 = aP04,
                aP05 = aP05,
                aP06 = aP06,
                aP07 = aP07,
                aP08 = aP08,
                aP09 = aP09,
                aP10 = aP10,
                aP11 = aP11,
                aP12 = aP12,
                aP13 = aP13,
                aE01 = aE01,
                aE02 = aE02,
                aE03 = aE03,
                aE04 = aE04,
                aE05 = aE05,
                aE06 = aE06,
                aE07 = aE07,
                aE08 = aE08,
                aE09 = aE09,
                aE10 = aE10,
                aE11 = aE11,
                aE12 = aE12,
                aE13 = aE13
            };
        }

        public int documentoPrepararNuevo(string aInstancia)
        {
            return 0;
        }

        /// <summary>
        /// Log path resolved as above; only the code returns.
        /// </summary>
        public int empresaCerrarEjercicio(string aInstancia, string aRutaNombreBitacora, int aSobreescribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaCerrarEjercicio(vRutaNombreBitacora, aSobreescribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return aRetorno;
        }

        /// <summary>
        /// This operation takes no log file, so no path is resolved.
        /// </summary>
        public int empresaSaldoCero(string aInstancia, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaSaldoCero(aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return aRetorno;
        }

        /// <summary>
        /// Log path resolved as above; counts come back with the code.
        /// </summary>
        public ResponseProcesadosErroneos empresaSaldarRemanentes(string aInstancia, string aCodigoInicial, string aCodigoFinal, string aFechaInicial, string aFechaFinal, int aClienteProveedor, double aMontoEliminacion, int atipoSaldado, int aIdMoneda, int aIdConceptoClienteAbono, int aIdConceptoClienteCargo, int aIdConceptoProveedorAbono, int aIdConceptoProveedorCargo, string aReferencia, string aObservaciones, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaSaldarRemanentes(aCodigoInicial, aCodigoFinal, aFechaInicial, aFechaFinal, aClienteProveedor, aMontoEliminacion, atipoSaldado, aIdMoneda, aIdConceptoClienteAbono, aIdConceptoClienteCargo, aIdConceptoProveedorAbono, aIdConceptoProveedorCargo, aReferencia, aObservaciones, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aRetorno);
            });

            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// The component returns only a code, so the processed and failed counts are fixed at 0.
        /// </summary>
        public ResponseProcesadosErroneos empresaActualizarPreciosVenta(string aInstancia, int aIdListaDePrecio, int aSeleccionEnBase, int aSeleccionCalculo, int aBuscarIVA, double aPorcentajeIncremento, string aNombreMonedaLista, int aIdMonedaImporteBase, double aTipoCambioImporteBase, double aTipoCambioListaPrecios, string aCodigoProductoPrimero, string aNombreProductoPrimero, string aCodigoProductoUltimo, string aNombreProductoUltimo, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaActualizarPreciosVenta(aIdListaDePrecio, aSeleccionEnBase, aSeleccionCalculo, aBuscarIVA, aPorcentajeIncremento, aNombreMonedaLista, aIdMonedaImporteBase, aTipoCambioImporteBase, aTipoCambioListaPrecios, aCodigoProductoPrimero, aNombreProductoPrimero, aCodigoProductoUltimo, aNombreProductoUltimo, aIdClasificacion1, aIdClasificacion2, aIdClasificacion3, aIdClasificacion4, aIdClasificacion5, aIdClasificacion6, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });

            return new ResponseProcesadosErroneos()
            {
                aProcesados = 0,
                aErroneos = 0,
                aRetorno = aRetorno
            };
        }
        /// <summary>
        /// No log file is involved, so no path is resolved; counts come back with the code.
        /// </summary>
        public ResponseProcesadosErroneos empresaCongelarDescongelarExistencias(string aInstancia, string aCodigoInicial, string aCodigoFinal, int aIdAlmacen, int aIdClasificacion1, int aIdClasificacion2, int aIdClasificacion3, int aIdClasificacion4, int aIdClasificacion5, int aIdClasificacion6, int aCongelar, int aMostrarAvance, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaCongelarDescongelarExistencias(aCodigoInicial, aCodigoFinal, aIdAlmacen, aIdClasificacion1, aIdClasificacion2, aIdClasificacion3, aIdClasificacion4, aIdClasificacion5, aIdClasificacion6, aCongelar, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aRetorno);
            });
            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }

        /// <summary>
        /// Log path resolved as above; all reference and name strings are forwarded unchanged.
        /// </summary>
        public ResponseProcesadosErroneos empresaAplicacionInventarioFisico(string aInstancia, int aIdAlmacen, int aIdConceptoEntrada, int aIdConceptoSalida, string aFecha, string aRutaNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, string aReferenciaEntrada, string aObservacionesEntrada, string aReferenciaSalida, string aObservacionesSalida, string aCodigoAlmacen, string aNombreAlmacen, string aNombreDocumentoEntrada, string aNombreDocumentoSalida, int aIdProceso, int aProcesados, int aErroneos, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);
			
			TryComponentCall(aInstancia, (instance) =>
            {
               instance.Comercial.empresaAplicacionInventarioFisico(aIdAlmacen, aIdConceptoEntrada, aIdConceptoSalida, aFecha, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aReferenciaEntrada, aObservacionesEntrada, aReferenciaSalida, aObservacionesSalida, aCodigoAlmacen, aNombreAlmacen, aNombreDocumentoEntrada, aNombreDocumentoSalida, aInstancia, aIdProceso, gUrlSesiones, out aProcesados, out aErroneos, out aRetorno);
            });
            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }
        /// <summary>
        /// The log path from atPtrNombreBitacora is resolved like the others; only the code
        /// returns.
        /// </summary>
        public int empresaCrearPrepolizas(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, short aFiltroConceptoDocumento, int aIdConceptoDocumento, short aDoctosAContabilizar, string atPtrFechaContabilizacion, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aConservarNumPol, int aPagosBANCOSi, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, atPtrNombreBitacora);

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaCrearPrepolizas(atPtrFechaInicial, atPtrFechaFinal, aFiltroConceptoDocumento, aIdConceptoDocumento, aDoctosAContabilizar, atPtrFechaContabilizacion, vRutaNombreBitacora, aSobreEscribirBitacora, aConservarNumPol, aPagosBANCOSi, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return aRetorno;
        }
        /// <summary>
        /// aRutaTXT also goes through DeterminarRutaBitacora, so the text file lands in the
        /// instance's log folder under its bare file name.
        /// </summary>
        public int empresaCrearPolizasTXT(string aInstancia, int aTresDigTP, int aTipoPol, string aFechaInicial, string aFechaFinal, int aNumPolInicial, int aNumPolFinal, int aGenerarBaseGravable, int aGenerarControlIVA, int aNivelDeDetalle, string aRutaTXT, int aFormato, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaTXT = DeterminarRutaBitacora(aInstancia, aRutaTXT);
            
            TryComponentCall(aInstancia, (instance) =>
            {
                 instance.Comercial.empresaCrearPolizasTXT(aTresDigTP, aTipoPol, aFechaInicial, aFechaFinal, aNumPolInicial, aNumPolFinal, aGenerarBaseGravable, aGenerarControlIVA, aNivelDeDetalle, vRutaTXT, aFormato, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return aRetorno;
        }
        /// <summary>
        /// Log path resolved as above; only the code returns.
        /// </summary>
        public int empresaDescontabilizar(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, int aIdConceptoDocumento, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, atPtrNombreBitacora);

             TryComponentCall(aInstancia, (instance) =>
            {
                 instance.Comercial.empresaDescontabilizar(atPtrFechaInicial, atPtrFechaFinal, aIdConceptoDocumento, vRutaNombreBitacora, aSobreEscribirBitacora, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return aRetorno;
        }
        /// <summary>
        /// Counts are out values placed in the middle of the component's argument list; they come
        /// back with the code.
        /// </summary>
        public ResponseProcesadosErroneos empresaCargarCausacionIvaLorleRel(string aInstancia, string atPtrFechaInicial, string atPtrFechaFinal, int TipoPoliza, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aProcesados, int aErroneos, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, atPtrNombreBitacora);
            
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaCargarCausacionIvaLorleRel(atPtrFechaInicial, atPtrFechaFinal, TipoPoliza, aPolizaInicial, aPolizaFinal, vRutaNombreBitacora, aSobreEscribirBitacora, out aProcesados, out  aErroneos, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }
        /// <summary>
        /// Same as empresaCargarCausacionIvaLorleRel plus aNivelDeDetalle first.
        /// </summary>
        public ResponseProcesadosErroneos empresaCargarControlIvaLorleRel(string aInstancia, int aNivelDeDetalle, string atPtrFechaInicial, string atPtrFechaFinal, int aTipoPoliza, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aProcesados, int aErroneos, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, atPtrNombreBitacora);
            
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaCargarControlIvaLorleRel(aNivelDeDetalle, atPtrFechaInicial, atPtrFechaFinal, aTipoPoliza, aPolizaInicial, aPolizaFinal, vRutaNombreBitacora, aSobreEscribirBitacora, out aProcesados, out aErroneos, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return new ResponseProcesadosErroneos()
            {
                aProcesados = aProcesados,
                aErroneos = aErroneos,
                aRetorno = aRetorno
            };
        }
        /// <summary>
        /// Reuses ResponseEmpresaAfectarSaldosInventarios but fills only the first five P and E
        /// counters; the rest and the totals keep their defaults.
        /// </summary>
        public ResponseEmpresaAfectarSaldosInventarios empresaCrearPolizas(string aInstancia, int aContSimul, short aTipoPol, string atPtrFechaInicial, string atPtrFechaFinal, int aPolizaInicial, int aPolizaFinal, string atPtrNombreBitacora, int aSobreEscribirBitacora, int aP01, int aP02, int aP03, int aP04, int aP05, int aE01, int aE02, int aE03, int aE04, int aE05, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, atPtrNombreBitacora);
            
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaCrearPolizas(aContSimul, aTipoPol, atPtrFechaInicial, atPtrFechaFinal, aPolizaInicial, aPolizaFinal, vRutaNombreBitacora, aSobreEscribirBitacora, out aP01, out aP02, out aP03, out aP04, out aP05, out aE01, out aE02, out aE03, out aE04, out aE05, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return new ResponseEmpresaAfectarSaldosInventarios()
            {
                aP01 = aP01,
                aP02 = aP02,
                aP03 = aP03,
                aP04 = aP04,
                aP05 = aP05,
                aE01 = aE01,
                aE02 = aE02,
                aE03 = aE03,
                aE04 = aE04,
                aE05 = aE05,
                aRetorno = aRetorno
            };
        }
        /// <summary>
        /// Source and destination paths are forwarded without rewriting, unlike the log paths
        /// elsewhere.
        /// </summary>
        public int empresaRespaldarRestaurar(string aInstancia, string aUbicacionFuente, string aUbicacionDestino, int aModointeraccion, int aCompactar, int aOperacion, string aGuidSessionStamping, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaRespaldarRestaurar(aUbicacionFuente, aUbicacionDestino, aModointeraccion, aCompactar, aOperacion, aGuidSessionStamping, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return aRetorno;
        }

        public string empresaGetXMLDocumento(string aInstancia, int aIdDocumento, string aCampos, string aXML)
        {
            // Starts at 1, so an unknown instance counts as a failure and yields an empty string.
            int lRetorno = 1;
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaGetXMLDocumento(aIdDocumento, aCampos, out aXML, out lRetorno);
            });

            // Any positive code clears the XML; zero or a negative code keeps what the component
            // returned.
            if (lRetorno > 0)
            {
                aXML = "";
            }       
			return aXML;
        }

        /// <summary>
        /// The file source and options are forwarded unchanged; only the code returns.
        /// </summary>
        public int empresaImportarArchivosSat(string aInstancia, string aFtp,int aDescomprimir, int aMostrarAvance, int aIdProceso, int aRetorno)
        {
            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.empresaImportarArchivosSat(aFtp, aDescomprimir, aMostrarAvance, aInstancia, aIdProceso, gUrlSesiones, out aRetorno);
            });
            return aRetorno;
        }

        #endregion Comercial

        #region Sistema
        /// <summary>
        /// Builds the target folder on this machine before saving. It runs under the lock because
        /// it reads the shared path fields.
        /// </summary>
        public int sistemaGuardarArchivo(string aInstancia, string aAliasEmpresa, string aRutaArchivo, string aNombreArchivo, string aArchivo, int aRetorno)
        {
            string lRutaArchivo;

            lock (m_instances)
            {
                // Both separator styles are accepted; only the last segment is used below.
                var lPartesRutaArchivo = aRutaArchivo.Split('\\', '/');

                // Case-sensitive match. For BINARIOS, aRutaArchivo is ignored and the binaries
                // folder is the whole path.
                if(aAliasEmpresa.Equals("BINARIOS"))
                {
                    lRutaArchivo = gRutaBinarios;
                }
                else
                {
                    // Example: aRutaArchivo "D:\data\Empresa1" gives gRutaEmpresas + "\Empresa1";
                    // a trailing separator leaves an empty last segment, so only the data folder
                    // plus a backslash remains.
                    lRutaArchivo = gRutaEmpresas + "\\" + lPartesRutaArchivo[lPartesRutaArchivo.Length - 1];
                }
            }
            
            TryComponentCall(aInstancia, (instance) =>
           {
               instance.Comercial.sistemaGuardarArchivo(aAliasEmpresa, lRutaArchivo, aNombreArchivo, aArchivo, out aRetorno);
           });
            
            return aRetorno;
        }

        /// <summary>
        /// Resolves the folder exactly as sistemaGuardarArchivo does, then forwards the five
        /// fingerprints; the file content comes back in aCadena.
        /// </summary>
        public ResponseCadenaITabla sistemaLeerAchivo(string aInstancia, string aAliasEmpresa, string aRutaArchivo, string aNombreArchivo, uint aFingerPrint1, uint aFingerPrint2, uint aFingerPrint3, uint aFingerPrint4, uint aFingerPrint5, string aArchivo, int aRetorno)
        {
            string lRutaArchivo;
            lock (m_instances)
            {
                var lPartesRutaArchivo = aRutaArchivo.Split('\\', '/');

                if (aAliasEmpresa.Equals("BINARIOS"))
                {
                    lRutaArchivo = gRutaBinarios;
                }
                else
                {
                    lRutaArchivo = gRutaEmpresas + "\\" + lPartesRutaArchivo[lPartesRutaArchivo.Length - 1];
                }
            }

            TryComponentCall(aInstancia, (instance) =>
            {
                instance.Comercial.SistemaLeerAchivo(aAliasEmpresa, lRutaArchivo, aNombreArchivo, aFingerPrint1, aFingerPrint2, aFingerPrint3, aFingerPrint4, aFingerPrint5, out aArchivo, out aRetorno);
            });
            return new ResponseCadenaITabla()
            {
                aCadena = aArchivo,
                aRetorno = aRetorno
            };
        }

		/// <summary>
		/// Returns the byte length of a log file in the instance's log folder, or 0 if it does not
		/// exist, the same as for an empty file.
		/// </summary>
		public int getLongitudBitacora(string aInstancia, string aRutaNombreBitacora)
		{
			var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

			if (System.IO.File.Exists(vRutaNombreBitacora))
			{
				// Opened read-only just to read the length and closed right away.
				var vInfoBitacora = new System.IO.FileStream(vRutaNombreBitacora, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				int vLongitud = (int)vInfoBitacora.Length;
				vInfoBitacora.Close();
				return vLongitud;
			}
			return 0;
		}

		/// <summary>
		/// Returns the whole log file as one array, or an empty array if the file does not exist.
		/// </summary>
		public byte[] getBitacora(string aInstancia, string aRutaNombreBitacora)
		{
			var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

			if (System.IO.File.Exists(vRutaNombreBitacora))
			{
				var vBitacora = new System.IO.BinaryReader(System.IO.File.Open(vRutaNombreBitacora, System.IO.FileMode.Open, System.IO.FileAccess.Read));
				vBitacora.BaseStream.Position = 0;
				// Reads the entire stream length in one call; the int conversion limits this to
				// files under 2 GB.
				var vPaquete = vBitacora.ReadBytes(Convert.ToInt32(vBitacora.BaseStream.Length));
				vBitacora.Close();
				return vPaquete;
			}
			return new byte[0];
		}

		/// <summary>
		/// Writes aBitacora to a file name resolved like any log path, replacing any existing file.
		/// Returns 0 on success and 1 on an IOException; other exceptions, such as a denied access,
		/// propagate.
		/// </summary>
		public int enviarArchivo(string aInstancia, string aRutaNombreBitacora, byte[] aBitacora)
		{
			var vRutaNombreBitacora = DeterminarRutaBitacora(aInstancia, aRutaNombreBitacora);

			try
			{
				var vBitacora = new System.IO.BinaryWriter(System.IO.File.Open(vRutaNombreBitacora, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite));
				vBitacora.Write(aBitacora);
				vBitacora.Close();
				return 0;
			}
			catch (System.IO.IOException)
			{
				return 1;
			}
		}
        #endregion Sistema

        #region Utils

        /// <summary>
        /// Looks up an instance and runs a void component call on it. CallerMemberName supplies the
        /// public method's name for the log messages.
        /// </summary>
        private void TryComponentCall(string instanceId, Action<ComponentInstance> componentCall, [System.Runtime.CompilerServices.CallerMemberName] string callerName = "")
        {
            ComponentInstance instance;
            lock (m_instances)
            {
                // Only the lookup is locked; the component call below runs unlocked, so a slow
                // call on one instance does not block callers of other instances.
                m_instances.TryGetValue(instanceId, out instance);
            }
            LogInformation("Calling method {0} on instance: {1}", callerName, instanceId);
            
            if (instance != null)
            {
                try
                {
                    componentCall(instance);
                }
                catch (Exception ex)
                {
                    // Any exception from a component ends the instance: it is removed and its
                    // process killed before the exception is rethrown, so later calls with this ID
                    // fall into the missing-instance branch.
                    UnRegisterInstance(instanceId);
                    LogError("Error calling method: {0} on instance: {1} - Message: {2}", callerName, instanceId, ex.Message);
                    throw ex;
                }
            }
            else
            {
                // A missing instance is not treated as an error: out values captured by the lambda
                // keep the caller's inputs.
                LogWarning("Instance: {0} does not exist anymore, call to {1} was ignored", instanceId, callerName);
            }
        }

        /// <summary>
        /// Same as the void overload, but returns the component's result, or defaultReturnValue
        /// when the instance is unknown.
        /// </summary>
        private T TryComponentCall<T>(string instanceId, Func<ComponentInstance, T> componentCall, T defaultReturnValue, [System.Runtime.CompilerServices.CallerMemberName] string callerName = "")
        {
            ComponentInstance instance;
            lock (m_instances)
            {
                m_instances.TryGetValue(instanceId, out instance);
            }     
            
            LogInformation("Calling method {0} on instance: {1}", callerName, instanceId);
            
            T returnValue;
            if (instance != null)
            {
                try
                {                   
                    returnValue = componentCall(instance);
                }
                catch (Exception ex)
                {
                    UnRegisterInstance(instanceId);
                    LogError("Error calling method: {0} on instance: {1} - Message: {2}", callerName, instanceId, ex.Message);
                    throw ex;
                }
            }
            else
            {
                LogWarning("Instance: {0} does not exist anymore, call to {1} was ignored", instanceId, callerName);
                // Callers pass their own aRetorno here, so the client gets back the code it sent.
                return defaultReturnValue;
            }

            return returnValue;
        }

        #region Log

        void LogError(string message, params object[] args)
        {
        }

        void LogInformation(string message, params object[] args)
        {
        }

        void LogWarning(string message, params object[] args)
        {
        }

        /// <summary>
        /// Asks the component for the ID of the process it runs in, so that UnRegisterInstance can
        /// kill it later; returns 0 if the instance is unknown.
        /// </summary>
        private int GetInstancesProcessId(string instanceId)
        {
            string result = string.Empty;
            int processID = 0;

            TryComponentCall(instanceId, (instance) =>
            {
                // For this function name, the out parameter that usually carries the return code
                // carries the process ID; the result string is discarded.
                instance.Comercial.ProcesarUnaFuncion("GetProcessId", "", "", out result, out processID);
            });

            return processID;
        }

        #endregion Log

        /// <summary>
        /// Removes an instance and kills its process; an unknown ID is only logged, so repeated
        /// calls do nothing.
        /// </summary>
        public void UnRegisterInstance(string instanceId)
        {
            ComponentInstance instance;
            lock (m_instances)
            {
                if (m_instances.TryGetValue(instanceId, out instance))
                {
                    m_instances.Remove(instanceId);
                    LogInformation("Instance {0} was successfully removed", instanceId);
                }
                else
                {
                    LogWarning("Instance {0} was not found in instances collection", instanceId);
                }
            }

            // The kill happens outside the lock, so a slow kill does not hold up other callers.
            if (instance != null)
            {
                TerminateInstanceProcess(instance);
            }
        }

        /// <summary>
        /// Any failure to find or kill the process is caught and only logged, so unregistering does
        /// not throw from here.
        /// </summary>
        private void TerminateInstanceProcess(ComponentInstance instance)
        {
            try
            {
                LogInformation("Triying to terminate process {0} of instance {1}", instance.ProcessId, instance.Id);
                Process processToTerminate = Process.GetProcessById(instance.ProcessId);
                processToTerminate.Kill();
                LogInformation("Process {0} of instance {1} successfully terminated", instance.ProcessId, instance.Id);
            }
            catch (Exception ex)
            {
                LogError("Error terminating process: {0} - Message: {1}", instance.ProcessId, ex.Message);
            }
        }

		/// <summary>
		/// Maps a caller-supplied log path to a file in the instance's log folder, or in TEMP for
		/// an unknown ID; only the file name part of the caller's path is kept.
		/// </summary>
		private string DeterminarRutaBitacora(string instanceId, string aRutaNombreBitacora)
		{
            lock (m_instances)
            {
                // Finds the last backslash, slash or colon; with none, -1 + 1 = 0 keeps the whole
                // string. "C:\logs\rec.txt" gives "rec.txt", and with RutaBitacoras "D:\Emp\" the
                // result is "D:\Emp\rec.txt".
                var vPosicionNombreArchivo = aRutaNombreBitacora.LastIndexOfAny(new[] { '\\', '/', ':' });
                var vCtrlInstancia = new ComponentInstance();

                if (m_instances.TryGetValue(instanceId, out vCtrlInstancia))
                {
                    // RutaBitacoras already ends in a backslash, so no separator is added.
                    return vCtrlInstancia.RutaBitacoras + aRutaNombreBitacora.Substring(vPosicionNombreArchivo + 1);
                }
                else
                {
                    // gRutaBitacoraTMP also ends in a backslash.
                    return (gRutaBitacoraTMP + aRutaNombreBitacora.Substring(vPosicionNombreArchivo + 1));
                }
            }
		}
        #endregion Utils

        #region [Metodos Privados]
        /// <summary>
        /// Reads the binaries and data directories from the product's registry key, trying the
        /// 32-bit-on-64-bit view first and then the native one, and builds the sessions URL from
        /// configuration.
        /// </summary>
        private void InicializarRutas()
        {
            //Donde está Ralvotor
            string vRutaBinarios;
            try
            {
                vRutaBinarios = "";
                //Instalación estándar x64   
                vRutaBinarios = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Computación en Acción, SA CV\LORLEREL I Comercial", "DIRECTORIOBASE", "");

                // GetValue returns null when the key is missing and the "" default when only the
                // value is missing; both cases fall through to the second key.
                if (string.IsNullOrEmpty(vRutaBinarios) || vRutaBinarios == "")
                {
                    //Instalación estándar x32
                    vRutaBinarios = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Computación en Acción, SA CV\LORLEREL I Comercial", "DIRECTORIOBASE", "");
                }
            }
            catch
            {
                // Any registry error leaves the path empty instead of failing construction.
                vRutaBinarios = "";
            }

            string vRutaEmpresas;
            try
            {
                vRutaEmpresas = "";
                //Instalación estándar x64   
                vRutaEmpresas = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Computación en Acción, SA CV\LORLEREL I Comercial", "DIRECTORIODATOS", "");

                if (string.IsNullOrEmpty(vRutaEmpresas) || vRutaEmpresas == "")
                {
                    //Instalación estándar x32
                    vRutaEmpresas = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Computación en Acción, SA CV\LORLEREL I Comercial", "DIRECTORIODATOS", "");
                }
            }
            catch
            {
                vRutaEmpresas = "";
            }

            // TEMP is read once; if it is unset, the result is just a backslash.
            gRutaBitacoraTMP = Environment.GetEnvironmentVariable("TEMP") + "\\";

            gRutaEmpresas = vRutaEmpresas;
            gRutaBinarios = vRutaBinarios;
            gUrlSesiones = new Uri(new ConfigurationManagement.Config(false).GetValueToString("ConfigurationClient", "SaciClient", "SaciEndPoint")).GetLeftPart(UriPartial.Authority) + "/dalriren/ralvotor";
            LogInformation("create session------ y empresa base");
        }

        #endregion
    }
}
