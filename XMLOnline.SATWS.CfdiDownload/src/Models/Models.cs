using System;

namespace XMLOnline.SATWS.CfdiDownload.Models
{
    /// <summary>
    /// The kind of application that calls the platform, sent in the ClientType header.
    /// </summary>
    public enum ClientType
    {
        WAP
    }

    /// <summary>
    /// The state of one download request (StatusID 5: CFDI received, ready to download).
    /// </summary>
    public class GetStatusResultDto
    {
        public Guid RequestID { get; set; }
        public int StatusID { get; set; }
        public string Status { get; set; }
        public string Errormessage { get; set; }
        public int NumberDocuments { get; set; }
    }
}
