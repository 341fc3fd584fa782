/*
 * Lists binding choices: Basic and Web, their SSL variants, and Empty.
 */
namespace Dalriren.Com.Communication
{
    public enum SaciBindingType
    {
        Basic,
        Web,
        SSLBasic,
        SSLWeb,
        Empty
    }
    
}
