// Placeholder for the Google Mobile Ads plugin's AdRequest: ad services are not rebuilt, so it holds nothing.
namespace GoogleMobileAds.Api
{
	public class AdRequest { }
}
