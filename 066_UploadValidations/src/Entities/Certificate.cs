/*
 * Serializable container for certificate subject fields, a password and a validity range. Its
 * properties store values as given, with no checks.
 */
using System;

namespace UploadValidations.Entities
{
    [Serializable]
    public class Certificate
    {
        public Certificate() { }

        /// <summary>
        /// Tipo de pais
        /// </summary>
        public char[] CountryName
        {
            get { return countryName; }
            set { countryName = value; }
        }

        /// <summary>
        /// Starts as a two-element array of null characters. The setter accepts an array of any
        /// length, or null.
        /// </summary>
        private char[] countryName = new char[2];
        private string state;
        private string locality;
        private string organizationName;
        private string organizationalUnitName;
        private string commonName;
        private string email;
        private string password;
        /// <summary>
        /// Both dates hold DateTime.MinValue until set, and no order is enforced between them.
        /// </summary>
        private DateTime beginDateExpiration;
        private DateTime endDateExpiration;

        public String State
        {
            get { return state; }
            set { state = value; }
        }

        public String Locality
        {
            get { return locality; }
            set { locality = value; }
        }

        public String OrganizationName
        {
            get { return organizationName; }
            set { organizationName = value; }
        }

        public String OrganizationalUnitName
        {
            get { return organizationalUnitName; }
            set { organizationalUnitName = value; }
        }

        public String CommonName
        { get { return commonName; } set { commonName = value; } }


        public String Email
        {
            get { return email; }
            set { email = value; }
        }

        public String Password
        {
            get { return password; }
            set { password = value; }
        }


        public DateTime BeginDateExpiration
        {
            get { return beginDateExpiration; }
            set { beginDateExpiration = value; }
        }


        public DateTime EndDateExpiration
        {
            get { return endDateExpiration; }
            set { endDateExpiration = value; }
        }


    }

}
