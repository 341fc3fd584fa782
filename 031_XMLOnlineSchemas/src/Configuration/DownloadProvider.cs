/*
 * Two explicitly numbered values, 1 and 2, so the default value 0 matches neither.
 */
namespace XMLOnline.Schemas.Configuration
{
	public enum DownloadProvider
	{
		SCRAPPING = 1,
		WEB_SERVICES = 2
	}
}
