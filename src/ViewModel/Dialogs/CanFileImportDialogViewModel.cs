/*
 * A dialog for importing CAN channels: it lets the user pick a PDX archive, unzips it into a new
 * temp folder, and loads four kinds of ODX documents from it. From those documents it builds one
 * CAN channel entry for each structure parameter. The call chain is ImportFiles, then
 * ProcessPDXFiles, then ProcessODXFile. ProcessODXFile sets the baud-rate properties first, copies
 * BaudRateParsed into every entry, and then replaces AvailableCanChannels with a new collection.
 * AddChannels copies the selected available entries into ActiveCanChannels, up to ten.
 * RemoveChannels takes the selected active entries out again.
 */
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything.Data;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace MyPod.ViewModel.Dialogs
{
	public class CanFileImportDialogViewModel : BindableBase
	{
		/// <summary>
		/// Replaced with a new instance on each successful ProcessODXFile run, not filled item by
		/// item, so bindings see a property change.
		/// </summary>
		private ObservableCollection<CanChannelInfoViewModel> _availableCanChannels;
		/// <summary>
		/// Entries from earlier imports stay here across later imports; AddChannels stops adding
		/// once it holds 10.
		/// </summary>
		private ObservableCollection<CanChannelInfoViewModel> _activeCanChannels;
		private ObservableCollection<CanChannelInfoViewModel> _selectedAvailableCanChannels;
		private ObservableCollection<CanChannelInfoViewModel> _selectedActiveCanChannels;
		private string _fileName, _baudRate, _baudRateImported;
		/// <summary>
		/// Stays 0 when the imported baud text is not a whole number.
		/// </summary>
		private int _baudRateParsed;
		private string _baudRateFormatted;
		/// <summary>
		/// Fixed at construction; it only decides how DataIDString is formatted for entries built
		/// later.
		/// </summary>
		private readonly ByteDisplayMode _displayMode;

		#region Properties

		public ObservableCollection<CanChannelInfoViewModel> AvailableCanChannels
		{
			get => _availableCanChannels;
			set => SetValue(ref _availableCanChannels, value);
		}

		public ObservableCollection<CanChannelInfoViewModel> ActiveCanChannels
		{
			get => _activeCanChannels;
			set => SetValue(ref _activeCanChannels, value);
		}

		public ObservableCollection<CanChannelInfoViewModel> SelectedAvailableCanChannels
		{
			get => _selectedAvailableCanChannels;
			set => SetValue(ref _selectedAvailableCanChannels, value);
		}

		public ObservableCollection<CanChannelInfoViewModel> SelectedActiveCanChannels
		{
			get => _selectedActiveCanChannels;
			set => SetValue(ref _selectedActiveCanChannels, value);
		}

		public string FileName
		{
			get => _fileName;
			set => SetValue(ref _fileName, value);
		}

		public string BaudRate
		{
			get => _baudRate;
			set => SetValue(ref _baudRate, value);
		}

		public string BaudRateImported
		{
			get => _baudRateImported;
			set => SetValue(ref _baudRateImported, value);
		}

		public int BaudRateParsed
		{
			get => _baudRateParsed;
			set => SetValue(ref _baudRateParsed, value);
		}

		public string BaudRateFormatted
		{
			get => _baudRateFormatted;
			set => SetValue(ref _baudRateFormatted, value);
		}

		#endregion

		#region Commands
		/// <summary>
		/// Each read of these properties builds a new RelayCommand around the method.
		/// </summary>
		public RelayCommand ImportFilesCommand => new RelayCommand(ImportFiles);
		public RelayCommand AddChannelsCommand => new RelayCommand(AddChannels);
		public RelayCommand RemoveChannelsCommand => new RelayCommand(RemoveChannels);
		#endregion

		#region Constructor
		/// <summary>
		/// All four collections start empty and non-null, so the Count checks in AddChannels and
		/// RemoveChannels work before any import.
		/// </summary>
		public CanFileImportDialogViewModel(ByteDisplayMode displayMode)
		{
			_displayMode = displayMode;
			AvailableCanChannels = new ObservableCollection<CanChannelInfoViewModel>();
			ActiveCanChannels = new ObservableCollection<CanChannelInfoViewModel>();
			SelectedAvailableCanChannels = new ObservableCollection<CanChannelInfoViewModel>();
			SelectedActiveCanChannels = new ObservableCollection<CanChannelInfoViewModel>();
		}
		#endregion

		#region Methods
		/// <summary>
		/// A cancelled dialog does nothing. A bad file name or a failed extraction shows a message
		/// and stops before any ODX processing.
		/// </summary>
		public void ImportFiles()
		{
			var importFile = new OpenFileDialog
			{
				Filter = "PDX Files (*.pdx)|*.pdx|All Files (*.*)|*.*"
			};

			if (importFile.ShowDialog() == true)
			{
				string sourcePdx = importFile.FileName;
				FileName = Path.GetFileNameWithoutExtension(sourcePdx);
				// The name must have at least three underscore-separated parts, and the third one
				// is the variant; for example "A_B_C_D" gives the variant "C".
				string[] fileNameParsed = FileName.Split('_');
				if (fileNameParsed.Length < 3)
				{
					DXMessageBox.Show("Invalid filename format: " + FileName);
					return;
				}
				string variant = fileNameParsed[2];

				// A GUID-named folder makes every import extract into a new, empty directory, so
				// files from an earlier import cannot collide with this one.
				string extractedFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
				Directory.CreateDirectory(extractedFolder);
				try
				{
					// Only InvalidDataException and IOException are caught here; any other
					// extraction exception reaches the caller.
					ZipFile.ExtractToDirectory(sourcePdx, extractedFolder);
				}
				catch (Exception ex) when (ex is InvalidDataException || ex is IOException)
				{
					DXMessageBox.Show($"Error extracting PDX file - {sourcePdx}: {ex.Message}");
					return;
				}
				Console.WriteLine($"Extracted {sourcePdx} to {extractedFolder}");
				// The folder is passed with the variant, which ProcessPDXFiles matches against ODX
				// file names.
				ProcessPDXFiles(extractedFolder, variant);
			}
		}

		/// <summary>
		/// The fileName parameter receives the variant from ImportFiles, not a path.
		/// </summary>
		public void ProcessPDXFiles(string folderPath, string fileName)
		{
			// Searches all subfolders for names containing ".odx-" followed by anything.
			string[] odxFiles = Directory.GetFiles(folderPath, "*.odx-*", SearchOption.AllDirectories);

			// A kind with no matching file stays an empty XDocument with no root, so its
			// Descendants lookups find nothing and ProcessODXFile falls back to defaults.
			XDocument docISO = new XDocument();
			XDocument docECU = new XDocument();
			XDocument docES = new XDocument();
			XDocument docESUnits = new XDocument();

			foreach (var file in odxFiles)
			{
				try
				{
					// The ISO, services and units checks match the full path, the variant check only
					// the file name; they run in order, so a file matching an earlier marker is
					// loaded as that kind. If several files match, the last one loaded wins.
					if (file.Contains("ISO_11898_2_DWCAN_Ecu"))
					{
						docISO = XDocument.Load(file);
					}
					else if (Path.GetFileName(file).Contains(fileName))
					{
						docECU = XDocument.Load(file);
					}
					else if (file.Contains("ES_UDS_Services"))
					{
						docES = XDocument.Load(file);
					}
					else if (file.Contains("ES_Units"))
					{
						docESUnits = XDocument.Load(file);
					}
				}
				catch (Exception ex)
				{
					// A file that fails to load is reported and skipped; the other files still
					// load.
					DXMessageBox.Show($"Error loading ODX file - {file}: {ex.Message}");
					continue;
				}
			}

			ProcessODXFile(docISO, docECU, docES, docESUnits);
		}

		/// <summary>
		/// Builds one entry for each PARAM of each structure that a TABLE-ROW names, using the ISO,
		/// ECU, service and unit documents read in fixed steps.
		/// </summary>
		public void ProcessODXFile(XDocument docISO, XDocument docECU, XDocument docES, XDocument docESUnits)
		{
			// ==== ISO_11898_2_DWCAN_Ecu.odx-e ====
			// Extract Baudrate
			var baudrateValue = docISO.Descendants("COMPARAM")
									  .FirstOrDefault(e => (string)e.Attribute("ID") == "ISO_11898_2_DWCAN.CP_Baudrate")
									  ?.Element("PHYSICAL-DEFAULT-VALUE")?.Value ?? "";

			BaudRateImported = baudrateValue; 

			if (int.TryParse(baudrateValue, out int baudValue))
			{
				BaudRateParsed = baudValue;
				// Integer division drops the remainder: 500000 gives "500 k bit/s", 1500 gives "1
				// k bit/s", and 125 gives "125 bit/s".
				BaudRateFormatted = baudValue >= 1000 ? (baudValue / 1000).ToString() + " k bit/s" : baudValue.ToString() + " bit/s";
			}
			else
			{
				BaudRateParsed = 0;
				// Non-numeric or missing text is shown as is, which is an empty string when the
				// COMPARAM is absent.
				BaudRateFormatted = baudrateValue;
			}

			// Extract Termination Resistor Setting
			var bit6Value = docISO.Descendants("COMPARAM")
								.FirstOrDefault(e => (string)e.Attribute("ID") == "ISO_11898_2_DWCAN.CP_TerminationType")
								?.Element("PHYSICAL-DEFAULT-VALUE")?.Value ?? "";

			// ==== Service IDs and CAN ID Extraction ====
			var paramRefs = docECU.Descendants("COMPARAM-REF").Descendants("SIMPLE-VALUE").ToList();
			// Each one is set to the SIMPLE-VALUE that follows a value containing its marker text,
			// a later match replaces an earlier one, and it stays null with no match.
			string requestId = null, responseId = null;	

			// The loop stops one short of the end so paramRefs[i + 1] is always in range.
			for (int i = 0; i < paramRefs.Count - 1; i++)
			{
				var currentValue = paramRefs[i].Value.Trim();
				if (currentValue.Contains("normal segmented 29-bit transmit"))
					requestId = paramRefs[i + 1].Value.Trim();
				if (currentValue.Contains("normal segmented 29-bit receive with FC")) 
					responseId = paramRefs[i + 1].Value.Trim();
			}

			// ==== Extract Data ID Row key and shortname ====
			var table = docECU.Descendants("TABLES").Descendants("TABLE").Descendants("TABLE-ROW")
				.Select(row => new
				{
					ShortName = (string)row.Element("SHORT-NAME"),
					DataID = (string)row.Element("KEY")
				})
				.Where(x => !string.IsNullOrWhiteSpace(x.ShortName) && !string.IsNullOrWhiteSpace(x.DataID))
				.ToList();

			var structures = docECU.Descendants("STRUCTURE").ToList();
			var dataIds = new ObservableCollection<CanChannelInfoViewModel>();

			foreach (var row in table)
			{
				// Rows whose SHORT-NAME matches no STRUCTURE are skipped entirely.
				var structureNode = structures.FirstOrDefault(s => (string)s.Element("SHORT-NAME") == row.ShortName);
				if (structureNode == null)
					continue;

				var shortNames = structureNode.Descendants("PARAM")
					.Select(p => (string)p.Element("SHORT-NAME"))
					.Where(x => !string.IsNullOrWhiteSpace(x))
					.ToList();

				foreach (string pshort in shortNames)
				{
					// This takes the first PARAM with this name, so repeated names in a structure
					// resolve to the same PARAM; the duplicate check further down then keeps only
					// one entry.
					var paramNode = structureNode.Descendants("PARAM").FirstOrDefault(p => (string)p.Element("SHORT-NAME") == pshort);
					if (paramNode == null)
						continue;

					// Extract the shortname and reference ID to the parameter-object-prop from the structure 
					string dopRefId = paramNode.Element("DOP-REF")?.Attribute("ID-REF")?.Value;

					// Find the parameter-object-prop from the top of the tree to determine the data type
					var doprop = docECU.Descendants("DATA-OBJECT-PROP").FirstOrDefault(d => (string)d.Attribute("ID") == dopRefId);

					string dataType = null;
					// These defaults (scale 1, offset 0, limits 0, empty text table) are used as
					// is when no DATA-OBJECT-PROP matches the DOP-REF.
					double coefficient = 1, offset = 0, min = 0, max = 0;
					string unit = string.Empty;
					int bitLength = 0;
					float[,] textTable = new float[0, 0];


					if (doprop != null)
					{
						// Handle data types and conversions
						dataType = doprop.Element("COMPU-METHOD")?.Element("CATEGORY")?.Value;

						if (dataType == "LINEAR")
						{
							var coeffs = doprop.Descendants("COMPU-RATIONAL-COEFFS").FirstOrDefault();
							if (coeffs != null)
							{
								// A numerator with one V element (a constant) has no scale, which
								// then parses as 0. When COMPU-NUMERATOR is absent, the ?. yields
								// null for the whole chain.
								double.TryParse(coeffs.Element("COMPU-NUMERATOR")?.Elements("V").ElementAtOrDefault(1)?.Value, out coefficient);
								double denominator;
								double.TryParse(coeffs.Element("COMPU-DENOMINATOR")?.Element("V")?.Value, out denominator);
								// Example: numerator V values 10 and 2 with a denominator of 4
								// give a scale of 0.5 and an offset of 2.5. A missing or zero
								// denominator forces the scale to 1.0 and leaves the offset
								// unscaled.
								coefficient = denominator != 0 ? coefficient / denominator : 1.0;
								// numerator[0] divided by the denominator is used as the offset.
								double.TryParse(coeffs.Element("COMPU-NUMERATOR")?.Elements("V").ElementAt(0).Value, out offset);
								offset = denominator != 0 ? offset / denominator : offset;
							}
							// The first LOWER-LIMIT and UPPER-LIMIT anywhere under the property
							// are used; unparsable text sets them to 0.
							double.TryParse(doprop.Descendants("LOWER-LIMIT").FirstOrDefault()?.Value, out min);
							double.TryParse(doprop.Descendants("UPPER-LIMIT").FirstOrDefault()?.Value, out max);
						}
						else if (dataType == "TEXTTABLE")
						{
							var scales = doprop.Descendants("COMPU-SCALE").ToList();

							// The VT texts are parsed as numbers, so a non-numeric text value
							// gives 0.
							double.TryParse(scales.First().Element("COMPU-CONST")?.Element("VT")?.Value, out min);
							double.TryParse(scales.Last().Element("COMPU-CONST")?.Element("VT")?.Value, out max);

							var raw = new List<float[]>();

							for (int i = 0; i < scales.Count; i++)
							{
								// A missing or unparsable lower limit becomes 0.
								float.TryParse(scales[i].Element("LOWER-LIMIT")?.Value, out float current);

								var upperLimitText = scales[i].Element("UPPER-LIMIT")?.Value;
								float raw_high;

								if (!string.IsNullOrEmpty(upperLimitText) && float.TryParse(upperLimitText, out float parsedUpper))
								{
									raw_high = parsedUpper;
								}
								else if (i + 1 < scales.Count)
								{
									raw_high = float.TryParse(scales[i + 1].Element("LOWER-LIMIT")?.Value, out float nextLower) ? nextLower : current + 1f;
									// A missing upper limit borrows the next scale's lower limit
									// as this range's upper bound; the next scale still gets its
									// own row.
								}
								else
								{
									// Example: scales with lower limits 0, 3 and 5 and no upper
									// limits give the rows {0,3}, {3,5} and {5,6}.
									raw_high = current + 1f; // fallback if it's the last and missing both bounds
								}

								raw.Add(new float[] { current, raw_high });
							}

							// Convert to float[,]
							textTable = new float[raw.Count, 2];
							for (int i = 0; i < raw.Count; i++)
							{
								textTable[i, 0] = raw[i][0];
								textTable[i, 1] = raw[i][1];
							}
						}

						// Extract unit from doprop → UNIT-REF → ID-REF
						string unitRef = doprop.Element("UNIT-REF")?.Attribute("ID-REF")?.Value;

						// DISPLAY-NAME wins over SHORT-NAME. A DISPLAY-NAME element with empty
						// text gives an empty unit rather than falling through, because Value is
						// never null.
						if (!string.IsNullOrEmpty(unitRef))
						{
							// Find the matching UNIT element by ID
							var unitElement = docESUnits.Descendants("UNIT")
								.FirstOrDefault(u => (string)u.Attribute("ID") == unitRef);

							// Get the display name or short name
							unit = unitElement?.Element("DISPLAY-NAME")?.Value
								   ?? unitElement?.Element("SHORT-NAME")?.Value
								   ?? string.Empty;
						}

						// Extract the bit length
						int.TryParse(doprop.Element("DIAG-CODED-TYPE")?.Element("BIT-LENGTH")?.Value, out bitLength);
					}

					// ==== ES_UDS_Services.odx-e ====
					// Find Request and Response Service IDs
					var requestServiceId = "";
					var responseServiceId = "";
					// Each continue inside this try skips the whole parameter, so no entry is
					// built for it. The chain goes from the PARAM to its structure ID, then the
					// ECU TABLE that references it, then the services STRUCTURE naming that table,
					// then the END-OF-PDU-FIELD, then the REQUEST, and finally its SERVICE-ID.
					try
					{
						// This finds the PARAM with this short name inside structureNode.
						var param = structureNode.Descendants("PARAM").FirstOrDefault(p => (string)p.Element("SHORT-NAME") == pshort);
						if (param == null)
							continue;

						// This is the nearest enclosing STRUCTURE, which can be a nested one
						// inside structureNode rather than structureNode itself.
						var structure = param.Ancestors("STRUCTURE").FirstOrDefault();
						if (structure == null)
							continue;

						string structureIdX = (string)structure.Attribute("ID");

						var tableNode = docECU.Descendants("TABLE").FirstOrDefault(t =>
							t.Descendants("STRUCTURE-REF").Any(sr => (string)sr.Attribute("ID-REF") == structureIdX));
						if (tableNode == null)
							continue;

						string tableShortNameY = (string)tableNode.Element("SHORT-NAME");
						if (string.IsNullOrEmpty(tableShortNameY))
							continue;

						var structureES = docES.Descendants("STRUCTURE").FirstOrDefault(s =>
							s.Descendants("TABLE-SNREF").Any(ts =>
								(string)ts.Attribute("SHORT-NAME") == tableShortNameY));
						if (structureES == null)
							continue;

						var endOfPduField = docES.Descendants("END-OF-PDU-FIELD").FirstOrDefault(e =>
							(string)e.Element("BASIC-STRUCTURE-REF")?.Attribute("ID-REF") == (string)structureES.Attribute("ID"));
						if (endOfPduField == null)
							continue;

						var request = docES.Descendants("REQUEST").FirstOrDefault(r =>
							r.Descendants("PARAM").Any(p =>
								(string)p.Attribute("SEMANTIC") == "DATA-ID" &&
								(string)p.Element("DOP-REF")?.Attribute("ID-REF") == (string)endOfPduField.Attribute("ID")));
						if (request == null)
							continue;

						requestServiceId = request.Descendants("PARAM")
							.Where(p => (string)p.Attribute("SEMANTIC") == "SERVICE-ID")
							.Select(p => (string)p.Element("CODED-VALUE"))
							.FirstOrDefault() ?? "";

						if (string.IsNullOrEmpty(requestServiceId))
							continue;
					
						// The coded value is read as decimal, so "34" gives a response ID of "98".
						// If this throws, the warning below shows and the entry is still built
						// with an empty response ID.
						responseServiceId = (Convert.ToDecimal(requestServiceId) + 0x40).ToString();
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						DXMessageBox.Show($"Failed to determine Request/Response Service IDs for CAN channel '{pshort}' (DataID: '{row.DataID}').\n\nError: {ex.Message}", "Service ID Parsing Error", MessageBoxButton.OK, MessageBoxImage.Warning);
					}

					// ==== Calculate where valid bits start ====
					// Get the size of each portion of the CAN frame.
					// A decimal ID is counted by the hex digit pairs of its value; other values are
					// counted as hex digit pairs, so an odd length rounds up.
					static int IdBits(string id) => (uint.TryParse(id, out uint value) ? value.ToString("X").Length + 1 : id.Length + 1) / 2 * 8;
					// Example: "34" is 0x22, which gives 8 bits. "61696" is 0xF100, which gives
					// 16. A non-numeric "0x22" counts 4 characters, which gives 16. An empty
					// string gives 0.
					int lengthOfTotalServiceIdBytes = IdBits(requestServiceId);
					int lengthOfDataIDBytes = IdBits(row.DataID);
					// A missing or unparsable position counts as 0.
					int.TryParse(paramNode.Element("BYTE-POSITION")?.Value, out int positionOfTopLevelByte);
					int.TryParse(paramNode.Element("BIT-POSITION")?.Value, out int positionOfTopLevelBitInByte);

					// Sum all the lengths to get the index where the "valid" bits start
					int validBitsStart = lengthOfTotalServiceIdBytes + lengthOfDataIDBytes + (8 * positionOfTopLevelByte) + positionOfTopLevelBitInByte;
					// Example: 8 service bits plus 16 Data ID bits, with byte position 3 and bit
					// position 2, give 8 + 16 + 24 + 2 = 50.
					if (validBitsStart > 255)
					{
						continue; // valid bits should not start after bit 255
					}

					// Calculate DLC
					int endBit = validBitsStart + bitLength;
					// Continuing the example, a 16-bit length ends at bit 66, and 66 / 8.0 rounds
					// up to a DLC of 9.
					int dlc = (int)Math.Ceiling(endBit / 8.0);

					// Ensure DataID format aligns with the display mode
					string dataIdToDisplay = row.DataID;
					// In hexadecimal mode a numeric Data ID such as "61696" is shown as "F100";
					// other text, and decimal mode, keep the raw key.
					if (_displayMode == ByteDisplayMode.Hexadecimal && uint.TryParse(row.DataID, out uint paddedNum))
						dataIdToDisplay = paddedNum.ToString("X");

					// The CAN IDs, baud rate and termination value are the same for every entry
					// from one file.
					var dataIdEntry = new CanChannelInfoViewModel
					{
						ShortName = pshort,
						DataID = row.DataID,
						DataIDString = dataIdToDisplay,
						RequestID = requestId,
						ResponseID = responseId,
						BaudRate = BaudRateParsed,
						TerminationResistor = bit6Value,
						RequestServiceID = requestServiceId,
						ResponseServiceID = responseServiceId,
						DataType = dataType,
						Scale = coefficient,
						Offset = offset,
						Min = min,
						Max = max,
						Unit = unit,
						BitLength = bitLength,
						BitStart = validBitsStart,
						DataLengthCode = dlc,
						TextTable = textTable
					};

					// The comparison is case-sensitive and the first entry wins, unlike
					// AddChannels, which ignores case.
					bool alreadyExists = dataIds.Any(x => x.DataID == row.DataID && x.ShortName == pshort);
					if (!alreadyExists)
					{
						dataIds.Add(dataIdEntry);
					}
				}
			}

			// Selections and active entries from earlier imports are left untouched here.
			AvailableCanChannels = new ObservableCollection<CanChannelInfoViewModel>(dataIds);
		}

		/// <summary>
		/// Adds the same instances, not copies, in selection order, and skips entries already
		/// active with the same DataID and ShortName ignoring case.
		/// </summary>
		public void AddChannels()
		{
			if (SelectedAvailableCanChannels.Count == 0) return;

			foreach (var channel in SelectedAvailableCanChannels)
			{
				// The check runs before each add, so with 9 active and 3 selected, one entry is
				// added and then the notice stops the loop.
				if (ActiveCanChannels.Count >= 10)
				{
					DXMessageBox.Show("You can only add up to 10 CAN channels.", "Notice", MessageBoxButton.OK, MessageBoxImage.Information);
					break;
				}

				bool alreadyAdded = ActiveCanChannels.Any(c =>
					string.Equals(c.DataID, channel.DataID, StringComparison.OrdinalIgnoreCase) &&
					string.Equals(c.ShortName, channel.ShortName, StringComparison.OrdinalIgnoreCase));

				if (!alreadyAdded)
					ActiveCanChannels.Add(channel);
			}
		}

		public void RemoveChannels()
		{
			if (SelectedActiveCanChannels.Count == 0) return;

			// The loop runs over a snapshot copy, so changes to the selection collection while
			// items are removed cannot break it.
			foreach (var selected in SelectedActiveCanChannels.ToList())
			{
				ActiveCanChannels.Remove(selected);
			}
		}

		#endregion
	}
}
