/*
 * Gates WCF service operations on the caller's IP address. The attribute goes on an operation and
 * replaces that operation's dispatch invoker with a wrapper that runs a check before each
 * synchronous call. The wrapper tells SOAP requests from REST requests by the message envelope
 * version. It copies the request headers and the remote endpoint address into a dictionary and
 * passes that dictionary to an IPValidator. If the check passes, the call goes on to the original
 * invoker; if not, the denied address is logged and a fault is thrown, while the other invoker
 * members forward unchanged.
 */
using SaciLog;
using SecurityManager.Validators;
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace SecurityManager
{
    /// <summary>
    /// It can only target methods, and WCF applies it as an operation behavior because it
    /// implements IOperationBehavior.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AuthorizePermissions : Attribute, IOperationBehavior
    {
        private readonly string[] _permissionsNeeded;

        public AuthorizePermissions(params string[] permissionsNeeded)
        {
            _permissionsNeeded = permissionsNeeded;
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Wraps whatever invoker the dispatcher already holds, so the real method still runs,
            // but only from inside the check.
            dispatchOperation.Invoker = new AuthorizePermissionssInvoker(dispatchOperation.Invoker, _permissionsNeeded);
        }

        /// <summary>
        /// The remaining interface members do nothing, so only the service side is altered.
        /// </summary>
        public void Validate(OperationDescription operationDescription)
        { }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        { }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        { }
    }

    public class AuthorizePermissionssInvoker : IOperationInvoker
    {
        private readonly IOperationInvoker _invoker;
        private readonly string[] _permissionsNeeded;

        public AuthorizePermissionssInvoker(IOperationInvoker invoker, string[] permissionsNeeded)
        {
            _invoker = invoker;
            _permissionsNeeded = permissionsNeeded;
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            bool result = false;
            // SOAP and REST requests both arrive as a Message, and the envelope version separates
            // them: a binding that is not SOAP reports a version other than Soap11 or Soap12.
            Message requestMessage = OperationContext.Current.RequestContext.RequestMessage;
            if (requestMessage.Version.Envelope == EnvelopeVersion.Soap11 || requestMessage.Version.Envelope == EnvelopeVersion.Soap12)
            {
                Console.WriteLine("\nPetición SOAP detectada:");
                result = validateSOAPService(requestMessage);
            }
            else
            {
                Console.WriteLine("\nPetición REST detectada: " + requestMessage.Properties.Via.AbsoluteUri);
                result = validateRESTService(requestMessage);
            } 


            // On denial the wrapped invoker is never called and the client gets a FaultException;
            // throwing leaves outputs unassigned, which C# permits.
            if (result)
            {
                return _invoker.Invoke(instance, inputs, out outputs);
            }
            else
                throw new FaultException("Acceso denegado.");
        }

        public object[] AllocateInputs()
        {
            return _invoker.AllocateInputs();
        }

        /// <summary>
        /// The asynchronous pair forwards directly to the wrapped invoker, so the IP check runs
        /// only in Invoke.
        /// </summary>
        public System.IAsyncResult InvokeBegin(object instance, object[] inputs, System.AsyncCallback callback, object state)
        {
            return _invoker.InvokeBegin(instance, inputs, callback, state);
        }

        public object InvokeEnd(object instance, out object[] outputs, System.IAsyncResult result)
        {
            return _invoker.InvokeEnd(instance, out outputs, result);
        }

        public bool IsSynchronous
        {
            get { return _invoker.IsSynchronous; }
        }

        //WCF SOAP
        private bool validateSOAPService(Message requestMessage)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            IValidator validator = new IPValidator();

            string clientIP = getIPConsumer(requestMessage);

            // Headers are read by index, and GetHeader<string> throws for a header whose content
            // is not a plain string, so that header is skipped. If a header name repeats, the last
            // value wins.
            for (int i = 0; i < requestMessage.Headers.Count; i++)
            {
                try
                {
                    parameters[requestMessage.Headers[i].Name] = requestMessage.Headers.GetHeader<string>(i);
                }
                catch (Exception)
                {
                    // Cabecera estructurada (no texto): se omite
                }
            }
            // This is written after the header loop, so the real remote address replaces any
            // incoming header that is also named ipConsumer.
            parameters["ipConsumer"] = clientIP;

            validator.inicializeData(parameters);
            bool result = validator.validate();

            if(!result)
            {
                Logger.WriteError("Acceso Denegado. La dirección " + parameters["ipConsumer"] + " no se encuentra en la lista de IP's permitidas para el consumo de servicios");
            }

            return result;
        }

        //WCF REST
        private bool validateRESTService(Message requestMessage)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            IValidator validator = new IPValidator();

            // The HTTP request property is present only when the message came over HTTP; without
            // it, no headers and no address are collected.
            HttpRequestMessageProperty httpRequestProperty = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;


            if (httpRequestProperty != null)
            {
                HttpRequestMessageProperty requestMessageProperty = requestMessage.Properties["httpRequest"] as HttpRequestMessageProperty;
                if (httpRequestProperty != null)
                {
                    // Each HTTP header becomes a dictionary entry, and ipConsumer is set
                    // afterwards so that a header with that name cannot replace the endpoint
                    // address.
                    foreach (String key in requestMessageProperty.Headers.AllKeys)
                        parameters[key] = httpRequestProperty.Headers[key];
                    parameters["ipConsumer"] = getIPConsumer(requestMessage);
                }
            }

            validator.inicializeData(parameters);
            bool result = validator.validate();

            if (!result)
            {
                Logger.WriteError("Acceso Denegado. La dirección " + parameters["ipConsumer"] + " no se encuentra en la lista de IP's permitidas para el consumo de servicios");
            }

            return result;
        }

        /// <summary>
        /// Returns the address from RemoteEndpointMessageProperty, or an empty string when the
        /// request has no such property.
        /// </summary>
        private string getIPConsumer(Message requestMessage)
        {
            string clientIP = string.Empty;

            if (requestMessage.Properties.ContainsKey(RemoteEndpointMessageProperty.Name))
            {
                RemoteEndpointMessageProperty endpoint = (RemoteEndpointMessageProperty)requestMessage.Properties[RemoteEndpointMessageProperty.Name];

                clientIP = endpoint.Address;
            }

            return clientIP;
        }
    }
}
