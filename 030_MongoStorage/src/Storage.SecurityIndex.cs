using System;
using System.Collections.Generic;
using System.Reflection;
using SaciEntities.Security;
using DSLCommon;
using System.Data;
using System.Xml.Serialization;
using StorageInterface;
using SaciLog;
using System.Collections.Concurrent;

namespace MongoStorage
{
    /// <summary>
    /// Online Signature data storage where Mongo is used as DB.
    /// </summary>
    public partial class Storage : DigitalStorageBase
    {
        /// <summary>
        /// Asignación de información de seguridad en el índice raiz.
        /// </summary>
        /// <param name="indexSecurity">Información de seguridad del FirmaDocId asociado al Documento</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetSecurityIndex(StorageBaseEntities.IndexSecurityMember indexSecurity)
        {
            // Stays empty when no tag of type Owner is sent, so the assignment log then shows an
            // empty name in quotes.
            string owner = "";
            try
            {

                // Read on every call, so a changed indexLocationPath setting applies to the next
                // call.
                String indexLocationPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                dynamic indexRepository = null;
                dynamic mongoComunication = null;
                Logger.Write(new LogEntry(
                        mongoComunication.GetIsmBackFileStatusMessage(indexLocationPath,
                            indexSecurity.index, "SetSecurityIndex"),
                        "General", LogLevel.Standard, TimingLevel.Low, TraceEventType.Information, "DigitalStorage"));

                // The status message is written before and after this call with the same
                // arguments, so the two log entries bracket the repository write.
                indexRepository.SetSecurityIndex(indexSecurity);

                Logger.Write(new LogEntry(
                        mongoComunication.GetIsmBackFileStatusMessage(indexLocationPath,
                            indexSecurity.index, "SetSecurityIndex"),
                        "General", LogLevel.Standard, TimingLevel.Low, TraceEventType.Information, "DigitalStorage"));

                //Se busca el owner que se haya enviado
                foreach (StorageBaseEntities.MemberTag tag in indexSecurity.member.MemberTags)
                {
                    // Only the first Owner tag counts; any later Owner tags are ignored because of
                    // the break below.
                    if (tag.type == StorageBaseEntities.MemberTagType.Owner)
                    {
                        owner = tag.text;
                        break;
                    }
                }

                //Se hace un Log para monitorear a quien se le asigna el archivo
                Logger.Write(new LogEntry("Se asignó el owner \"" + owner + "\" al index " + indexSecurity.index, "Exception", LogLevel.Standard, TimingLevel.Low, TraceEventType.Information, "DigitalStorage"));
            }
            catch (Exception ex)
            {
                // The error is recorded under this method's name before it propagates, so callers
                // still receive the exception.
                DSLErrorHandler.WriteError(ex, MethodInfo.GetCurrentMethod().Name);
                throw ex;
            }
        }

        /// <summary>
        /// Asignación de información de seguridad en un índice de firma específico
        /// </summary>
        /// <param name="indexSecurity">Información de seguridad del FirmaDocId asociado al Documento</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetSecurityIndexMetadata(string guidSession, StorageBaseEntities.IndexSecurityMember indexSecurity)
        {
            // Same owner rule as SetSecurityIndex: empty when no Owner tag is present, first one
            // wins otherwise.
            string owner = "";
            try
            {
                // The session is loaded first, so a call with a guidSession that cannot be loaded
                // fails before anything is written to the index.
                SaciEntities.Sessions.Etc.ObSession session = SessionLoad(guidSession, MethodInfo.GetCurrentMethod());

                String indexLocationPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                dynamic indexRepository = null;
                dynamic mongoComunication = null;
                Logger.Write(new LogEntry(
                        mongoComunication.GetIsmBackFileStatusMessage(indexLocationPath,
                            indexSecurity.index, "SetSecurityIndexMetadata"),
                        "General", LogLevel.Standard, TimingLevel.Low, TraceEventType.Information, "DigitalStorage"));

                indexRepository.SetSecurityIndex(indexSecurity);

                Logger.Write(new LogEntry(
                        mongoComunication.GetIsmBackFileStatusMessage(indexLocationPath,
                            indexSecurity.index, "SetSecurityIndexMetadata"),
                        "General", LogLevel.Standard, TimingLevel.Low, TraceEventType.Information, "DigitalStorage"));

                //Se busca el owner que se haya enviado
                foreach (StorageBaseEntities.MemberTag tag in indexSecurity.member.MemberTags)
                {
                    // Stops at the first Owner tag, as in SetSecurityIndex.
                    if (tag.type == StorageBaseEntities.MemberTagType.Owner)
                    {
                        owner = tag.text;
                        break;
                    }
                }

                //Se hace un Log para monitorear a quien se le asigna el archivo
                Logger.Write(new LogEntry("Se asignó el owner \"" + owner + "\" al index " + indexSecurity.index + " (SetSecurityIndexMetadata)", "Exception", LogLevel.Standard, TimingLevel.Low, TraceEventType.Information, "DigitalStorage"));
            }
            catch (Exception ex)
            {
                // Unlike SetSecurityIndex, errors end here and are not rethrown, so a caller
                // cannot tell from the call alone whether the security information was stored.
                Console.WriteLine("Ocurrió un error al asignar información del índice");
                DSLErrorHandler.HandleError(ex, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Obteniendo información de seguridad en un índice de firma específico
        /// </summary>
        /// <param name="index">Índice de firma</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<StorageBaseEntities.IndexSecurityMember> GetSecurityIndex(string index)
        {
            // The setting is read but not passed to the repository, so this result does not depend
            // on indexLocationPath.
            String indexLocationPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexRepository = null;
            return indexRepository.GetSecurityIndex(index);
        }

        /// <summary>
        /// Obtención de información de seguridad en un índice de firma específico
        /// </summary>
        /// <param name="guidSession">GUID de la Sesión existente.</param>
        /// <param name="index">Índice de firma</param>
        [Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<StorageBaseEntities.IndexSecurityMember> GetSecurityIndexSession(string guidSession, string index)
        {

            // Loading the session before the lookup means the query only runs once the guidSession
            // has been loaded. Apart from that step, the result comes from the same repository
            // call as GetSecurityIndex.
            SaciEntities.Sessions.Session session = SessionLoaded(guidSession, MethodInfo.GetCurrentMethod());

            String indexLocationPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic indexRepository = null;
            return indexRepository.GetSecurityIndex(index);
        }
    }
}
