using Xamarin.Forms;

namespace Football
{
	/// <summary>
	/// A banner ad; each platform renders it with its ads SDK.
	/// </summary>
	public class AdMobView : View
	{
		public static readonly BindableProperty AdUnitIdProperty =
			BindableProperty.Create(nameof(AdUnitId), typeof(string), typeof(AdMobView));

		public string AdUnitId
		{
			get { return (string)GetValue(AdUnitIdProperty); }
			set { SetValue(AdUnitIdProperty, value); }
		}
	}
}
