// Stand-in for the phone platform: sets up the platform services, creates the app,
// realises its rows as a renderer would, then taps and types as the arguments say.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Sample.Host
{
	public class PlatformServices : IPlatformServices, ISystemResourcesProvider
	{
		public bool IsInvokeRequired => false;
		public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
		/// <summary>
		/// Runs the action at once on the calling thread, while Xamarin.Forms platforms post it to
		/// the UI thread to run later.
		/// </summary>
		public void BeginInvokeOnMainThread(Action action) => action();
		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		/// <summary>
		/// From here down every member throws NotImplementedException, where a real platform
		/// returns a value or acts.
		/// </summary>
		public string RuntimePlatform => throw new NotImplementedException();
		public Ticker CreateTicker() => throw new NotImplementedException();
		public string GetHash(string input) => throw new NotImplementedException();
		public string GetMD5Hash(string input) => throw new NotImplementedException();
		public Color GetNamedColor(string name) => throw new NotImplementedException();
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotImplementedException();
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotImplementedException();
		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
		public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotImplementedException();
		public void OpenUriAction(Uri uri) => throw new NotImplementedException();
		public void QuitApplication() => throw new NotImplementedException();
		public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
	}

	public static class Program
	{
		public static StackLayout[] Run(params string[] args)
		{
			Device.PlatformServices = new PlatformServices();
			DependencyService.Register<ISystemResourcesProvider, PlatformServices>();
			var app = new App();
			var list = (ListView)((StackLayout)((ContentPage)app.MainPage).Content).Children[0];
			var rows = list.TemplatedItems.Select(cell => (StackLayout)((ViewCell)cell).View).ToArray();
			foreach (var arg in args)
			{
				var parts = arg.Split('=', 2);
				var row = rows[int.Parse(parts[0])];
				if (parts.Length == 1)
				{
					((IButtonController)row.Children[0]).SendClicked();
				}
				else
				{
					((Entry)row.Children[1]).Text = parts[1];
				}
			}
			return rows;
		}

		public static void Main(string[] args)
		{
			var rows = Run(args);
			for (var i = 0; i < rows.Length; ++i)
			{
				Console.WriteLine($"{i} {((ImageButton)rows[i].Children[0]).Source} {((Entry)rows[i].Children[1]).Text}");
			}
		}
	}
}
