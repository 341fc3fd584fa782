using System.ServiceModel;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;

namespace SessionsServices
{
    /// <summary>
    /// The SACi session service, hosted by the server through ServiceLoader.xml. Its client is
    /// TorvoTo.SessionsServices.SessionServicesClient (046).
    /// </summary>
    [ServiceContract]
    public interface ISessionServices
    {
        [OperationContract]
        void Ping();

        [OperationContract]
        Session[] GetSessions();

        [OperationContract]
        void SetValue(Session session, string name, string value);

        [OperationContract]
        void SetValueExt(Session session, string name, string value);

        [OperationContract]
        string GetValue(Session session, string name);

        [OperationContract]
        string GetValueExt(Session session, string name, int chunk);

        [OperationContract]
        void RemoveValue(string strsession, string name);

        [OperationContract]
        int GetValueLength(Session session, string name);

        [OperationContract]
        string[] GetValues(Session session);

        [OperationContract]
        Session SetSession(Session session);

        [OperationContract]
        void Release(Session session);

        [OperationContract]
        Session GetSession(Session session);

        [OperationContract]
        void SetValueObSession(Session session, string name, ObSession value);

        [OperationContract]
        ObSession GetValueObSession(Session session, string name);
    }
}
