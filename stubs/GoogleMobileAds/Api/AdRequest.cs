// Stand-in for the ads package's AdRequest: only named by the ad client interfaces; no ads are shown here.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
