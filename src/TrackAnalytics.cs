using Xamarin.Forms;
using Football.Services;
using Football.Droid;
using Com.Adobe.Mobile;
using System.Collections;
using System.Collections.Generic;

// Register this class with the dependency service.
[assembly: Dependency(typeof(TrackAnalytics))]
namespace Football.Droid
{
    // Implement ITrackAnalytics
    public class TrackAnalytics : ITrackAnalytics
    {
        public TrackAnalytics()
        {
        }

        public void TrackAction(string action, IDictionary data)
        {
            // The cast requires the caller's dictionary to already be string keys to Java objects;
            // any other dictionary throws InvalidCastException.
            Analytics.TrackAction(action, (IDictionary<string, Java.Lang.Object>)data);
        }

        public void TrackState(string state, IDictionary data)
        {
            Analytics.TrackState(state, (IDictionary<string, Java.Lang.Object>)data);
        }
    }
}
