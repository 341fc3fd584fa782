/*
 * Wraps one HTTP request. The caller sets method, content type and timeout on the public request
 * before calling ConsumeServiceJason. stringResult then returns the full response body; it stays
 * empty until a request succeeds, and errors propagate to the caller.
 */
using System;
using System.IO;
using System.Net;

namespace Dalriren.Extras.Com.Util
{
    class ConsumeLocalRest
    {
        public HttpWebRequest request;
        private HttpWebResponse resp;
        private String resultJSON = string.Empty;

        public ConsumeLocalRest(string Uri) {
            this.request = (HttpWebRequest)WebRequest.Create(Uri);
        }

        public void ConsumeServiceJason()
        {
            try
            {
                resp = (HttpWebResponse)this.request.GetResponse();
                resultJSON = new StreamReader(resp.GetResponseStream()).ReadToEnd();
            }
            catch (Exception err) { throw err; }
        }

        public String stringResult() {
            return this.resultJSON;
        }
    }
}
