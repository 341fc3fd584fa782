/*
 * Declares an empty converter class with only a parameterless constructor.
 */
using System.Security.Cryptography;



namespace RALTENOR.Utils
{
    public class PDFConverterByXF
    {



        public PDFConverterByXF() { }





    }

}
