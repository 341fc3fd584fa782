using System;

namespace RALTENOR.Utils.Seed
{
    /// <summary>
    /// This is an Util class used to Obtain the seed 
    /// that is used to one person say it without the Authority or the 
    /// possibility to subscribe, change or download information from the server
    /// </summary>
    class SeedUtil
    {        
        #region ERRORS

        private const string validationError = "Datos de entrada inválidos, por favor verifique la longitud de los datos ingresados.";

        #endregion ERRORS
        #region METHODS
        /// <summary>
        /// Generate a 32 bit hash based in the string characters values
        /// </summary>
        /// <param name="s">string with the state constrain</param>
        /// <returns></returns>
        public static unsafe int GetHashCode32(string s)
        {
            // Hashes over a copied array, as pairs of chars read as one int.
            fixed (char* str = s.ToCharArray())
            {
                char* chPtr = str;
                int hash1 = (5381 << 16) + 5381;
                int hash2 = hash1;

                int* numPtr = (int*)chPtr;
                for (int length = s.Length; length > 0; length -= 4)
                {
                    // Each pass takes up to four chars; a remainder of one or two ends the loop
                    // after hash1.
                    hash1 = ((hash1 << 5) + hash1 + (hash1 >> 27)) ^ numPtr[0];
                    if (length <= 2)
                        break;
                    hash2 = ((hash2 << 5) + hash2 + (hash2 >> 27)) ^ numPtr[1];
                    numPtr += 2;
                }

                return hash1 + (hash2 * 1566083941);
            }
        }
        #endregion METHODS
        #region FIELDS

        /// <summary>
        /// Generate a a seed from data to uniquelly identify the request
        /// to access the s par of the mstates database, where:
        /// P1= is the state name
        /// P2= The person AccessKey 
        /// P3= Naif of the mission
        /// This function can throw an exception if the validation fails. 
        /// <seealso cref="validateData"/>
        /// </summary>
        /// <param name="P1"> State names, according to official nomenclature</param>
        /// <param name="P2"> The public AccessKey</param>
        /// <param name="P3"> Short name of the mission or Naif id</param>
        /// <returns></returns>
        public static string GetSeed(string P1, string P2, string P3)
        {
            // Throws on short input and uppercases all three values, so case does not change the
            // seed.
            validateData( ref P1,  ref P2, ref P3);
            int seed = (264315713 + GetHashCode32(P2)) ^ (16519762 + GetHashCode32(P1)) ^ (15340628 + GetHashCode32(P3));
            // A string concatenation is never null, so each of these lines always adds the hash.
            seed += (seed * 23 + P3) == null ? 0 : GetHashCode32(P3);
            seed += (seed * 23 + P1) == null ? 0 : GetHashCode32(P2);
            seed += (seed * 23 + P2) == null ? 0 : GetHashCode32(P1);

            int c = 3;
            string nval = null;
            for (c = P3.Length - 1; c >= 0; c--)
            {
                // Example: for a 12-char P3 the codes at indexes 8, 4 and 0 are joined, then cut
                // to 5 digits.
                nval += c % 4 == 0 ? ((int)P3[c]).ToString() : string.Empty;
            }
            fixLength(ref nval, 5);

            // The seed int can be negative, so the text may contain a minus sign.
            return nval + seed;
        }


        /// <summary>
        /// Truncate a non valid string
        /// </summary>
        /// <param name="toBeFixed"> Non valid string</param>
        /// <param name="limit"> Length to respect</param>
        private static void fixLength(ref string toBeFixed, int limit)
        {
            if (toBeFixed.Length > limit)
            {
                toBeFixed = toBeFixed.Substring(0, limit);
            }
        }



        /// <summary>
        /// Validate the minimum length of the given data, upper the data too to avoid matching the string
        /// in different ways.
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        private static void validateData(ref string P1, ref string P2, ref string P3)
        {
            // Null arguments throw NullReferenceException before this check.
            if (P1.Length < 15 | P2.Length < 18 | P3.Length < 12)
            {
                throw new Exception(validationError);
            }
            P1 = P1.ToUpper();
            P2 = P2.ToUpper();
            P3 = P3.ToUpper();
        }
        #endregion FIELDS
    }
}
