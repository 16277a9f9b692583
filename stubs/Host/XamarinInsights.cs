// Stand-in for Xamarin Insights: keeps the API key and, in order, each event and report that it
// would send, and prints them. No network.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Xamarin
{
	public static class Insights
	{
		public static string ApiKey { get; private set; }

		public static List<(string Identifier, IDictionary<string, string> Data)> Events { get; } = new List<(string, IDictionary<string, string>)>();

		public static List<Exception> Reports { get; } = new List<Exception>();

		public static void Initialize(string apiKey, Context appContext)
		{
			ApiKey = apiKey;
		}

		public static void Track(string identifier, IDictionary<string, string> table)
		{
			Events.Add((identifier, table));
			Console.WriteLine($"Insights: event {identifier} {{{string.Join(", ", table.Select(entry => $"{entry.Key}={entry.Value}"))}}}");
		}

		public static void Report(Exception exception)
		{
			Reports.Add(exception);
			Console.WriteLine($"Insights: report {exception.GetType().Name}: {exception.Message}");
		}
	}
}
