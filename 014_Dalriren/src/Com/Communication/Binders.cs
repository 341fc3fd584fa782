/*
 * Lists binding kinds, each paired with a text name through a StringValue attribute.
 */
namespace Dalriren.Com.Communication
{
    public enum Binders
    {
        [StringValue("BasicHttpBinding")]
        BasicHttp,
        [StringValue("WebHttpBinding")]
        WebHttp,
        [StringValue("Empty")]
        Empty
    }
}
