// Placeholder for the Google Mobile Ads plugin's AdSize: ad services are not rebuilt, so it holds nothing.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
}
