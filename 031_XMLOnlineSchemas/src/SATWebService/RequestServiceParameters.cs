/*
 * Extends TokenDto with certificate and key paths, a password, a date range and a request type.
 */
using System;

namespace XMLOnline.Schemas.SATWebService
{
	public class RequestServiceParameters : TokenDto
	{
		/// <summary>
		/// Copies the four TokenDto values from baseInfo; a null baseInfo throws
		/// NullReferenceException.
		/// </summary>
		public RequestServiceParameters(TokenDto baseInfo)
		{
			Token = baseInfo.Token;
			Rfc = baseInfo.Rfc;
			Url = baseInfo.Url;
			UrlCertificate = baseInfo.UrlCertificate;
		}

		/// <summary>
		/// Leaves every property at its default, to be set afterwards.
		/// </summary>
		public RequestServiceParameters()
		{ }

		public string PathCert { get; set; }
		public string PathKey { get; set; }
		public string Password { get; set; }
		public DateTimeOffset StartDate { get; set; }
		public DateTimeOffset EndDate { get; set; }
		public int TypeRequest { get; set; }
	}
}
