// Stand-in for Android and its Xamarin binding (Android.*, Java.Lang): runs the app's activities
// in-process as Android's system does, printing each step, and keeps the intents that it hands to
// other apps. Called members only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Activity : Context
	{
		bool resumed;

		protected virtual void OnCreate(Bundle savedInstanceState) { }

		protected virtual void OnResume() { }

		protected virtual void OnPause() { }

		public void Finish()
		{
			ActivityHost.Finish(this);
		}

		internal void Create()
		{
			Console.WriteLine($"{GetType().Name} started");
			OnCreate(null);
		}

		internal void Resume()
		{
			Console.WriteLine($"{GetType().Name} resumed");
			resumed = true;
			OnResume();
		}

		internal void Pause()
		{
			if (!resumed)
				return;
			Console.WriteLine($"{GetType().Name} paused");
			resumed = false;
			OnPause();
		}
	}

	/// <summary>
	/// The part of Android's system that runs activities: the activities running, the foreground
	/// one last, and the intents handed to other apps, in order.
	/// </summary>
	public static class ActivityHost
	{
		static readonly List<Activity> running = new List<Activity>();

		public static IReadOnlyList<Activity> Running => running;

		public static List<Intent> OtherApps { get; } = new List<Intent>();

		/// <summary>
		/// Creates the activity and calls OnCreate, then OnResume unless it finished or started
		/// another meanwhile; the activity before it pauses.
		/// </summary>
		internal static void Start(Type type)
		{
			var activity = (Activity)Activator.CreateInstance(type);
			running.LastOrDefault()?.Pause();
			running.Add(activity);
			activity.Create();
			if (running.LastOrDefault() == activity)
				activity.Resume();
		}

		internal static void Finish(Activity activity)
		{
			running.Remove(activity);
			Console.WriteLine($"{activity.GetType().Name} finished");
		}

		/// <summary>
		/// The Home key: the foreground activity pauses.
		/// </summary>
		public static void Home()
		{
			running.LastOrDefault()?.Pause();
		}
	}

	public class Application : Context
	{
		public static Context Context { get; } = new Application();
	}
}

namespace Android.Content
{
	public abstract class Context
	{
		/// <summary>
		/// Starts the app's activity that the intent names; any other intent goes to another app,
		/// and a VIEW of anything but an http or https URI finds none.
		/// </summary>
		public void StartActivity(Intent intent)
		{
			if (intent.Component != null) {
				App.ActivityHost.Start(intent.Component);
				return;
			}
			var scheme = intent.Data?.Scheme;
			if (intent.Action == Intent.ActionView && scheme != "http" && scheme != "https")
				throw new ActivityNotFoundException($"No activity found to handle {intent}");
			App.ActivityHost.OtherApps.Add(intent);
			Console.WriteLine($"To another app: {intent}");
		}
	}

	public class Intent
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(Context packageContext, System.Type type)
		{
			Component = type;
		}

		public string Action { get; }

		public System.Type Component { get; }

		public string Type { get; private set; }

		public Android.Net.Uri Data { get; private set; }

		public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

		public Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		public Intent SetData(Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			Extras[name] = value;
			return this;
		}

		public static Intent CreateChooser(Intent target, string title)
		{
			var chooser = new Intent(ActionChooser).PutExtra(ExtraTitle, title);
			chooser.Extras[ExtraIntent] = target;
			return chooser;
		}

		public override string ToString()
		{
			var parts = new List<string> { Action };
			if (Type != null)
				parts.Add("type " + Type);
			if (Data != null)
				parts.Add("data " + Data);
			parts.AddRange(Extras.Select(extra => $"{extra.Key}: {extra.Value}"));
			return "[" + string.Join(", ", parts) + "]";
		}
	}

	public class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException(string message) : base(message) { }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1,
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}
}

namespace Android.Net
{
	public sealed class Uri
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		/// <summary>
		/// The part before the first colon, or null when there is none.
		/// </summary>
		public string Scheme
		{
			get {
				var colon = text.IndexOf(':');
				return colon > 0 ? text.Substring(0, colon) : null;
			}
		}

		public override string ToString()
		{
			return text;
		}
	}
}

namespace Android.OS
{
	public class Bundle { }
}

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }

		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		static bool updated;

		/// <summary>
		/// Runs the application designer's UpdateIdValues once, so that the libraries' resource
		/// ids take the application's values.
		/// </summary>
		public static void UpdateIdValues()
		{
			if (updated)
				return;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
				if (designer != null && designer.IsApplication) {
					updated = true;
					assembly.GetType(designer.FullName, true).GetMethod("UpdateIdValues").Invoke(null, null);
				}
			}
		}
	}
}

namespace Android.Views
{
	public class View
	{
		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }
	}
}

namespace Android.Widget
{
	/// <summary>
	/// Placeholder: src/ imports this namespace and uses nothing in it.
	/// </summary>
	public static class Placeholder { }
}

namespace Android.Graphics.Drawables
{
	/// <summary>
	/// Placeholder: src/ imports this namespace and uses nothing in it.
	/// </summary>
	public static class Placeholder { }
}

namespace Java.Lang
{
	public class Object { }

	public sealed class Boolean : Object
	{
		readonly bool value;

		Boolean(bool value)
		{
			this.value = value;
		}

		public static explicit operator Boolean(bool value)
		{
			return new Boolean(value);
		}

		public bool BooleanValue()
		{
			return value;
		}

		public override string ToString()
		{
			return value ? "true" : "false";
		}
	}

	public sealed class String : Object
	{
		readonly string value;

		public String(string value)
		{
			this.value = value;
		}

		public override string ToString()
		{
			return value;
		}
	}
}
