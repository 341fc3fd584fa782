using System.Collections.Generic;
using Newtonsoft.Json;

namespace DigitalStorage.Utilities
{
    /// <summary>
    /// Reads the error text that the stamping leaves on a document's status: the stamping messages
    /// (one per error code, separated by stampDivider, each "message" or "message" separadorInterValues
    /// "detail"), then, after captchaIdentifier, the captcha to show, and after licencingDivider the
    /// licence messages (additional information, balance) separated by separadorInterValues.
    /// </summary>
    public class SotrageResults
    {
        public char stampDivider = '|';
        public char separadorInterValues = '~';
        public char captchaIdentifier = '¬';
        public char licencingDivider = '¦';

        private readonly string message;

        public SotrageResults(string message)
        {
            this.message = message ?? string.Empty;
        }

        private int End(int from)
        {
            int captcha = message.IndexOf(captchaIdentifier, from);
            int licence = message.IndexOf(licencingDivider, from);
            int end = message.Length;
            if (captcha >= 0) end = captcha;
            if (licence >= 0 && licence < end) end = licence;
            return end;
        }

        private string After(char mark)
        {
            int start = message.IndexOf(mark);
            if (start < 0)
            {
                return string.Empty;
            }
            return message.Substring(start + 1, End(start + 1) - start - 1);
        }

        /// <summary>The stamping messages, before the captcha and the licence parts.</summary>
        public string getStampMessage()
        {
            return message.Substring(0, End(0));
        }

        public string getCaptcha()
        {
            return After(captchaIdentifier);
        }

        public string getLicenmessages()
        {
            return After(licencingDivider);
        }

        public string SerializeJsonObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }

    /// <summary>A document's status as GetStatusDocument returns it (JSON).</summary>
    public class StatusResult
    {
        public string Status { get; set; }
        public string Captcha { get; set; }
        public List<Error> Error { get; set; }
        public LicenseInfo LicenseInfo { get; set; }
    }

    public class Error
    {
        public string Code { get; set; }
        public string ComercialCode { get; set; }
        public string Message { get; set; }
        public string Detail { get; set; }
    }

    public class LicenseInfo
    {
        public string InformacionAdicional { get; set; }
        public string InformacionSaldo { get; set; }
    }
}
