using System;
using System.Collections.Generic;
using System.ServiceModel;
using Reporting.Com.Reporting.util;

namespace Reporting
{
    /// <summary>
    /// The reporting service of the SACi server: report data of a document, RDL templates, data dictionaries and
    /// the PDF of a document. The messages are written by the DataContractSerializer (the xsd classes of the report
    /// data by their fields), the form that 046's proxy of this service reads.
    /// </summary>
    [ServiceContract]
    public interface IReportingServices
    {
        [OperationContract]
        String Login(string user, string password);

        [OperationContract]
        String Ping(string version);

        [OperationContract]
        Addendas GetDataReport(string session, string serie, string folio, string doctoModelo);

        [OperationContract]
        String GetReporte(string session, string name, int aplicacion);

        [OperationContract]
        bool SetReporte(string session, string name, String report, int aplicacion);

        [OperationContract]
        List<FileExtInfo> GetReportes(int aplicacion);

        [OperationContract]
        String GetReport(string session, string name);

        [OperationContract]
        bool SetReport(string session, string name, String report);

        [OperationContract]
        List<FileExtInfo> GetReports();

        [OperationContract]
        String GetDictionary(string session, string dictionary);

        [OperationContract]
        String GetDocumentPDF(bool bMono, string reportingArgs, string reportingRDLName, string reportingRDLMode, string reportingRDLPrev, string reportingRDLCopia, string reportingRDLCancel, string ReportingRDLUser, string ReportingRDLPsw, string ReportingRDLEmpresa, string ReportingRDLOut, string ReportingRDLSession);
    }
}
