/*
 * Holds mail server settings as plain properties: service and server names, host, a port kept as a
 * string, two SSL flags and credentials.
 */
using System.Web;

namespace HttpDefault.App_Code
{
    public class EmailItem
    {
        public string mailService { get; set; }
        public string servername { get; set; }
        public string smtp { get; set; }  
        public string port { get; set; }
        public bool enableSSL { get; set; }
        public bool implicitSSL { get; set; }
        public string username { get; set; }        
        public string password { get; set; }
    }
}
