/*
 * Builds the native Android view for AdMobView: on first attachment it creates a banner AdView for
 * the element's ad unit id, loads an ad, and sets it as the native control.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Gms.Ads;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Football;
using Football.Droid;

[assembly: ExportRenderer(typeof(AdMobView), typeof(AdMobViewRenderer))]
namespace Football.Droid
{
	public class AdMobViewRenderer : ViewRenderer
	{
		public static void Init() { }
	

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged (e);

			var myView = Element as AdMobView;

			// Requires no old element, so a later element change does not create or load a second
			// ad view.
			if (myView != null && e.OldElement == null) {
				AdView adView = new AdView (this.Context) {
					AdSize = AdSize.Banner,
					AdUnitId = myView.AdUnitId
				};
				var requestbuilder = new AdRequest.Builder();
				requestbuilder.AddTestDevice(AdRequest.DeviceIdEmulator);
				adView.LoadAd(requestbuilder.Build());
				SetNativeControl(adView);
			}
		}
	}
}
