/*
 * Holds an array-valued device setting, a registry of unit providers keyed by unit enum type, and
 * an optional link to a radius setting. Each added provider is stored twice: the instance returned
 * by UnitProviderShim.CreateIfRequired, and the provider as passed in. GetUnitProvider hands out
 * the first of these. UnitAddedOrRemoved fires after each batch of additions and after each
 * removal that succeeds. CurrentRadius comes from the linked setting, with the info's default as a
 * fallback, and it is re-announced when the link changes or the linked setting's Value changes.
 * Disposal removes every registered provider, announcing each removal in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MyPod.Extensions;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings
{
    public class SpeedDependenceToleranceTableSetting : ArrayDynamicSetting
    {
        /// <summary>
        /// Maps a unit enum type to the provider handed out by GetUnitProvider, which may be a shim
        /// around the provider that was added.
        /// </summary>
        private readonly Dictionary<Type, IUnitProvider> _unitProviderDict;
        /// <summary>
        /// Keeps each provider as it was passed in, so a caller holding that reference can still
        /// remove it even when a shim was stored instead.
        /// </summary>
        private readonly Dictionary<Type, IUnitProvider> _originalProviderDict = new Dictionary<Type, IUnitProvider>();
        private UnitizedNumericDynamicSetting _linkedRadiusSetting;

        public new SpeedDependenceToleranceTableSettingInfo Info => (SpeedDependenceToleranceTableSettingInfo)base.Info;
        public UnitizedNumericDynamicSetting LinkedRadiusSetting
        {
            get
            {
                return _linkedRadiusSetting;
            }

            set
            {
                // The callback moves the PropertyChanged subscription from the previous linked
                // setting to the new one, then re-announces CurrentRadius.
                SetValue(ref _linkedRadiusSetting, value, this, (self, prev, curr) =>
                {
                    if (prev != null) prev.PropertyChanged -= OnLinkedRadiusChanged;
                    if (curr != null) curr.PropertyChanged += OnLinkedRadiusChanged;
                    OnCurrentRadiusChanged();
                });
            }
        }

        /// <summary>
        /// Example: if the linked setting's UserValue is 12.5, the result is 12.5. With no linked
        /// setting it falls back to the info's DefaultRadius, and it is null when the info has no
        /// LinkedRadius.
        /// </summary>
        public decimal? CurrentRadius => LinkedRadiusSetting?.UserValue ?? Info.LinkedRadius?.DefaultRadius;

        public SpeedDependenceToleranceTableSetting(SpeedDependenceToleranceTableSettingInfo settingInfo,
        EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
        {
            _unitProviderDict = new Dictionary<Type, IUnitProvider>();
        }

        public SpeedDependenceToleranceTableSetting(SpeedDependenceToleranceTableSettingInfo settingInfo, Func<object> getter,
            Action<object> setter, bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
            _unitProviderDict = new Dictionary<Type, IUnitProvider>();
        }

        public SpeedDependenceToleranceTableSetting(SpeedDependenceToleranceTableSettingInfo settingInfo,
            IValueRouter valueRouter) : base(settingInfo, valueRouter)
        {
            _unitProviderDict = new Dictionary<Type, IUnitProvider>();
        }

        public IUnitProvider<TUnitEnum> GetUnitProvider<TUnitEnum>()
            where TUnitEnum : struct, Enum
        {
            // Returns null when no provider is registered for TUnitEnum; otherwise the stored
            // provider is cast to the generic interface for that enum.
            return _unitProviderDict.TryGetValue(typeof(TUnitEnum), out var unitProvider)
                ? (IUnitProvider<TUnitEnum>) unitProvider
                : null;
        }

        public void AddProvidersToDictionary(IEnumerable<IUnitProvider> providerList)
        {
            foreach (var unitProvider in providerList)
            {
                // A later provider with the same UnitType replaces the earlier one in both maps,
                // and no removal event is raised for the one replaced.
                _unitProviderDict[unitProvider.UnitType] = UnitProviderShim.CreateIfRequired(unitProvider);
                _originalProviderDict[unitProvider.UnitType] = unitProvider;
            }

            // Raised once per call, even when the list is empty or only replaced existing entries.
            UnitAddedOrRemoved?.Invoke(this, new EventArgs());
        }
        public void RemoveProviderFromDictionary(IUnitProvider unitProvider)
        {
            // A provider whose UnitType is not registered is ignored and raises no event.
            if (_unitProviderDict.TryGetValue(unitProvider.UnitType, out var removingProvider))
            {
                // Removes only when the reference passed in is the stored instance or the
                // original provider it was created from.
                if (removingProvider == unitProvider
                    || (_originalProviderDict.TryGetValue(unitProvider.UnitType, out var originalProvider)
                        && originalProvider == unitProvider))
                {
                    _unitProviderDict.Remove(unitProvider.UnitType);
                    _originalProviderDict.Remove(unitProvider.UnitType);
                    UnitAddedOrRemoved?.Invoke(this, new EventArgs());

                }
            }
        }

        public event EventHandler<EventArgs> UnitAddedOrRemoved;
        protected override void UpdateLocalization()
        {
            base.UpdateLocalization();
        }
        protected override void OnValueChanged()
        {
            base.OnValueChanged();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // ToList takes a copy first because RemoveProviderFromDictionary changes the
                // dictionary during the loop. Each stored instance matches itself, so every entry
                // is removed and announced.
                foreach (var provider in _unitProviderDict.Values.ToList())
                {
                    RemoveProviderFromDictionary(provider);
                }
            }
            base.Dispose(disposing);
        }
        public override string ToString()
        {
            return Info.ToString() + Value.ToString();
        }
        private void OnCurrentRadiusChanged()
        {
            OnPropertyChanged(nameof(CurrentRadius));
        }
        private void OnLinkedRadiusChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to the linked setting's Value can move CurrentRadius, so other
            // property notices are ignored.
            if (e.PropertyName != nameof(Value)) return;
            OnCurrentRadiusChanged();
        }
    }
}
