// Stands in for the SACi sign-in service (its contract is 046's TorvoTo.SecurityService.ISecurityServices;
// the service itself is not in the project). Hosted by the server through ServiceLoader.xml.
using System;
using System.ServiceModel;
using SaciEntities.Sessions;

namespace SecurityServices
{
    [ServiceContract]
    public interface ISecurityServices
    {
        [OperationContract]
        Session Login(Session session);

        [OperationContract]
        void Release(Session session);

        [OperationContract]
        bool Authorize(string guidSession, Guid guidFeature);
    }
}
