/*
 * Decides whether the address stored under ipConsumer may call a service, using the global switch
 * and whitelist held by IPManagement.
 */
using IPManager;
using SecurityManager.Validators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SecurityManager
{
    class IPValidator : IValidator
    {
        private Dictionary<string, string> paramData;

        public void inicializeData(Dictionary<string, string> parameters)
        {
            paramData = parameters;
            foreach (KeyValuePair<string, string> item in parameters)
            {
                Console.WriteLine(item.Key + ": " + item.Value);
            }
        }

        public bool validate()
        {
            bool result = true;
            try
            {
                // When the security switch is off, every caller passes. Otherwise the address must
                // match a whitelist entry exactly, and any exception, such as a missing ipConsumer
                // key, counts as a denial.
                if (!IPManagement.boolSecurity) return result;

                if (!IPManagement.whiteList.Contains(paramData["ipConsumer"]))
                {
                    result = false;
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;

        }
    }
}
