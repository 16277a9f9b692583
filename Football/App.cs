using Xamarin.Forms;

namespace Football
{
	/// <summary>
	/// The shared Forms application: one page whose content is the banner ad.
	/// </summary>
	public class App : Application
	{
		public App()
		{
			MainPage = new ContentPage {
				Content = new AdMobView { AdUnitId = "YOUR_ADMOB_AD_UNIT_ID" }
			};
		}
	}
}
