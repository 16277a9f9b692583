/*
 * Tests one launch of the Android app against the stubs' recorders; the Launched fixture makes
 * that launch through the launcher's path. The checks run in declared order: platform setup and
 * the front activity, resource id copying, banner rendering, then the IShare, ILog and
 * ITrackAnalytics implementations that DependencyService resolves, and last the Home key. The
 * stubs keep their records in static lists that every test shares, so tests read the newest
 * entries or compare counts, never totals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Com.Adobe.Mobile;
using Football;
using Football.Droid;
using Football.Services;
using Xamarin;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

/// <summary>
/// One launch, through the launcher's path, for the whole run: the registrations are process-wide.
/// </summary>
public sealed class Launched
{
	public Launched()
	{
		// Launch starts the main launcher activity synchronously, so its OnCreate and OnResume
		// have both run before the first test.
		Launcher.Launch();
	}
}

/// <summary>
/// Runs the tests in the order written, so that Home comes after the launch's checks.
/// </summary>
public sealed class WrittenOrder : ITestCaseOrderer
{
	/// <summary>
	/// Method metadata tokens rise with declaration order in the type, so the Home test, declared
	/// last, runs last.
	/// </summary>
	public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase =>
		testCases.OrderBy(test => ((IReflectionMethodInfo)test.TestMethod.Method).MethodInfo.MetadataToken);
}

/// <summary>
/// The orderer is named by type and assembly; WrittenOrder has no namespace, so its bare name is
/// enough.
/// </summary>
[TestCaseOrderer("WrittenOrder", "Football.Tests")]
public class AppTests : IClassFixture<Launched>
{
	/// <summary>
	/// Read anew on each use from the current application's page, so tests that replace a
	/// renderer's element do not change it.
	/// </summary>
	static AdMobView Banner => (AdMobView)((ContentPage)Xamarin.Forms.Application.Current.MainPage).Content;

	[Fact]
	public void Launch_leaves_MainActivity_in_front_with_App_loaded_and_analytics_set_up()
	{
		// Single also proves that any other activity started during the launch has finished.
		var main = Assert.IsType<MainActivity>(Assert.Single(ActivityHost.Running));
		Assert.IsType<App>(Xamarin.Forms.Application.Current);
		Assert.Same(main, Forms.Context);
		Assert.Same(Android.App.Application.Context, Config.Context);
		Assert.True(Config.DebugLogging.BooleanValue());
		Assert.Equal("YOUR_INSIGHTS_API_KEY", Insights.ApiKey);
		Assert.True(Config.CollectingLifecycleData);
	}

	[Fact]
	public void Libraries_resource_ids_take_the_designers_values()
	{
		// Each static int of each nested kind must equal the same-named field in the Resource type
		// in scope; a kind missing there makes GetNestedType return null and throw.
		foreach (var library in new[] { typeof(Xamarin.Forms.Platform.Resource), typeof(XLabs.Platform.Resource), typeof(XLabs.Forms.Resource) })
			foreach (var kind in library.GetNestedTypes())
				foreach (var field in kind.GetFields())
					Assert.Equal(typeof(Resource).GetNestedType(kind.Name).GetField(field.Name).GetValue(null), field.GetValue(null));
	}

	[Fact]
	public void Page_banner_is_rendered_as_a_loaded_AdView_with_the_views_unit_id()
	{
		// Control is whatever the banner's renderer passed to SetNativeControl; IsType fails on
		// null.
		var adView = Assert.IsType<AdView>(Platform.GetRenderer(Banner).Control);
		Assert.Same(AdSize.Banner, adView.AdSize);
		Assert.Equal(Banner.AdUnitId, adView.AdUnitId);
		Assert.Equal(new[] { AdRequest.DeviceIdEmulator }, adView.Request.TestDevices);
	}

	[Fact]
	public void Renderer_builds_no_new_AdView_for_a_second_element()
	{
		var renderer = Platform.GetRenderer(Banner);
		var adView = renderer.Control;
		// Runs OnElementChanged again with the banner as OldElement; the renderer must keep its
		// first AdView.
		renderer.SetElement(new AdMobView { AdUnitId = "another" });
		Assert.Same(adView, renderer.Control);
	}

	[Fact]
	public void ShareText_opens_a_chooser_around_a_text_SEND()
	{
		DependencyService.Get<IShare>().ShareText("Kick-off at eight");
		// The newest intent is read, since OtherApps keeps those of earlier tests.
		var chooser = ActivityHost.OtherApps.Last();
		Assert.Equal(Intent.ActionChooser, chooser.Action);
		Assert.Equal("Share", chooser.Extras[Intent.ExtraTitle]);
		var send = (Intent)chooser.Extras[Intent.ExtraIntent];
		Assert.Equal((Intent.ActionSend, "text/plain", "Kick-off at eight"), (send.Action, send.Type, send.Extras[Intent.ExtraText]));
	}

	[Fact]
	public void LaunchBrowser_opens_a_VIEW_of_the_url()
	{
		DependencyService.Get<IShare>().LaunchBrowser("https://example.com/scores");
		var view = ActivityHost.OtherApps.Last();
		Assert.Equal((Intent.ActionView, "https://example.com/scores"), (view.Action, view.Data.ToString()));
	}

	[Theory]
	[InlineData(null)]
	[InlineData("")]
	[InlineData("   ")]
	[InlineData("market://details?id=scores")]
	public void LaunchBrowser_starts_nothing_for_blank_or_unhandled_urls(string url)
	{
		// For the market URL, the stub's StartActivity throws ActivityNotFoundException, so an
		// uncaught throw fails this test too.
		var started = ActivityHost.OtherApps.Count;
		DependencyService.Get<IShare>().LaunchBrowser(url);
		Assert.Equal(started, ActivityHost.OtherApps.Count);
	}

	[Fact]
	public void Log_sends_messages_and_exceptions_to_Insights()
	{
		var log = DependencyService.Get<ILog>();
		log.LogMessage("feed down");
		var exception = new InvalidOperationException("scores", new TimeoutException());
		log.LogException(exception);
		// The message is tracked as event LogMessage, with the text under that same key.
		Assert.Equal(("LogMessage", "feed down"), (Insights.Events.Last().Identifier, Insights.Events.Last().Data["LogMessage"]));
		// The exception object itself must be reported, not its inner TimeoutException.
		Assert.Same(exception, Insights.Reports.Last());
	}

	[Fact]
	public void TrackAction_and_TrackState_reach_Adobe_Analytics()
	{
		var analytics = DependencyService.Get<ITrackAnalytics>();
		analytics.TrackAction("share", new Dictionary<string, Java.Lang.Object> { { "live", (Java.Lang.Boolean)true } });
		// Null data prints as empty braces, since Hit.ToString treats it as no entries.
		analytics.TrackState("scores", null);
		Assert.Equal(new[] { "action share {live=true}", "state scores {}" }, Analytics.Hits.TakeLast(2).Select(hit => hit.ToString()));
	}

	[Fact]
	public void TrackAction_and_TrackState_send_plain_values_as_text()
	{
		var analytics = DependencyService.Get<ITrackAnalytics>();
		// Plain values must still print as their text, e.g. 3 as round=3.
		analytics.TrackAction("share", new Hashtable { { "team", "Ajax" } });
		analytics.TrackState("scores", new Dictionary<string, object> { { "round", 3 } });
		Assert.Equal(new[] { "action share {team=Ajax}", "state scores {round=3}" }, Analytics.Hits.TakeLast(2).Select(hit => hit.ToString()));
	}

	[Fact]
	public void Home_pauses_MainActivity_and_stops_lifecycle_collection()
	{
		// Pauses MainActivity, which is resumed; its OnPause must then stop lifecycle collection.
		ActivityHost.Home();
		Assert.False(Config.CollectingLifecycleData);
	}
}
