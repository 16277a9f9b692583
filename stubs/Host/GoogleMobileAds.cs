// Stand-in for Google Mobile Ads (Android.Gms.Ads), a plain stand-in for an ad service: a banner view
// that checks its settings and keeps its request as the SDK does. No network, no ad content.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Ads
{
	public class AdView : Android.Views.View
	{
		public AdView(Context context) : base(context) { }

		public AdSize AdSize { get; set; }

		public string AdUnitId { get; set; }

		/// <summary>
		/// The request last loaded, or null.
		/// </summary>
		public AdRequest Request { get; private set; }

		public void LoadAd(AdRequest request)
		{
			if (AdSize == null || string.IsNullOrEmpty(AdUnitId))
				throw new InvalidOperationException("The ad size and ad unit id must be set before LoadAd is called.");
			Request = request;
			Console.WriteLine($"AdView: {AdSize} banner for ad unit {AdUnitId}, test devices: {string.Join(", ", request.TestDevices)}");
		}
	}

	public sealed class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		readonly int width, height;

		AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return $"{width}x{height}";
		}
	}

	public sealed class AdRequest
	{
		public const string DeviceIdEmulator = "emulator";

		AdRequest(IReadOnlyList<string> testDevices)
		{
			TestDevices = testDevices;
		}

		public IReadOnlyList<string> TestDevices { get; }

		public sealed class Builder
		{
			readonly List<string> testDevices = new List<string>();

			public Builder AddTestDevice(string deviceId)
			{
				testDevices.Add(deviceId);
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest(testDevices.ToArray());
			}
		}
	}
}
