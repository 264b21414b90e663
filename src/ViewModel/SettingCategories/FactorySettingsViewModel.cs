using System;
using EZMetrology.MVVM;
using System.ComponentModel;
using DynamicData;
using MyPod.ViewModel.SettingCategories.AdvancedSettings;
using System.Windows.Data;
using MyPod.Enums;
using System.Collections.Generic;
using DynamicData.Binding;
using System.Reactive.Linq;
using System.Linq;
using MyPod.Model;
using MyPod.Model.DeviceSettings;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.ViewModel.SettingCategories
{
	public class FactorySettingsViewModel : BindableBase
	{
		#region private variables

		/// <summary>
		/// Both collection views wrap lists filled on the dispatcher thread, so items only change
		/// on the UI thread.
		/// </summary>
		private ICollectionView _knownDynamicSettingsCollection;
		private ICollectionView _unknownDeviceSettingsCollection;

		/// <summary>
		/// Changing this state re-evaluates the known settings filter, switching between all known
		/// settings and only those not shown as fields on this page.
		/// </summary>
		private AdvancedCollectionViewState _collectionViewState;

		#endregion private variables

		#region public properties

		/// <summary>
		/// The constructor subscribes to this model's PropertyChanged and builds the indexer from
		/// it, so it must not be null at construction.
		/// </summary>
		public DeviceConfigModel Model { get; set; }

		///<summary> Collection of all known dynamic settings in the model for the Advanced settings window.</summary>
		public ICollectionView KnownDynamicSettingsCollection
		{
			get { return _knownDynamicSettingsCollection; }
			set { SetValue(ref _knownDynamicSettingsCollection, value); }
		}

		///<summary> Collection of all unknown device settings in the model.</summary>
		public ICollectionView UnknownDeviceSettingsCollection
		{
			get { return _unknownDeviceSettingsCollection; }
			set { SetValue(ref _unknownDeviceSettingsCollection, value); }
		}

		/// <summary>
		/// Property to hold state of the advanced collection view.
		/// </summary>
		public AdvancedCollectionViewState CollectionViewState
		{
			get { return _collectionViewState; }
			set { SetValue(ref _collectionViewState, value); }
		}

		#region FactorySetting Properties

		#region DynamicSetting Indexer

		private DynamicSettingIndexer _indexer = null;  // indexer for the Factory Settings collection (think expensive!); all IDisposable!
		private DynamicSettingIndexer Indexer
		{
			get { return _indexer; }
			set 
			{ 
				// A null indexer is rejected because every known setting property dereferences
				// Indexer without a check.
				if (null == value)
					throw new ArgumentNullException("value"); 
				
				// Dispose the current Indexer (if any) and set it to point to the new version
				if (_indexer != value)
				{
					// The old indexer is disposed only after the field points at the new one, so
					// nothing reading Indexer during disposal sees a disposed object; assigning
					// the same instance again is a no-op and never disposes it.
					var oldIndexer = _indexer;
					_indexer = value;
					oldIndexer?.Dispose();
				}
			}

			
		}

		#endregion DynamicSetting Indexer

		/// <summary>
		/// Determines whether the model supports speed mode.
		/// </summary>
		public bool SpeedModeAllowed { get { return AllowedModes != null && ((EZMetrology.EZAnything.Data.NextGenAllowableModes)(int)(EZMetrology.DataTypes.Enum.UEnum32)AllowedModes.Value).HasFlag(EZMetrology.EZAnything.Data.NextGenAllowableModes.Speed); } set { if (AllowedModes != null) { var modes = (int)(EZMetrology.DataTypes.Enum.UEnum32)AllowedModes.Value; AllowedModes.Value = (EZMetrology.EZAnything.Data.NextGenAllowableModes)(value ? modes | (int)EZMetrology.EZAnything.Data.NextGenAllowableModes.Speed : modes & ~(int)EZMetrology.EZAnything.Data.NextGenAllowableModes.Speed); OnPropertyChanged("SpeedModeAllowed"); } } }

		/// <summary>
		/// Determines whether the model supports plop mode.
		/// </summary>
		public bool PlopModeAllowed { get { return AllowedModes != null && ((EZMetrology.EZAnything.Data.NextGenAllowableModes)(int)(EZMetrology.DataTypes.Enum.UEnum32)AllowedModes.Value).HasFlag(EZMetrology.EZAnything.Data.NextGenAllowableModes.Plop); } set { if (AllowedModes != null) { var modes = (int)(EZMetrology.DataTypes.Enum.UEnum32)AllowedModes.Value; AllowedModes.Value = (EZMetrology.EZAnything.Data.NextGenAllowableModes)(value ? modes | (int)EZMetrology.EZAnything.Data.NextGenAllowableModes.Plop : modes & ~(int)EZMetrology.EZAnything.Data.NextGenAllowableModes.Plop); OnPropertyChanged("PlopModeAllowed"); } } }

		/// <summary>
		/// Determines whether the model supports window mode.
		/// </summary>
		public bool WindowModeAllowed { get { return AllowedModes != null && ((EZMetrology.EZAnything.Data.NextGenAllowableModes)(int)(EZMetrology.DataTypes.Enum.UEnum32)AllowedModes.Value).HasFlag(EZMetrology.EZAnything.Data.NextGenAllowableModes.Window); } set { if (AllowedModes != null) { var modes = (int)(EZMetrology.DataTypes.Enum.UEnum32)AllowedModes.Value; AllowedModes.Value = (EZMetrology.EZAnything.Data.NextGenAllowableModes)(value ? modes | (int)EZMetrology.EZAnything.Data.NextGenAllowableModes.Window : modes & ~(int)EZMetrology.EZAnything.Data.NextGenAllowableModes.Window); OnPropertyChanged("WindowModeAllowed"); } } }

		/// <summary>
		/// With no calibration date setting, the current local time is shown instead; the stored
		/// value is a 32-bit Unix time converted through DateTimeOffset to local time, and writes
		/// are dropped when the setting is absent.
		/// </summary>
		public DateTime CalibrationDateTime { get { return CalibrationDate != null ? ((DateTimeOffset)(EZMetrology.DataTypes.DateTime.UnixTime32)CalibrationDate.Value).LocalDateTime : DateTime.Now; } set { if (CalibrationDate != null) CalibrationDate.Value = value; } }

		#region Known Dynamic Setting Properties

		//1100
		public DeviceSetting SerialNumber { get { return Indexer[(DynamicSettingInfo.Key)1100, "SerialNumber"]; } }
		//1012
		public DeviceSetting CalibrationDate { get { return Indexer[(DynamicSettingInfo.Key)1012, "CalibrationDate"]; } }
		//1011
		public DeviceSetting CodeEntered { get { return Indexer[(DynamicSettingInfo.Key)1011, "CodeEntered"]; } }
		//1009
		public DeviceSetting UsageCount { get { return Indexer[(DynamicSettingInfo.Key)1009, "UsageCount"]; } }
		//1013
		public DeviceSetting AllowedModes { get { return Indexer[(DynamicSettingInfo.Key)1013, "AllowedModes"]; } }
		//1007
		public DeviceSetting BluetoothEnabled { get { return Indexer[(DynamicSettingInfo.Key)1007, "BluetoothEnabled"]; } }
		//1008
		public DeviceSetting WifiEnabled { get { return Indexer[(DynamicSettingInfo.Key)1008, "WifiEnabled"]; } }
		//1004
		public DeviceSetting InertialFrequency { get { return Indexer[(DynamicSettingInfo.Key)1004, "InertialFrequency"]; } }
		//1021
		public DeviceSetting InertialAXOffset { get { return Indexer[(DynamicSettingInfo.Key)1021, "InertialAXOffset"]; } }
		//1022
		public DeviceSetting InertialAYOffset { get { return Indexer[(DynamicSettingInfo.Key)1022, "InertialAYOffset"]; } }
		//1023
		public DeviceSetting InertialAZOffset { get { return Indexer[(DynamicSettingInfo.Key)1023, "InertialAZOffset"]; } }
		//1005
		public DeviceSetting AccelRange { get { return Indexer[(DynamicSettingInfo.Key)1005, "AccelRange"]; } }
		//1025
		public DeviceSetting InertialAScale { get { return Indexer[(DynamicSettingInfo.Key)1025, "InertialAScale"]; } }
		//1006
		public DeviceSetting GyroRange { get { return Indexer[(DynamicSettingInfo.Key)1006, "GyroRange"]; } }
		//1024
		public DeviceSetting InertialGScale { get { return Indexer[(DynamicSettingInfo.Key)1024, "InertialGScale"]; } }
		//1001
		public DeviceSetting InertialGXOffset { get { return Indexer[(DynamicSettingInfo.Key)1001, "InertialGXOffset"]; } }
		//1002
		public DeviceSetting InertialGYOffset { get { return Indexer[(DynamicSettingInfo.Key)1002, "InertialGYOffset"]; } }
		//1003
		public DeviceSetting InertialGZOffset { get { return Indexer[(DynamicSettingInfo.Key)1003, "InertialGZOffset"]; } }
		//1018
		public DeviceSetting G100XScale { get { return Indexer[(DynamicSettingInfo.Key)1018, "G100XScale"]; } }
		//1015
		public DeviceSetting G100XOffset { get { return Indexer[(DynamicSettingInfo.Key)1015, "G100XOffset"]; } }
		//1016
		public DeviceSetting G100YOffset { get { return Indexer[(DynamicSettingInfo.Key)1016, "G100YOffset"]; } }
		//1017
		public DeviceSetting G100ZOffset { get { return Indexer[(DynamicSettingInfo.Key)1017, "G100ZOffset"]; } }


		#endregion Known Dynamic Setting Properties

		#endregion FactorySetting Properties

		#endregion public properties

		#region constructors

		/// <summary> FactorySettingsViewModel Constructor</summary>
		/// <param name="model">Model that the view is bound to.</param>
		public FactorySettingsViewModel(DeviceConfigModel model)
		{
			// Set backing field for the model so InitPropertyIndexer can proceed
			Model = model;

			// Hook up model PropertyChanged event(s)
			Model.PropertyChanged += Model_PropertyChanged;

			// Initialize property indexer
			Indexer = InitPropertyIndexer();

			// Refresh the known settings so they are marked as displayed
			RefreshKnownDynamicSettingIsDisplayed();

			// Setup observable for filtered known settings collection, refreshed whenever CollectionViewState changes so that
			// the "Hide Hidden Settings" checkbox filters the KnownDynamicSettingsCollection in response to user changes.
			var knownSettingObservableSource = model.WhenValueChanged(m => m.FactorySettings).Select(fs => fs.ToObservableChangeSet()).Switch()
				.Filter(s => s is KnownDynamicSetting)
				.Cast(s => (KnownDynamicSetting)s)
				.AutoRefreshOnObservable(_ => this.WhenValueChanged(t => t.CollectionViewState));

			// Setup AutoRefresh observable on IsDisplayedInUI.
			Func<KnownDynamicSetting, IObservable<bool>> isDisplayedObservable = ks => ks.WhenValueChanged(s => s.IsDisplayedInUI);

			// Setup AutoRefresh observable on filtered known setting collection
			var transformedKnownSettingObservableSource = knownSettingObservableSource.AutoRefreshOnObservable(isDisplayedObservable)
				.Filter(ks => !ks.IsDisplayedInUI || CollectionViewState == AdvancedCollectionViewState.ShowAll)
				.Transform(ks => new KnownDynamicSettingViewModel(ks))
				.ObserveOnDispatcher()
				.Bind(out var knownDynamicCollection)
				.Subscribe();

			// Setup the observable for unknown device settings
			var unknownSettingObservableSource = model.WhenValueChanged(m => m.FactorySettings).Select(fs => fs.ToObservableChangeSet()).Switch()
				.Filter(s => !(s is KnownDynamicSetting))
				.Transform(ds => new UnknownDeviceSettingViewModel(ds))
				.DisposeMany()
				.ObserveOnDispatcher()
				.Bind(out var unknownSettingsCollection)
				.Subscribe();

			// Setup ICollectionView properties
			KnownDynamicSettingsCollection = new ListCollectionView(knownDynamicCollection);
			// The subscriptions that fill these lists are not kept, so they live as long as the
			// model and are never disposed by this class.
			UnknownDeviceSettingsCollection = new ListCollectionView(unknownSettingsCollection);
		}

		#endregion constructors

		#region private methods

		/// <summary> Marks every known dynamic setting of this category as displayed in the UI. </summary>
		void RefreshKnownDynamicSettingIsDisplayed()
		{
			// Settings missing from the collection or not of the known type are skipped by OfType,
			// so a partial device configuration does not fail here.
			foreach (var ks in GetKnownSettings().OfType<KnownDynamicSetting>())
			{
				// Marking these as displayed keeps them out of the known settings list unless
				// CollectionViewState is ShowAll, since this page already shows them as dedicated
				// fields.
				ks.IsDisplayedInUI = true;
			}
		}

		/// <summary> Enumerates the known dynamic setting properties of this category. </summary>
		IEnumerable<DeviceSetting> GetKnownSettings()
		{
			// This list must stay in step with the known setting properties; a property left out
			// here is never marked as displayed and would also appear in the known settings list.
			yield return SerialNumber;
			yield return CalibrationDate;
			yield return CodeEntered;
			yield return UsageCount;
			yield return AllowedModes;
			yield return BluetoothEnabled;
			yield return WifiEnabled;
			yield return InertialFrequency;
			yield return InertialAXOffset;
			yield return InertialAYOffset;
			yield return InertialAZOffset;
			yield return AccelRange;
			yield return InertialAScale;
			yield return GyroRange;
			yield return InertialGScale;
			yield return InertialGXOffset;
			yield return InertialGYOffset;
			yield return InertialGZOffset;
			yield return G100XScale;
			yield return G100XOffset;
			yield return G100YOffset;
			yield return G100ZOffset;
		}


		/// <summary> Handles PropertyChanged events on the Model. </summary>
		/// <param name="sender">The model object that raised PropertyChanged.</param>
		/// <param name="e">PropertyChangedEventArgs.</param>
		void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only the model this view model subscribed to is expected; any other sender means the
			// handler was attached elsewhere.
			if (sender != Model)
				throw new ArgumentException(String.Format("Unexpected sender: {0}.", sender), "sender");

			switch (e.PropertyName)
			{
				case "FactorySettings":
					// A replaced FactorySettings collection must be handed to the indexer,
					// otherwise the known setting properties would keep resolving against the old
					// collection.
					Indexer.SetCollection(Model.FactorySettings);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Creates/Initializes the Property Indexer
		/// </summary>
		DynamicSettingIndexer InitPropertyIndexer()
		{
			// Each known setting raises its change through this callback under its property name,
			// which is why the names passed to the indexer must match the property names exactly.
			var retVal = new DynamicSettingIndexer(Model?.FactorySettings, callerName =>
			{
				switch (callerName)
				{
					case "CalibrationDate":
						// CalibrationDateTime is derived from CalibrationDate and has no change
						// notification of its own.
						OnPropertyChanged("CalibrationDateTime");
						break;
					case "AllowedModes":
						// AllowedModes is a bit set, so one change can flip any of the three mode
						// checkboxes and all of them must be re-read.
						OnPropertyChanged("SpeedModeAllowed");
						OnPropertyChanged("PlopModeAllowed");
						OnPropertyChanged("WindowModeAllowed");
						break;
					default:
						break;
				}
				// The generic notification follows the derived ones so bindings to the raw setting
				// and to its computed properties all refresh on the same change; the display flags
				// are then re-marked because a new setting instance from the collection starts
				// without them.
				OnPropertyChanged(callerName);
				RefreshKnownDynamicSettingIsDisplayed();
			});

			return retVal;
		}

		#endregion private methods
	}
}
