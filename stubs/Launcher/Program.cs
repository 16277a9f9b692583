// Plays Android's launcher, the start: runs the app's resource id update, starts the activity
// marked [Activity(MainLauncher = true)]; then Enter, or the end of input, is Home.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;

public static class Launcher
{
	public static void Launch()
	{
		var app = Assembly.Load("Football.Droid");
		ResourceIdManager.UpdateIdValues();
		var main = app.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
		Application.Context.StartActivity(new Intent(Application.Context, main));
	}

	static void Main()
	{
		Launch();
		Console.ReadLine();
		ActivityHost.Home();
	}
}
