/*
 * Hosts the Forms application that the splash screen starts: OnCreate initialises Xamarin.Forms,
 * the Adobe Mobile library and Insights before loading App, and the resume and pause overrides
 * start and stop the library's lifecycle data collection.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Football.Droid
{
	/// <summary>
	/// The activity stays in portrait, and because it handles ScreenSize and Orientation changes
	/// itself, those changes do not recreate it.
	/// </summary>
	[Activity (Label = "TheEndZone", Icon = "@drawable/icon", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public class MainActivity : XLabs.Forms.XFormsApplicationDroid
	{

		public MainActivity() { }

		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);

			// Forms is initialised before LoadApplication creates the App.
			Xamarin.Forms.Forms.Init (this, bundle);


			Com.Adobe.Mobile.Config.SetContext (Android.App.Application.Context);
			Com.Adobe.Mobile.Config.DebugLogging = (Java.Lang.Boolean)true;
			Xamarin.Insights.Initialize ("YOUR_INSIGHTS_API_KEY", Android.App.Application.Context);

			LoadApplication (new App ());
		}
		protected override void OnResume() {
			base.OnResume();
			Com.Adobe.Mobile.Config.CollectLifecycleData(this);
		}
		protected override void OnPause() {
			base.OnPause();
			Com.Adobe.Mobile.Config.PauseCollectingLifecycleData();
		}
	}
}
