/*
 * Lists three service host kinds: SOAPHost, WebHost and an Empty member.
 */
namespace Dalriren.Com.Communication
{
    public enum SaciServiceHostType
    {
        SOAPHost, WebHost, Empty
    }
}
