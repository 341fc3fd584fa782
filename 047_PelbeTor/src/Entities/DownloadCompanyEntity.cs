/*
 * Plain data holder for a company's download settings; dates, periodicity and flags are
 * unvalidated strings.
 */
using System;

namespace PelbeTor.Entities
{
    public class DownloadCompanyEntity {

        public string guidCompany { get; set; }

        public String lastRequestDate { get; set; }

        public String periodicity { get; set; }

        public string requestType { get; set; }

        public string activeFlag { get; set; }
    }
}
