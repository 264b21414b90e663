/*
 * Gives derived view models keyed access to the configuring device's general dynamic settings
 * through a DynamicSettingIndexer that follows the Settings property. When an indexed setting
 * changes, the indexer's callback raises PropertyChanged for the member that read it and marks the
 * derived class's settings as shown in the UI.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using global::MyPod.Model.Actors;
    using global::MyPod.Model.DeviceSettings;

    public abstract class GeneralSettingsViewModelBase : SettingsManagerViewModelBase
    {
        protected abstract IEnumerable<DeviceSetting> EnumerateAllSettings();

        protected DynamicSettingIndexer Indexer { get; }

        /// <summary>Looks a general setting up through <see cref="Indexer"/>.</summary>
        protected DynamicSetting this[global::EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo.Key uniqueKey, [CallerMemberName] string callerName = null] => Indexer[uniqueKey, callerName];

        protected GeneralSettingsViewModelBase(MyPodApp model) : base(model)
        {
            // A derived property written as Rate => this[key] passes "Rate" as callerName through
            // CallerMemberName, and that is the name raised again when the setting changes.
            Indexer = new DynamicSettingIndexer(Settings?.GeneralSettings, delegate (string callerName)
            {
                OnIndexerSettingChanged(callerName);
                MarkSettingsInUI();
            });
            MarkSettingsInUI();
        }

        protected override void OnSettingsChanged(SettingsManager previous)
        {
            // Indexer is null-checked in case this runs from the settings base's constructor,
            // before Indexer is assigned.
            Indexer?.SetCollection(Settings?.GeneralSettings);
        }

        protected virtual void OnIndexerSettingChanged(string callerName)
        {
            this.OnPropertyChanged(callerName, false);
        }

        private void MarkSettingsInUI()
        {
            // OfType skips nulls and any setting that is not a KnownDynamicSetting.
            foreach (KnownDynamicSetting item in EnumerateAllSettings().OfType<KnownDynamicSetting>())
            {
                item.IsDisplayedInUI = true;
            }
        }
    }
}
