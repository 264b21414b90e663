/*
 * Fetches a diagnostic JSON text from the device being configured, reformats it for display and
 * lets the user save it to a file. A scheduled task does the fetch when the dialog is built and
 * again whenever the configuring device changes. Its result lands in PrettyPrintJson, which also
 * decides whether export is enabled. Export remembers the last chosen folder across all instances
 * through a static path.
 */
using System;
using System.IO;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using EZMetrology;
using EZMetrology.MVVM;
using EZMetrology.Tasks;
using EZMetrology.UI.Windows;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using MyPod.Model.Actors;
using MyPod.Properties;
using MyPod.ViewModel.Actors.Base;
using Newtonsoft.Json.Linq;
using Diag = System.Diagnostics;
using EZMetrology.EZAnything.Extensions;
using EZMetrology.Json.Extensions;

namespace MyPod.ViewModel.Dialogs
{
	public class DiagnosticDialogViewModel: ConfiguringDeviceViewModelBase
	{
		private readonly SerialTask requestDiagnosticJson = null;

		private bool _showSpinny = false;
		public bool ShowSpinny
		{
			get => _showSpinny;
			private set => SetValue(ref _showSpinny, value);
		}

		private string _prettyPrintJson = null;
		public string PrettyPrintJson
		{
			get => _prettyPrintJson;
			private set => SetValue(ref _prettyPrintJson, value);
		}

		public RelayCommand ExportJsonCommand
		{
			get;
		}

		public DiagnosticDialogViewModel(MyPodApp model) : base(model)
		{
			// Scheduling here fetches diagnostics for the device that is current when the dialog
			// opens; later devices are handled by OnConfiguringDeviceChanged.
			requestDiagnosticJson = new SerialTask(RequestDiagnosticJson);
			requestDiagnosticJson.Schedule();

			ExportJsonCommand =
				new RelayCommand(
					ExportJson,
					() => !String.IsNullOrWhiteSpace(PrettyPrintJson));

			// RelayCommand does not re-check its predicate by itself, so each change of
			// PrettyPrintJson raises CanExecuteChanged to enable or disable the export button.
			this.WhenPropertyChanged(nameof(PrettyPrintJson))
				.Do(_ => ExportJsonCommand.RaiseCanExecuteChanged())
				.Subscribe();
		}

		protected override void OnConfiguringDeviceChanged(
			ConfiguringDevice previous)
		{
			// The null-conditional call skips scheduling while the task field is still null.
			requestDiagnosticJson?.Schedule();
		}

		private async Task RequestDiagnosticJson()
		{
			if (ConfiguringDevice is null)
			{
				PrettyPrintJson = null;
				return;
			}

			try
			{
				ShowSpinny = true;
				var json = await ConfiguringDevice.RequestDiagnosticJson();
				// Comments in the reply are kept, a repeated property name keeps its last value,
				// and line positions are not recorded, since the token is only reformatted.
				var t = JToken.Parse(
					json,
					new JsonLoadSettings
					{
						CommentHandling = CommentHandling.Load,
						DuplicatePropertyNameHandling = DuplicatePropertyNameHandling.Replace,
						LineInfoHandling = LineInfoHandling.Ignore
					});
				PrettyPrintJson = t.ToPrettyString();
			}
			catch (Exception x)
			{
				// A failure in the request or the parse is shown to the user, and PrettyPrintJson
				// keeps its earlier value.
				EZMDialogView.Show(
					x.Message,
					"Diagnostic Error",
					MessageBoxButton.OK,
					MessageBoxImage.Hand);
			}
			finally
			{
				// Reset in finally so the spinner stops on success and on failure.
				ShowSpinny = false;
			}
		}

		/// <summary>
		/// Static, so every dialog instance shares the last export folder for the life of the
		/// process.
		/// </summary>
		private static string lastExportPath = null;
		private void ExportJson()
		{
			var json = PrettyPrintJson;

			// GetDirectoryName of a null path yields null, so the first export falls through to
			// the default folder.
			var fullFileName = Path.GetDirectoryName(lastExportPath);

			if (String.IsNullOrWhiteSpace(fullFileName))
			{
				// If creating the default Exports folder fails, the error is only logged and the
				// dialog still opens.
				fullFileName = Path.Combine(EZMetrology.Data.Settings.AppFullPath, @"Exports");
				try
				{
					Directory.CreateDirectory(fullFileName);
				}
				catch (Exception x)
				{
					Console.WriteLine("DiagnosticDialogViewModel: Couldn't create default export path!");
					Console.WriteLine(x);
				}
			}

			var sfd = new SaveFileDialog
			{
				Title = strings.A_ExportButton_12,
				CheckPathExists = true,
				DefaultExt = ".json",
				AddExtension = true,
				Filter = "JavaScript Object Notation|*.json",
				OverwritePrompt = true,
				InitialDirectory = fullFileName,
				FileName = $"Diagnostics {Device.Name} {DateTime.Now:yyyyMMddTHHmmss}"
			};

			// ShowDialog returns null or false when the user cancels, and both end the export.
			if (!(sfd.ShowDialog() ?? false))
				return;
			fullFileName = sfd.FileName;

			if (String.IsNullOrWhiteSpace(fullFileName))
				return;
			lastExportPath = fullFileName;

			try
			{
				File.WriteAllText(fullFileName, json);
			}
			catch (Exception x)
			{
				EZMDialogView.Show(
					x.Message,
					strings.A_ExportButton_12,
					MessageBoxButton.OK,
					MessageBoxImage.Hand);
				return;
			}

			try
			{
				// Opens the folder holding the new file through the shell; if that fails, a
				// message with the full path is shown instead.
				Diag.Process.Start(new Diag.ProcessStartInfo(Path.GetDirectoryName(fullFileName)) { UseShellExecute = true });
			}
			catch
			{
				EZMDialogView.Show(
					$"Successfully exported to \"{fullFileName}\"",
					strings.A_ExportButton_12,
					MessageBoxButton.OK,
					MessageBoxImage.Asterisk);
			}
		}
	}
}
