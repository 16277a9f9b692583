/*
 * Android logging service resolved through the Xamarin.Forms dependency service; each call writes
 * to the console and also sends the message or exception to Xamarin Insights.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin;

using Football.Droid;
using Football.Services;

// Register this class with the dependency service.
[assembly: Dependency(typeof (Log))]
namespace Football.Droid
{
    // Implement ILog
    public class Log : ILog
    {
        public Log() { }

        public void LogMessage(string message)
        {
            System.Console.Write("Error:" + message);
            // The message is tracked as an event named LogMessage, with the text stored under the
            // same key.
            Insights.Track("LogMessage", new Dictionary<string, string> { { "LogMessage", message } });
        }

        public void LogException(System.Exception ex)
        {
            System.Console.Write("Error:" + ex.InnerException);
            Xamarin.Insights.Report(ex);
        }
    }
}
