/*
 * Validator that prints the parameters it receives and accepts every request, since validate
 * returns true whatever data was loaded.
 */
using System;
using System.Collections.Generic;

namespace SecurityManager.Validators
{
    class PasswordValidator : IValidator
    {
        private Dictionary<string, string> paramData;

        public void inicializeData(Dictionary<string, string> parameters)
        {
            paramData = parameters;
            foreach(KeyValuePair<string, string> item in parameters)
            {
                Console.WriteLine(item.Key + ": " + item.Value);
            }
        }

        public bool validate()
        {
            return true;
        }
    }
}
