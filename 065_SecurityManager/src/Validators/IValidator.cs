/*
 * Contract for request validators: load a parameter dictionary first, then ask for a verdict.
 */
using System.Collections.Generic;

namespace SecurityManager.Validators
{
    interface IValidator
    {
        void inicializeData(Dictionary<string, string> parameters);
        bool validate();
    }
}
