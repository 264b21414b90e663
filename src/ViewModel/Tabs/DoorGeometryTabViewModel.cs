/*
 * Exposes the door-geometry settings of the current device as typed dynamic settings for binding,
 * and turns the boolean vertical-hinge setting into a two-choice hinge-type selection. Most
 * settings are looked up by key on each read; the hinge setting is cached and observed. Changes to
 * its inertness or effective value re-raise HingeTypes and SelectedHingeType. A language change
 * also re-raises both, because each read builds fresh labels from the resource strings. A second
 * indexer over FactorySettings supplies the latch module flag, and it is rebound whenever the
 * settings manager is swapped.
 */
using System.Collections.Generic;
using System.ComponentModel;

using EZMetrology.MVVM;
using EZMetrology.EZAnything.Data.DynamicSettings;

using MyPod.Enums;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.Properties;

using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Tabs
{
    /// <summary>
    /// The view model for the Door Geometry tab in Settings.
    /// </summary>
    public class DoorGeometryTabViewModel : GeneralSettingsViewModelBase
    {

        #region Constructors
        readonly DynamicSettingIndexer _factoryIndexer;
        public DoorGeometryTabViewModel(MyPodApp model) : base(model)
        {
            // Built before the hinge setting is seeded, and wired to the same change handler as
            // the base Indexer.
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            IsVerticalHingeSetting = GetIsVerticalHinge();
            // Passing string.Empty as the property name subscribes to every property change of the
            // translation source. Any language switch therefore makes the view re-read the hinge
            // labels and the option list.
            PropertyChangedEventManager.AddHandler(Extensions.TranslationSource.Instance, (o, e) =>
            {
                OnPropertyChanged(nameof(SelectedHingeType));
                OnPropertyChanged(nameof(HingeTypes));
            }, string.Empty);
        }

        #endregion

        #region Properties

        public BooleanDynamicSetting LatchAnalysisModuleSetting => _factoryIndexer[DynamicSettingInfo.Key.LatchAnalysisModuleEnabled] as BooleanDynamicSetting;

        BooleanDynamicSetting _isVerticalHingeSetting;
        /// <summary>
        /// Each access creates a new EnumerationValue with the current localized label. This is why
        /// a translation change only needs a property-changed notification.
        /// </summary>
        public static EnumerationValue VerticalHingeType => new EnumerationValue(DoorHingeTypes.VerticalHinge, Properties.strings.A_VerticalHinge_255);
        public static EnumerationValue NonVerticalHingeType => new EnumerationValue(DoorHingeTypes.NonVerticalHinge, Properties.strings.A_NonVerticalHinge_255);
        public IEnumerable<EnumerationValue> HingeTypes
        {
            get
            {
                // When the setting is inert it cannot be changed, so only the option that matches
                // its effective value is offered. Otherwise both options are listed, vertical
                // first. A null setting counts as not inert.
                if (IsVerticalHingeSetting?.IsInert ?? false)
                    yield return IsVerticalHingeSetting.IsEffectivelyTrue ? VerticalHingeType : NonVerticalHingeType;
                else
                {
                    yield return VerticalHingeType;
                    yield return NonVerticalHingeType;
                }
            }
        }
        public EnumerationValue SelectedHingeType
        {
            get
            {
                // Null when no hinge setting was found. Otherwise the selection follows
                // IsEffectivelyTrue, not the raw stored value.
                if (IsVerticalHingeSetting is null)
                    return null;
                return IsVerticalHingeSetting.IsEffectivelyTrue ? VerticalHingeType : NonVerticalHingeType;
            }
            set
            {
                // Writes are dropped when the setting is missing or inert, so the selection cannot
                // move away from the effective value.
                if (IsVerticalHingeSetting is null || IsVerticalHingeSetting.IsInert)
                    return;
                IsVerticalHingeSetting.IsTrue = value == VerticalHingeType || value != NonVerticalHingeType;
            }
        }
        public UnitizedNumericDynamicSetting WindowRadiusWMSetting => Indexer[DynamicSettingInfo.Key.WindowRadiusWM] as UnitizedNumericDynamicSetting;
        public UnitizedNumericDynamicSetting DoorRadiusCSSetting => Indexer[DynamicSettingInfo.Key.DoorRadiusCS] as UnitizedNumericDynamicSetting;
        public BooleanDynamicSetting IsFramelessWindowSetting => Indexer[DynamicSettingInfo.Key.IsFramelessWindow] as BooleanDynamicSetting;
        public EnumerationDynamicSetting FramelessWindowSensitivitySetting => Indexer[DynamicSettingInfo.Key.FramelessWindowSensitivity] as EnumerationDynamicSetting;
        public EnumerationDynamicSetting GyroRangeSetting => Indexer[DynamicSettingInfo.Key.GyroRange] as EnumerationDynamicSetting;
        public BooleanDynamicSetting OperationChecksEnabledSetting => Indexer[DynamicSettingInfo.Key.OperationChecksEnabled] as BooleanDynamicSetting;
        public EnumerationDynamicSetting OperationModeSetting => Indexer[DynamicSettingInfo.Key.OperationMode] as EnumerationDynamicSetting;

        public BooleanDynamicSetting MaxReleaseAngleEnabledSetting => Indexer[DynamicSettingInfo.Key.MaxReleaseAngleEnabled] as BooleanDynamicSetting;
        public NumericDynamicSetting MaxReleaseAngleSetting => Indexer[DynamicSettingInfo.Key.MaxReleaseAngle] as NumericDynamicSetting;

        public BooleanDynamicSetting StartMMTAngleEnabledSetting => Indexer[DynamicSettingInfo.Key.StartMMTAngleEnabled] as BooleanDynamicSetting;
        public NumericDynamicSetting StartMMTAngleSetting => Indexer[DynamicSettingInfo.Key.StartMMTAngle] as NumericDynamicSetting;
        public NumericDynamicSetting MinimumTravelSetting => Indexer[DynamicSettingInfo.Key.MinimumTravel] as NumericDynamicSetting;
        public BooleanDynamicSetting MinimumJerkEnabledSetting => Indexer[DynamicSettingInfo.Key.MinimumJerkEnabled] as BooleanDynamicSetting;
        public NumericDynamicSetting MinimumJerkSetting => Indexer[DynamicSettingInfo.Key.MinimumJerk] as NumericDynamicSetting;


        /// <summary>
        /// The method name is the key that OnIndexerSettingChanged matches to refresh the cached
        /// hinge setting.
        /// </summary>
        BooleanDynamicSetting GetIsVerticalHinge() => Indexer[DynamicSettingInfo.Key.IsVerticalHinge] as BooleanDynamicSetting;
		public BooleanDynamicSetting IsVerticalHingeSetting
		{
			get => _isVerticalHingeSetting;
			// Each tuple pairs a property name on the setting with an action on this view model.
			// An inertness change alters only the option list, while a change of the effective
			// value alters both the selection and the list.
			private set => ReactiveBindableBase.SetObservableValue(ref _isVerticalHingeSetting, value, this, nameof(IsVerticalHingeSetting),
                (nameof(BooleanDynamicSetting.IsInert), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(vmdl.HingeTypes));
                }),
                (nameof(BooleanDynamicSetting.IsEffectivelyTrue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(vmdl.SelectedHingeType));
                    vmdl.OnPropertyChanged(nameof(vmdl.HingeTypes));
                }));
		}


		#endregion
		#region Overrides

		/// <summary>
		/// Does not call the base handler. Only the hinge getter's name is intercepted here; any
		/// other name is raised as a property change on this view model.
		/// </summary>
		protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(GetIsVerticalHinge):
                    IsVerticalHingeSetting = GetIsVerticalHinge();
                    break;
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // Rebinds the factory indexer to the new manager's FactorySettings, or to null when
            // Settings is null.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }
		/// <summary>
		/// Yields the settings this tab edits, including the cached hinge setting.
		/// LatchAnalysisModuleSetting from the factory indexer is left out.
		/// </summary>
		protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
		{
            yield return WindowRadiusWMSetting;
            yield return DoorRadiusCSSetting;
            yield return IsVerticalHingeSetting;
            yield return IsFramelessWindowSetting;
            yield return FramelessWindowSensitivitySetting;
            yield return GyroRangeSetting;
            yield return OperationChecksEnabledSetting;
            yield return OperationModeSetting;
            yield return StartMMTAngleEnabledSetting;
            yield return StartMMTAngleSetting;
            yield return MaxReleaseAngleEnabledSetting;
            yield return MaxReleaseAngleSetting;
            yield return MinimumTravelSetting;
            yield return MinimumJerkEnabledSetting;
            yield return MinimumJerkSetting;
		}
		#endregion
	}
}
