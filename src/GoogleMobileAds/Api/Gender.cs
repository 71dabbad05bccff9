/*
 * Gender values 0–2; Unknown is zero, the enum's default value.
 */
namespace GoogleMobileAds.Api {

	public enum Gender {
		Unknown = 0,
		Male = 1,
		Female = 2,
	}
}
