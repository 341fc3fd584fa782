/*
 * Reads certificates through DataContext.GetDataQuery, which each repository feeds a descriptor
 * naming the attributes to return (ATTR) and the conditions to match (COND), plus a database name:
 * DB_Directory for the public certificates and an empty name otherwise. Each GetResult switches on
 * the full runtime type name of its parameter, so a parameter of any other type falls through, and
 * the caller gets an empty object rather than an error. Every row becomes a CertificateInfo
 * through CertificadoInfoRepository.Info. CertificadoRepository and CertificadoPublicoRepository
 * add the key columns to it, and HeaderPublicCertRepository reduces it to a list header. The
 * context's company starts as the constructor's argument, and the guid lookups replace it with the
 * parameter's IndexName.
 */
using DigitalStorageRepository.Parameters.Certificado;
using DSLCommon;
using Newtonsoft.Json;
using SQLStorage.Repository.Parameters;
using SQLStorage.Repository.SQLQM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SQLStorage.Repository.Certificado
{
    /// <summary>
    /// The certificates as the procedures Certificate.InsUpd (public ones, in DB_Directory) and PrivateCertificate.InsUpd
    /// (the company's own, with their private key) keep them: GuidDocument, LlavePublica, LlavePrivada, NumeroSerie,
    /// FechaInicial, FechaFinal, SubjectName, IssuerName, ActualCSDStatus, IsTesting.
    /// </summary>
    public class CertificadoRepository : DigitalStorageRepository.Certificado.CertificadoRepository
    {
        /// <summary>
        /// The attributes every query here asks for, already quoted for the ATTR list. It leaves
        /// out LlavePrivada, which only CertificadoRepository appends, so the other repositories
        /// never read the private key.
        /// </summary>
        internal const string ATTR = "'GuidDocument','LlavePublica','NumeroSerie','FechaInicial','FechaFinal','SubjectName','IssuerName','ActualCSDStatus','IsTesting'";

        private readonly DataContext _dataContext;

        public CertificadoRepository(string GuidEmpresa = "")
        {
            _dataContext = new DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        /// <summary>The company's certificate of the parameter's guid, with its keys; a new Certificado when there is none.</summary>
        public override DSLCommon.Certificado GetResult<TParameter>(TParameter parametros)
        {
            DSLCommon.Certificado result = new DSLCommon.Certificado();
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter":
                    CertificadoDocumentParameter param = parametros as CertificadoDocumentParameter;
                    // Replaces the company given to the constructor, and the change stays in
                    // effect for later calls on this instance.
                    _dataContext.GuidEmpresa = param.IndexName;
                    // JsonConvert.ToString with ' as the delimiter writes the guid as an escaped
                    // single-quoted literal, so abc becomes 'abc' and a quote inside the value
                    // cannot close the literal early.
                    DataTable dt = _dataContext.GetDataQuery("{'ATTR':[" + ATTR + ",'LlavePrivada'],'COND':[{'C':'GuidDocument','V':["
                        + JsonConvert.ToString(param.GuidDocument.ToString(), '\'') + "],'O':0}]}", "");
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first row is read; with no row, the result keeps its empty
                        // CertificateInf and keys.
                        result.CertificateInf = CertificadoInfoRepository.Info(dt.Rows[0]);
                        result.LlavePublica = dt.Rows[0]["LlavePublica"].ToString();
                        result.LlavePrivada = dt.Rows[0]["LlavePrivada"].ToString();
                    }
                    break;
            }
            return result;
        }
    }

    /// <summary>The data of the company's certificates (no keys).</summary>
    public class CertificadoInfoRepository : DigitalStorageRepository.Certificado.CertificadoInfoRepository
    {
        private readonly DataContext _dataContext;

        public CertificadoInfoRepository(string GuidEmpresa = "")
        {
            _dataContext = new DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        /// <summary>
        /// Maps one row to a CertificateInfo. IsTesting counts as true only for true in any case or
        /// for 1, so False, 0 or an empty value all give false.
        /// </summary>
        internal static CertificateInfo Info(DataRow row)
        {
            CertificateInfo info = new CertificateInfo
            {
                GuidCertificate = row["GuidDocument"].ToString(),
                SerialNumber = row["NumeroSerie"].ToString(),
                SubjectName = row["SubjectName"].ToString(),
                IssuerName = row["IssuerName"].ToString(),
                IsTestingCertificate = row["IsTesting"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase) || row["IsTesting"].ToString() == "1"
            };
            DateTime date;
            // DateTime.TryParse uses the current culture; a date it cannot read leaves NotBefore,
            // and below it NotAfter, at their default values instead of throwing.
            if (DateTime.TryParse(row["FechaInicial"].ToString(), out date))
                info.NotBefore = date;
            if (DateTime.TryParse(row["FechaFinal"].ToString(), out date))
                info.NotAfter = date;
            CertificateInfoActualCSDStatus status;
            // The column check lets Info map rows from queries that do not select ActualCSDStatus;
            // an unparsable value leaves the default status.
            if (row.Table.Columns.Contains("ActualCSDStatus") && Enum.TryParse(row["ActualCSDStatus"].ToString(), out status))
                info.ActualCSDStatus = status;
            return info;
        }

        /// <summary>The certificate of the parameter's guid; a new CertificateInfo when there is none.</summary>
        public override CertificateInfo GetResult<TParameter>(TParameter parametros)
        {
            CertificateInfo result = new CertificateInfo();
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Certificado.CertificadoDocumentParameter":
                    CertificadoDocumentParameter param = parametros as CertificadoDocumentParameter;
                    _dataContext.GuidEmpresa = param.IndexName;
                    DataTable dt = _dataContext.GetDataQuery("{'ATTR':[" + CertificadoRepository.ATTR + "],'COND':[{'C':'GuidDocument','V':["
                        + JsonConvert.ToString(param.GuidDocument.ToString(), '\'') + "],'O':0}]}", "");
                    if (dt.Rows.Count > 0)
                        result = Info(dt.Rows[0]);
                    break;
            }
            return result;
        }

        /// <summary>Every certificate of the company (the parameter is not read).</summary>
        public override IEnumerable<CertificateInfo> GetResults<TParameter>(TParameter parametros)
        {
            // Filters on TipoDocumento Certificate and ignores the parameter; ToList runs Info on
            // every row here rather than when the result is enumerated.
            DataTable dt = _dataContext.GetDataQuery("{'ATTR':[" + CertificadoRepository.ATTR + "],'COND':[{'C':'TipoDocumento','V':['Certificate'],'O':0}]}", "");
            return dt.Rows.Cast<DataRow>().Select(Info).ToList();
        }
    }

    /// <summary>The public certificates kept in DB_Directory.</summary>
    public class CertificadoPublicoRepository : DigitalStorageRepository.Certificado.CertificadoPublicoRepository
    {
        private readonly DataContext _dataContext;

        public CertificadoPublicoRepository(string GuidEmpresa = "")
        {
            _dataContext = new DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        /// <summary>The public certificate of the serial number; a new CertificadoPublico when there is none.</summary>
        public override CertificadoPublico GetResult<TParameter>(TParameter parametros)
        {
            CertificadoPublico result = new CertificadoPublico();
            switch (parametros.GetType().ToString())
            {
                case "DigitalStorageRepository.Parameters.Certificado.CertificadoPublicoParameter":
                    CertificadoPublicoParameter param = parametros as CertificadoPublicoParameter;
                    // Looks the certificate up by its serial number in DB_Directory; the serial is
                    // quoted the same way as the guids.
                    DataTable dt = _dataContext.GetDataQuery("{'ATTR':[" + CertificadoRepository.ATTR + "],'COND':[{'C':'NumeroSerie','V':["
                        + JsonConvert.ToString(param.Serial, '\'') + "],'O':0}]}", "DB_Directory");
                    if (dt.Rows.Count > 0)
                    {
                        result.CertificateInf = CertificadoInfoRepository.Info(dt.Rows[0]);
                        result.LlavePublica = dt.Rows[0]["LlavePublica"].ToString();
                    }
                    break;
            }
            return result;
        }
    }

    /// <summary>The public certificates that a keyword finds, a page of them, as the viewer lists them.</summary>
    public class HeaderPublicCertRepository : DigitalStorageRepository.Certificado.CertificadoPublicoRepository
    {
        private readonly DataContext _dataContext;

        public HeaderPublicCertRepository(string GuidEmpresa = "")
        {
            _dataContext = new DataContext();
            _dataContext.GuidEmpresa = GuidEmpresa;
        }

        public IEnumerable<HeaderPublicCert> GetResults(HeaderPublicCertParameter parametros)
        {
            // A null keyword is parsed as an empty string, and the parser's output is placed as it
            // is inside the COND brackets.
            string condition = new ParamKeywordParser().Parse(parametros.Keyword ?? string.Empty);
            DataTable dt = _dataContext.GetDataQuery("{'ATTR':[" + CertificadoRepository.ATTR + "],'COND':[" + condition + "]}", "DB_Directory");
            IEnumerable<DataRow> rows = dt.Rows.Cast<DataRow>();
            // Paging runs in memory after every match has been fetched, and only when endRange is
            // above beginRange. For example, beginRange 20 and endRange 30 skip 20 rows and keep
            // the next 10 (0-based positions 20 to 29). A null Paging, or an endRange not above
            // beginRange, returns every match.
            if (parametros.Paging != null && parametros.Paging.endRange > parametros.Paging.beginRange)
            {
                rows = rows.Skip(parametros.Paging.beginRange).Take(parametros.Paging.endRange - parametros.Paging.beginRange);
            }
            return rows.Select(row =>
            {
                CertificateInfo info = CertificadoInfoRepository.Info(row);
                // The RFC is taken from the certificate's SubjectName by getRFC; the dates and the
                // test flag come from Info's parsing.
                return new HeaderPublicCert
                {
                    SerialNumber = info.SerialNumber,
                    RFC = StorageBaseEntities.DocumentPublicCertificate.getRFC(info.SubjectName),
                    StartDate = info.NotBefore,
                    EndDate = info.NotAfter,
                    IsTestingCertificate = info.IsTestingCertificate
                };
            }).ToList();
        }
    }
}
