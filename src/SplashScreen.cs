/*
 * Launcher activity shown with the splash theme: OnCreate waits three seconds, starts MainActivity
 * and finishes itself.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Threading;


namespace Football.Droid
{
    /// <summary>
    /// NoHistory keeps the splash screen off the back stack, so pressing back from MainActivity
    /// does not return here.
    /// </summary>
    [Activity(Label = "TheEndZone", MainLauncher = true, Theme = "@style/Theme.Splash", NoHistory = true, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]
    public class SplashScreen : Activity
    {
        public SplashScreen()
        { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Thread.Sleep(3000);
            var intent = new Intent(this, typeof(MainActivity));
            StartActivity(intent);
            Finish();
        }
    }
}
