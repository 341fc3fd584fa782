/*
 * Reads database connection settings once and hands them out as an encrypted JSON string. A single
 * instance is created lazily under a lock, so the settings are read only on the first access to
 * Instance. Later changes to the settings are not seen.
 */
using System;
using System.Configuration;
using Newtonsoft.Json;
using UtilsCryptography;

namespace AlneRen.Repository
{
    public class TestRepository
    {
        private static volatile TestRepository instance;
        private static object syncRoot = new Object();

        private string _dbServer;
        private string _dbUsername;
        private string _dbPwd;

        private TestRepository()
        {
            _dbServer = ConfigurationManager.AppSettings["DBServerName"];
            _dbUsername = ConfigurationManager.AppSettings["DBUserName"];
            _dbPwd = ConfigurationManager.AppSettings["DBPassword"];
        }

        public static TestRepository Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both saw null from each creating an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new TestRepository();
                    }
                }

                return instance;
            }
        }

        public string getTestConnection()
        {
            // A missing setting becomes a JSON null, for example "Server":null, and is still
            // encrypted.
            string connSurveyData = JsonConvert.SerializeObject(new { Server = _dbServer, UserName = _dbUsername, Password = _dbPwd });

            return CryptoProvider.Encrypt(connSurveyData);
        }
    }
}
