/*
 * Gathers a stamping outcome: result holds the status and any error message, and tfd the parsed
 * stamp with tfdString its text form.
 */
namespace ComponenteFiscal.Domain
{
    public class StampingResult
    {
        public ActionResult result;
        public Schemas.TimbreFiscalDigital tfd;
        public string tfdString;
        public string informacionSaldo;
        public string informacionAdicional;
    }

    public class ActionResult
    {
        public Status Status { get; set; }
        public Error Error { get; set; }
    }

    public enum Status
    {
        Success,
        Warning
    }

    public class Error
    {
        public string Message { get; set; }
    }
}
