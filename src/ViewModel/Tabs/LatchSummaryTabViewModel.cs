/*
 * Exposes the latch summary device settings as typed properties for binding. Each property looks
 * its setting up by key through the inherited Indexer on every read and casts it to the expected
 * setting type. EnumerateAllSettings hands these eighteen settings back to the base class in a
 * fixed order. Unlike ForceTabViewModel and its sibling tabs, this class builds no separate
 * factory-settings indexer and overrides neither OnSettingsChanged nor OnIndexerSettingChanged, so
 * all change handling is left to GeneralSettingsViewModelBase.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using System.Collections.Generic;

namespace MyPod.ViewModel.Tabs
{
    /// <summary>
    /// The <see cref="LatchSummaryTabViewModel"/> allows latch summary settings to be changed via the Device
    /// Settings window, then deployed to the pod using the Save button.
    /// </summary>
    public class LatchSummaryTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Nothing is cached here: each get goes back to Indexer, so a binding sees whatever entry
        /// the indexer holds at that moment. The as cast yields null, rather than throwing, when
        /// the stored entry is not a BooleanDynamicSetting.
        /// </summary>
        public BooleanDynamicSetting AutoLatchDetectionSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.AutoLatchDetection] as BooleanDynamicSetting; }
        }

        public NumericDynamicSetting LatchScoreToleranceSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.LatchScoreTolerance] as NumericDynamicSetting; }
        }

        /// <summary>
        /// The A, G and V settings come in parallel triples keyed by matching names. Adding a new
        /// tolerance, weight, inverted or enabled setting needs both its property here and a yield
        /// line in EnumerateAllSettings.
        /// </summary>
        public NumericDynamicSetting A_UpperToleranceSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.A_UpperTolerance] as NumericDynamicSetting; }
        }

        public NumericDynamicSetting G_UpperToleranceSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.G_UpperTolerance] as NumericDynamicSetting; }
        }

        public NumericDynamicSetting V_UpperToleranceSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.V_UpperTolerance] as NumericDynamicSetting; }
        }

        public NumericDynamicSetting A_LowerToleranceSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.A_LowerTolerance] as NumericDynamicSetting; }
        }

        public NumericDynamicSetting G_LowerToleranceSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.G_LowerTolerance] as NumericDynamicSetting; }
        }

        public NumericDynamicSetting V_LowerToleranceSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.V_LowerTolerance] as NumericDynamicSetting; }
        }

        /// <summary>
        /// The tolerances and weights are all read as plain NumericDynamicSetting. If the stored
        /// entry is of another type, the property is null.
        /// </summary>
        public NumericDynamicSetting A_WeightSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.A_Weight] as NumericDynamicSetting; }
        }

        public NumericDynamicSetting G_WeightSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.G_Weight] as NumericDynamicSetting; }
        }

        public NumericDynamicSetting V_WeightSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.V_Weight] as NumericDynamicSetting; }
        }

        public BooleanDynamicSetting A_InvertedSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.A_Inverted] as BooleanDynamicSetting; }
        }

        public BooleanDynamicSetting G_InvertedSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.G_Inverted] as BooleanDynamicSetting; }
        }

        public BooleanDynamicSetting V_InvertedSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.V_Inverted] as BooleanDynamicSetting; }
        }

        public BooleanDynamicSetting A_EnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.A_Enabled] as BooleanDynamicSetting; }
        }

        public BooleanDynamicSetting G_EnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.G_Enabled] as BooleanDynamicSetting; }
        }

        public BooleanDynamicSetting V_EnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.V_Enabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// This reads the same OperationMode key as the operation mode property on the force,
        /// friction and hingetip tabs, each through its own Indexer.
        /// </summary>
        public EnumerationDynamicSetting OperationModeSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.OperationMode] as EnumerationDynamicSetting; }
        }

        /// <summary>
        /// All state comes from the base constructor. No factory indexer is built, so this tab
        /// reads settings only through Indexer.
        /// </summary>
        public LatchSummaryTabViewModel(MyPodApp model) : base(model)
        {
        }

        /// <summary>
        /// Yields pod settings by which the view model's other settings can be sorted or grouped on the:
        ///  * <see cref="DeviceSettingsWindow"/>
        ///  * Active Device Settings tab
        ///  * Factory Settings tab
        ///  * Job Settings tab
        ///  * Default Settings tab
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // The yield order is the order in which the base class receives the settings. Because
            // each property's cast can give null, entries of this sequence can be null.
            yield return AutoLatchDetectionSetting;
            yield return LatchScoreToleranceSetting;
            yield return A_UpperToleranceSetting;
            yield return G_UpperToleranceSetting;
            yield return V_UpperToleranceSetting;
            yield return A_LowerToleranceSetting;
            yield return G_LowerToleranceSetting;
            yield return V_LowerToleranceSetting;
            yield return A_WeightSetting;
            yield return G_WeightSetting;
            yield return V_WeightSetting;
            yield return A_InvertedSetting;
            yield return G_InvertedSetting;
            yield return V_InvertedSetting;
            yield return A_EnabledSetting;
            yield return G_EnabledSetting;
            yield return V_EnabledSetting;
            // OperationModeSetting is yielded last, so it takes part in sorting and grouping
            // alongside the latch settings.
            yield return OperationModeSetting;
        }
    }
}
