/*
 * Exception that holds an integer Code and a text Msj.
 */
using System;

namespace XMLOnline.Schemas
{
    public class CommonException : Exception
    {
        public virtual int Code { get; set; }
        public virtual string Msj { get; set; }

        /// <summary>
        /// The message is stored only in Msj and is not passed to the base Exception.
        /// </summary>
        public CommonException(int code, string message)
        {
            Code = code;
            Msj = message;
        }
    }
}
