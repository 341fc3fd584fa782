/*
 * Property bag for a company's storage details; dbSizes is an untyped object list, so readers must
 * cast each entry.
 */
using System;
using System.Collections.Generic;

namespace AllaZa.Repository.Parameters
{
    public class OutputDataStorage
    {
        public string guidCompany { get; set; }
        public string addVersion { get; set; }
        public string providerVersion { get; set; }
        public List<Object> dbSizes { get; set; }
        public string lastEngineUpdate { get; set; }
    }
}
