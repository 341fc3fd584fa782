/*
 * A WCF service behavior that adds itself as the error handler of the host's channel dispatchers.
 * An exception thrown by a SOAP operation then reaches the client as a fault built from the
 * exception's message alone. The binding-parameter and validation hooks are empty because
 * IServiceBehavior requires them.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Dalriren.Com.Communication
{
    /// <summary>
    /// Answers an exception that a SOAP operation throws with a fault that carries its message alone, not
    /// its type or stack trace.
    /// </summary>
    class SaciErrorHandler : IErrorHandler, IServiceBehavior
    {
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            // The fault reuses the action of the incoming request, read from the current
            // OperationContext.
            fault = Message.CreateMessage(version, new FaultCode("InternalServiceFault", "http://schemas.microsoft.com/net/2005/12/windowscommunicationfoundation/dispatcher"), error.Message, OperationContext.Current.IncomingMessageHeaders.Action);
        }

        public bool HandleError(Exception error)
        {
            // Returning false tells WCF the error was not handled here, so its default handling of
            // the session and instance context still applies.
            return false;
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // The as-cast with ?. skips any dispatcher that is not a ChannelDispatcher, so no
            // handler is added to it.
            foreach (ChannelDispatcherBase dispatcher in serviceHostBase.ChannelDispatchers)
            {
                (dispatcher as ChannelDispatcher)?.ErrorHandlers.Add(this);
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
