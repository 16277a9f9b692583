// Stand-in for Adobe Mobile (Com.Adobe.Mobile): Config keeps its settings and whether lifecycle data
// is being collected; Analytics keeps each hit that it would send, in order. Each change and hit is
// printed. No network.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Com.Adobe.Mobile
{
	public static class Config
	{
		public static Context Context { get; private set; }

		public static Java.Lang.Boolean DebugLogging { get; set; }

		public static bool CollectingLifecycleData { get; private set; }

		public static void SetContext(Context context)
		{
			Context = context;
		}

		public static void CollectLifecycleData(Activity activity)
		{
			CollectingLifecycleData = true;
			Console.WriteLine($"Adobe Mobile: lifecycle collection on for {activity.GetType().Name}");
		}

		public static void PauseCollectingLifecycleData()
		{
			CollectingLifecycleData = false;
			Console.WriteLine("Adobe Mobile: lifecycle collection paused");
		}
	}

	public static class Analytics
	{
		public static List<Hit> Hits { get; } = new List<Hit>();

		public static void TrackAction(string action, IDictionary<string, Java.Lang.Object> contextData)
		{
			Send(new Hit("action", action, contextData));
		}

		public static void TrackState(string state, IDictionary<string, Java.Lang.Object> contextData)
		{
			Send(new Hit("state", state, contextData));
		}

		static void Send(Hit hit)
		{
			Hits.Add(hit);
			Console.WriteLine($"Adobe Analytics: {hit}");
		}
	}

	public sealed record Hit(string Kind, string Name, IDictionary<string, Java.Lang.Object> ContextData)
	{
		public override string ToString()
		{
			var data = ContextData?.Select(entry => $"{entry.Key}={entry.Value}") ?? Enumerable.Empty<string>();
			return $"{Kind} {Name} {{{string.Join(", ", data)}}}";
		}
	}
}
