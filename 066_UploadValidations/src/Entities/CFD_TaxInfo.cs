/*
 * Serializable pair of a name and a decimal amount, with no logic beyond property access.
 */
using System;

namespace UploadValidations.Entities
{
    [Serializable]
    public class CFD_TaxInfo
    {
        private string fullName;
        private decimal amount;

        public String FullName
        { get { return fullName; } set { fullName = value; } }
        public Decimal Amount
        { get { return amount; } set { amount = value; } }


        public CFD_TaxInfo() { }

    }
}
