/*
 * A status query: the shared TokenDto fields plus the GUIDs of the requests to check. RequestIDs
 * starts null.
 */
using System;
using System.Collections.Generic;

namespace SyncCommon.Entities.Status
{
    public class StatusRequest : TokenDto
    {
        public StatusRequest(TokenDto baseInfo)
        {
            Token = baseInfo.Token;
            Rfc = baseInfo.Rfc;
            Url = baseInfo.Url;
            UrlCertificate=baseInfo.UrlCertificate;
        }
        public StatusRequest()
        {

        }
        public List<Guid> RequestIDs { get; set; }
    }
}
