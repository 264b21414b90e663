/*
 * Adds localized text, UI state and cross-setting links to a dynamic setting defined by
 * IKnownDynamicSettingInfo. Each constructor subscribes to the shared TranslationSource so that
 * the localized properties can be re-announced when it changes. Three kinds of linked setting feed
 * the computed state. An enabling setting drives IsEnabled, a set of settings decides IsInert and
 * EffectiveValue, and a boolean profile-lock setting drives IsLocked. Each link property moves its
 * handler from the old target to the new one and raises the dependent notifications. Dispose must
 * run to detach from TranslationSource and the links.
 */
using System;
using System.ComponentModel;
using System.Linq;
using EZMetrology;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using MyPod.Extensions;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.TypeHelpers;

namespace MyPod.Model.DeviceSettings
{
	public class KnownDynamicSetting : DynamicSetting
	{
		public new IKnownDynamicSettingInfo Info => (IKnownDynamicSettingInfo)base.Info;

		public string LocalName => TranslationSource.Instance[Info.LocalizedNameKey];
		public string LocalToolTip => TranslationSource.Instance[Info.LocalizedTooltipKey];
		public string ToolTipText => LocalToolTip;

		/// <summary>
		/// Uses the localized type name when DataType has an entry in the map, and otherwise the
		/// plain type name.
		/// </summary>
		public string LocalDataType => LocalizedTypeNames.LocalizationMap.TryGetValue(DataType, out var dataTypeKey)
			? TranslationSource.Instance[dataTypeKey]
			: DataType.ToString();
		public string SettingCategory => Info.Category.ToString();

		private bool _isDisplayedInUI;
		public bool IsDisplayedInUI { get => _isDisplayedInUI; set => SetValue(ref _isDisplayedInUI, value); }

		public string[] Tags => Info.Tags;

		private KnownDynamicSetting _enabledLinkedSetting;
		public KnownDynamicSetting EnabledLinkedSetting
		{
			get => _enabledLinkedSetting;
			set
			{
				// Reassigning the same setting does nothing, so the handler is never attached
				// twice.
				if (_enabledLinkedSetting == value) return;
				if (_enabledLinkedSetting != null)
				{
					_enabledLinkedSetting.PropertyChanged -= EnabledStateChanged;
				}

				_enabledLinkedSetting = value;

				if (_enabledLinkedSetting != null)
				{
					_enabledLinkedSetting.PropertyChanged += EnabledStateChanged;
				}

				OnPropertyChanged(nameof(IsEnabled));
				OnPropertyChanged(nameof(IsEditable));
			}
		}

		private KnownDynamicSetting[] _inertLinkedSettings;
		public KnownDynamicSetting[] InertLinkedSettings
		{
			get => _inertLinkedSettings;
			set
			{
				if (_inertLinkedSettings == value) return;
				// OfType skips null entries in the array before the handler is detached.
				_inertLinkedSettings?.OfType<KnownDynamicSetting>().ForEach(b => b.PropertyChanged -= HandleOtherSettingUpdate);

				_inertLinkedSettings = value;

				_inertLinkedSettings?.OfType<KnownDynamicSetting>().ForEach(b => b.PropertyChanged += HandleOtherSettingUpdate);

				OnPropertyChanged(nameof(InertLinkedSettings));
				// A null event argument is treated as a full refresh, so the inert-related
				// notifications fire right after relinking.
				HandleOtherSettingUpdate(null, null);
			}
		}

		/// <summary>
		/// When linked settings are present, Info.LinkedIsInert must have a value, because its
		/// Value is read unconditionally.
		/// </summary>
		public bool IsInert => InertLinkedSettings != null && Info.LinkedIsInert.Value.GetIsInert(InertLinkedSettings);

		/// <summary>
		/// While inert, the value comes from the inert rule rather than from the router.
		/// </summary>
		public object EffectiveValue => IsInert ? Info.LinkedIsInert.Value.InertValue : Value;

		/// <summary>
		/// Checked in priority order: a locked setting is disabled, then an inert one; with no
		/// enabling link the setting is enabled, and otherwise the linked rule decides.
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				if (IsLocked) return false;
				if (IsInert) return false;
				if (EnabledLinkedSetting == null) return true;
				return Info.LinkedIsEnabled.Value.GetIsEnabled(EnabledLinkedSetting);
			}
		}

		public bool IsEditable => IsEnabled;

		/// <summary>
		/// Without a lock setting, the setting is unlocked.
		/// </summary>
		public bool IsLocked => ProfileLockLinkedSetting?.IsEffectivelyTrue ?? false;

		private BooleanDynamicSetting _linkedProfileLockSetting;
		public BooleanDynamicSetting ProfileLockLinkedSetting
		{
			get => _linkedProfileLockSetting;
			// The callback receives the previous and new lock settings, moves the lock handler
			// between them and forces a refresh of the lock-dependent properties.
			set => SetValue(ref _linkedProfileLockSetting, value, this, (b, prev, curr) =>
			{
				if (prev != null) prev.PropertyChanged -= HandleProfileLockUpdate;
				if (curr != null) curr.PropertyChanged += HandleProfileLockUpdate;
				HandleProfileLockUpdate(null, null);
			});
		}

		public KnownDynamicSetting(IKnownDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
		{
			TranslationSource.Instance.PropertyChanged += UpdateLocalization;
		}

		public KnownDynamicSetting(IKnownDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true)
			: base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
		{
			TranslationSource.Instance.PropertyChanged += UpdateLocalization;
		}

		public KnownDynamicSetting(IKnownDynamicSettingInfo settingInfo, IValueRouter valueRouter) : base(settingInfo, valueRouter)
		{
			TranslationSource.Instance.PropertyChanged += UpdateLocalization;
		}

		protected KnownDynamicSetting(IKnownDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter,
				bool shouldConvertValue, bool shouldNotifyPropertyChanged)
			: base(settingInfo, getter, setter, shouldConvertValue, shouldNotifyPropertyChanged)
		{
			TranslationSource.Instance.PropertyChanged += UpdateLocalization;
		}

		public override string ToString() => $"{Info} {Value}";

		private void UpdateLocalization(object sender, EventArgs e) => UpdateLocalization();
		/// <summary>
		/// Reacts to any property change on the enabling setting, with no filter on the property
		/// name.
		/// </summary>
		private void EnabledStateChanged(object sender, PropertyChangedEventArgs e)
		{
			OnPropertyChanged(nameof(IsEnabled));
			OnPropertyChanged(nameof(IsEditable));
		}

		protected virtual void UpdateLocalization()
		{
			OnPropertyChanged(nameof(LocalName));
			OnPropertyChanged(nameof(LocalToolTip));
			OnPropertyChanged(nameof(ToolTipText));
			OnPropertyChanged(nameof(LocalDataType));
		}

		/// <summary>
		/// EffectiveValue follows Value whenever the setting is not inert, so both are announced.
		/// </summary>
		protected override void OnValueChanged()
		{
			base.OnValueChanged();
			OnEffectiveValueChanged();
		}

		protected virtual void OnEffectiveValueChanged()
		{
			OnPropertyChanged(nameof(EffectiveValue));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				TranslationSource.Instance.PropertyChanged -= UpdateLocalization;
				// Assigning null through the properties runs their unsubscribe logic.
				EnabledLinkedSetting = null;
				InertLinkedSettings = null;
			}

			base.Dispose(disposing);
		}

		private void HandleOtherSettingUpdate(object sender, PropertyChangedEventArgs e)
		{
			switch (e?.PropertyName)
			{
			// Null or empty property names mean "everything changed", as with a direct call or a
			// full refresh from the source. EffectiveValue is the only named property that
			// matters, because inert rules are evaluated against the linked settings.
			case null:
			case "":
			case nameof(EffectiveValue):
				OnPropertyChanged(nameof(IsInert));
				OnPropertyChanged(nameof(IsEnabled));
				OnPropertyChanged(nameof(IsEditable));
				OnEffectiveValueChanged();
				break;
			}
		}

		private void HandleProfileLockUpdate(object sender, PropertyChangedEventArgs e)
		{
			switch (e?.PropertyName)
			{
			case null:
			case "":
			case nameof(BooleanDynamicSetting.IsEffectivelyTrue):
				OnPropertyChanged(nameof(IsLocked));
				OnPropertyChanged(nameof(IsEnabled));
				OnPropertyChanged(nameof(IsEditable));
				break;
			}
		}
	}
}
