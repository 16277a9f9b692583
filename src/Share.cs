/*
 * Android implementation of IShare, registered with the dependency service: ShareText sends plain
 * text through a system chooser, and LaunchBrowser opens a URL with a view intent, starting each
 * through the Forms context.
 */
using Android.Content;
using Xamarin.Forms;
using Football.Services;
using Football.Droid;

// Register this class with the dependency service.
[assembly: Dependency(typeof(Share))]
namespace Football.Droid
{
    // Implement IShare
    public class Share : IShare
    {
        // Call through to the native Android sharing service on the Share Activity
        // http://developer.xamarin.com/guides/android/application_fundamentals/shares_and_app_widgets/part_1_-_sharing_content_between_apps/
        
        public void ShareText(string text)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraText, text);
            // Wrapping the intent in a chooser lets the user pick the target app each time.
            Forms.Context.StartActivity(Intent.CreateChooser(intent, "Share"));
        }

        public void LaunchBrowser(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            // Failures while parsing the URL or starting the intent, such as no app able to open
            // it, end the call silently.
            try
            {
                var intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse(url));
                Forms.Context.StartActivity(intent);
            }
            catch (System.Exception)
            {
                return;
            }
        }
    }
}
