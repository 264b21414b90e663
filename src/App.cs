/*
 * Starts the application and keeps it watched for the whole run. The constructor creates a
 * ProductChecker from the process start time, runs its start check and continuous check, and
 * builds the MyPodApp model around it before any window exists. OnStartup applies the saved
 * language, shows the splash screen, turns kiosk mode on when a marker file is present, and opens
 * the main window on the model. OnExit turns kiosk mode back off. Unhandled and unobserved
 * exceptions from any thread go to one handler, which logs them and shows an error dialog.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Globalization;
using System.Windows;
using DevExpress.Xpf.Core;
using EZMetrology.DRM;
using EZMetrology.EZAnything.Data;
using EZMetrology.Utils;
using EZMetrology.UI.Windows;
using MyPod.Controls;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Properties;
using MyPod.View;
using MyPod.ViewModel;

namespace MyPod
{
	public partial class App : Application
	{
		/// <summary>
		/// Backing flag for IsKioskModeEnabled. It starts false, so the keyboard hook is not
		/// touched until kiosk mode is switched on.
		/// </summary>
		private bool _isKioskModeEnabled;
		/// <summary>
		/// A field initializer runs before the constructor body, so this is already set when the
		/// ProductChecker is created.
		/// </summary>
		private readonly long _appStartTime = DateTime.Now.Ticks;

		public static new App Current => (App)Application.Current;

		public ProductChecker ProductChecker { get; }
		public MyPodApp Model { get; }

		public bool IsKioskModeEnabled
		{
			get
			{
				return _isKioskModeEnabled;
			}
			private set
			{
				// Returning on an unchanged value means the hook calls run only on a real switch.
				// Because of this, setting false in OnExit does nothing when kiosk mode was never
				// on.
				if( _isKioskModeEnabled == value ) 
					return;

				var hook = new KeyboardHookInteraction();
				if (value)
				{
					hook.DisableTaskSwitching();
					hook.HideTaskBarAndStartButton();
				}
				else
				{
					hook.EnableTaskSwitching();
					hook.ShowTaskBarAndStartButton();
				}

				_isKioskModeEnabled = value;
			}
		}

		public App()
		{
			// The checker is created and started before MyPodApp.Create because the model is built
			// from it.
			ProductChecker = new ProductChecker(Product.MyPod, _appStartTime);
			ProductChecker.CheckKeyAtStart();
			ProductChecker.StartContinuousCheck();

			Model = MyPodApp.Create(ProductChecker);

			// Subscribing in the constructor means failures during OnStartup are also caught.
			TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
		}

		private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
		{
			LogAndDisplayUnhandledException(e.Exception);
		}

		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			LogAndDisplayUnhandledException((Exception)e.ExceptionObject);
		}

		protected override void OnStartup(StartupEventArgs e)
		{
			// The culture is set before the splash screen and main window are created, so their
			// translated text uses the saved language.
			TranslationSource.Instance.CurrentCulture = new CultureInfo( Settings.Default.Language );

			DXSplashScreen.Show<MainSplashScreen>( WindowStartupLocation.CenterScreen );
			
			base.OnStartup(e);

			// Only whether the marker file exists in the application folder matters. Its contents
			// are never read.
			if (File.Exists(Path.Combine(EZMetrology.Data.Settings.AppFullPath, "MyPodKiosk")))
			{
				IsKioskModeEnabled = true;
			}
			
			MainWindow = new MainWindow{
				ViewModel = new MainWindowViewModel( Model )
			};
			MainWindow.Show();
		}

		protected override void OnExit(ExitEventArgs e)
		{
			IsKioskModeEnabled = false;

			base.OnExit(e);
		}

		private void LogAndDisplayUnhandledException(Exception ex)
		{
			// Console here is MyPod.Console, so the full exception also goes to the log file whose
			// path the dialog shows.
			Console.WriteLine($"Unhandled Exception:\n{ex}");

			string exMessage = ex.Message; 

			if(ex is AggregateException aggEx)
			{
				foreach (Exception innerEx in aggEx.InnerExceptions)
				{
					// Inner messages are appended until the next one would push the total past 300
					// characters, and the loop stops at the first that would. Later, shorter
					// messages are dropped too. Example: a 250-character outer message and a
					// 60-character inner one give 310, so only the outer message is shown. The
					// two-character separators are not counted.
					if (exMessage.Length + innerEx.Message.Length > 300 )
					{
						break;
					}

					exMessage += "\n\n";
					exMessage += innerEx.Message;
				}
			}

			// Invoke runs the dialog on the UI thread, because these handlers can be raised on
			// worker or finalizer threads. It waits for the delegate to finish.
			Dispatcher.Invoke(()=> 
				EZMDialogView.Show( $"{exMessage}\n\nCheck the log for details:\n\"{Console.LogFilePath}\"", strings.A_UnhandledExceptionDialogTitle_255, MessageBoxButton.OK, MessageBoxImage.Error ));
		}
	}
}
