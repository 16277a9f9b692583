// Stand-in for Xamarin.Forms' Android platform: Forms.Init gives the real Xamarin.Forms core its
// platform services and the app's registrations; FormsApplicationActivity shows the app's page and
// hands each of its views to the renderer registered for it. Called members only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static Context Context { get; private set; }

		public static void Init(Context activity, Bundle bundle)
		{
			Context = activity;
			Device.PlatformServices = new AndroidPlatformServices();
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
		}

		sealed class AndroidPlatformServices : IPlatformServices
		{
			/// <summary>
			/// Fixed at false in this stub, while Xamarin.Forms on Android reports true when called
			/// off the UI thread.
			/// </summary>
			public bool IsInvokeRequired => false;

			public string RuntimePlatform => Device.Android;

			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

			/// <summary>
			/// Runs the action inline on the calling thread, while Xamarin.Forms on Android posts
			/// it to the main looper.
			/// </summary>
			public void BeginInvokeOnMainThread(Action action) => action();

			public Ticker CreateTicker() => throw new NotSupportedException();

			public string GetHash(string input) => throw new NotSupportedException();

			public string GetMD5Hash(string input) => throw new NotSupportedException();

			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();

			public Color GetNamedColor(string name) => throw new NotSupportedException();

			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

			public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

			/// <summary>
			/// Throws here, while the real platform opens the URI through an Android VIEW intent.
			/// </summary>
			public void OpenUriAction(Uri uri) => throw new NotSupportedException();

			/// <summary>
			/// Throws in this stub, while Xamarin.Forms on Android repeats the callback at the
			/// interval until it returns false.
			/// </summary>
			public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

			public void QuitApplication() => throw new NotSupportedException();

			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
		}

		sealed class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsApplicationActivity : Activity
	{
		/// <summary>
		/// Makes the application current and shows its MainPage.
		/// </summary>
		protected void LoadApplication(Application application)
		{
			Application.Current = application;
			var page = application.MainPage;
			Console.WriteLine($"{GetType().Name} shows {application.GetType().Name}'s {page.GetType().Name}");
			Platform.Render(page);
		}
	}

	public static class Platform
	{
		static readonly Dictionary<VisualElement, ViewRenderer> renderers = new Dictionary<VisualElement, ViewRenderer>();

		public static ViewRenderer GetRenderer(VisualElement element)
		{
			return renderers.GetValueOrDefault(element);
		}

		/// <summary>
		/// Hands each view under the element whose type has a registered renderer to a new one.
		/// </summary>
		internal static void Render(Element element)
		{
			if (element is View view && Registrar.Registered.GetHandlerForObject<ViewRenderer>(view) is ViewRenderer renderer) {
				renderer.SetElement(view);
				renderers[view] = renderer;
			}
			foreach (var child in ((IElementController)element).LogicalChildren)
				Render(child);
		}
	}

	public class ViewRenderer : global::Android.Views.View, IRegisterable
	{
		public ViewRenderer() : base(Forms.Context) { }

		public View Element { get; private set; }

		public global::Android.Views.View Control { get; private set; }

		public void SetElement(View element)
		{
			var oldElement = Element;
			Element = element;
			OnElementChanged(new ElementChangedEventArgs<View>(oldElement));
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<View> e) { }

		protected void SetNativeControl(global::Android.Views.View control)
		{
			Control = control;
		}
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement)
		{
			OldElement = oldElement;
		}

		public TElement OldElement { get; }
	}
}

namespace Xamarin.Forms.Platform
{
	/// <summary>
	/// The platform's resource ids; the app's designer gives them its values at start.
	/// </summary>
	public class Resource
	{
		public class String
		{
			public static int ApplicationName;
			public static int Hello;
		}
	}
}
