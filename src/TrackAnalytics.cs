/*
 * Passes action and state tracking to the Adobe Mobile Analytics API, first converting each data
 * dictionary into the string-keyed Java object map that API takes.
 */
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
            Analytics.TrackAction(action, ToContextData(data));
        }

        public void TrackState(string state, IDictionary data)
        {
            Analytics.TrackState(state, ToContextData(data));
        }

        // Adobe takes string keys to Java objects; plain values go as their text.
        static IDictionary<string, Java.Lang.Object> ToContextData(IDictionary data)
        {
            // A null dictionary passes through as null context data.
            if (data == null)
                return null;
            var contextData = new Dictionary<string, Java.Lang.Object>();
            // Keys become their ToString text, so two keys with the same text leave only the later
            // value; Java objects are kept, null stays null, and other values become Java strings,
            // so 7 becomes "7".
            foreach (DictionaryEntry entry in data)
                contextData[entry.Key.ToString()] = entry.Value as Java.Lang.Object ?? (entry.Value == null ? null : new Java.Lang.String(entry.Value.ToString()));
            return contextData;
        }
    }
}
