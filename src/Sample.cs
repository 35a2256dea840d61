/*
 * Sets up a Xamarin.Forms app whose main page binds to a view model holding ten Model items, each
 * showing the same image and carrying its own increment command that counts up a number kept as
 * text. Setting that number raises PropertyChanged so bound views refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sample
{
	public partial class App : Application
	{
		public App()
		{
			InitializeComponent();

			MainPage = new MainPage();
		}

		protected override void OnStart()
		{
			// Handle when your app starts
		}

		protected override void OnSleep()
		{
			// Handle when your app sleeps
		}

		protected override void OnResume()
		{
			// Handle when your app resumes
		}
	}

	[DesignTimeVisible(false)]
	public partial class MainPage : ContentPage
	{
		public MainPage()
		{
			InitializeComponent();
			// The view model is the source for the page's XAML bindings.
			BindingContext = new ViewModel();
		}
	}

	public class ViewModel
	{
		public List<Model> CarriageMotorCfg { get; set; }
		public System.Windows.Input.ICommand IncrementCommand { get; set; }

		public ViewModel()
		{
			CarriageMotorCfg = new List<Model>();

			for (var i = 0; i < 10; ++i)
			{
				CarriageMotorCfg.Add(new Model()
				{ 
					BtnImageSource = "draw.png"
				});
			}

			// Accepts a string parameter but does nothing.
			IncrementCommand = new Command<string>((parameter) =>
			{
			});
		}
	}

	public class Model : INotifyPropertyChanged
	{
		public Model()
		{
			IncrementCommand = new Command<string>((parameter) =>
			{
				// Unparsable or null text leaves count at 0, so the first increment shows "1"; "5"
				// becomes "6".
				int.TryParse(MotorCountString, out var count);
				MotorCountString = (count + 1).ToString();
			});
		}
		public string BtnImageSource { get; set; }
		private string motorCountString;
		public string MotorCountString
		{
			get => motorCountString;
			set
			{
				motorCountString = value;
				// Fires on every set, even when the value is unchanged.
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MotorCountString)));
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		public System.Windows.Input.ICommand IncrementCommand { get; set; }
	}
}
