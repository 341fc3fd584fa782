/*
 * Data-contract holder for a server, port, user, password and folder name. ProxyConfiguration
 * fills all of them but FolderName.
 */
using System.Runtime.Serialization;

namespace UploadValidations.Entities
{
    [DataContract]
    public class ConnectionSettings
    {

        private int _port;
        /// <summary>
        /// Every property carries DataMember, so all five are included when serialized as a data
        /// contract.
        /// </summary>
        [DataMember]
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        private string _user;
        [DataMember]
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        private string _password;
        [DataMember]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private string _server;
        [DataMember]
        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        private string _folderName;
        [DataMember]
        public string FolderName
        {
            get { return _folderName; }
            set { _folderName = value; }
        }

    }
}
