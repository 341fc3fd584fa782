/*
 * Holds three plain public fields; DocumentID is nullable and may be unset.
 */
using System;

namespace CFDStamp.Implement
{
    public class ValidateResult
    {
        public Guid? DocumentID;
        public string OperationNum;
        public string ValidationToken ;
    }
}
