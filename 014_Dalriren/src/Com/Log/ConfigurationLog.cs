/*
 * Constructing ConfigurationLog sets the process environment variable LOG_DATE to the current
 * local date as eight digits: year, month, day.
 */
using System;

namespace Dalriren.Com.Log
{
    class ConfigurationLog
    {
        #region Variables
        private string LOG_DATE = "LOG_DATE";
        #endregion
        #region Methods

        public ConfigurationLog ()
        {
            DateTime dt = DateTime.Now;
            //Filtrar los logs por día a bandera Sytem.Enviroment
            System.Environment.SetEnvironmentVariable(LOG_DATE, String.Format("{0:yyyyMMdd}", dt));
        }
        #endregion
    }
}
