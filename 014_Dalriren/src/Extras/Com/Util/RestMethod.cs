/*
 * Names four HTTP request methods: GET, PUT, POST and DELETE.
 */
namespace Dalriren.Extras.Com.Util
{
    public enum RestMethod
    {
        GET,
        PUT,
        POST,
        DELETE
    }
}
