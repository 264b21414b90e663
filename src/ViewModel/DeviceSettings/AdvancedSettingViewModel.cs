/*
 * Wraps a DeviceSetting for display. A KnownDynamicSetting supplies the localized name, tooltip,
 * data type, category and tags; any other setting falls back to its raw name, its translated type
 * name, or "Uncategorized".
 */
using EZMetrology.Data;
using EZMetrology.MVVM;
using MyPod.Extensions;
using MyPod.Model.DeviceSettings;
using MyPod.Model.TypeHelpers;
using System.ComponentModel;

namespace MyPod.ViewModel.DeviceSettings
{
public class AdvancedSettingViewModel : BindableBase
{
	public DeviceSetting Setting { get; }
	
	public string Name => Setting is KnownDynamicSetting known ? known.LocalName : Setting.Name;
	public string ToolTip => (Setting as KnownDynamicSetting)?.LocalToolTip;
	/// <summary>
	/// Settings that are not known look their type up in LocalizedTypeNames and translate the key
	/// they find there; a type with no entry shows Setting.DataType.ToString().
	/// </summary>
	public string DataType =>
		Setting is KnownDynamicSetting known
			? known.LocalDataType
			: (LocalizedTypeNames.LocalizationMap.TryGetValue(Setting.DataType, out string typeName)
				? TranslationSource.Instance[typeName]
				: Setting.DataType.ToString()
			);
	public string SettingCategory => Setting is KnownDynamicSetting known ? known.SettingCategory : "Uncategorized";
	public string TagString => Setting is KnownDynamicSetting known ? string.Join(",", known.Tags) : "Uncategorized";

	public AdvancedSettingViewModel(DeviceSetting deviceSetting)
	{
		Setting = deviceSetting;

		// Any TranslationSource change re-announces DataType only, so bindings to Name and ToolTip
		// are not refreshed by this handler.
		TranslationSource.Instance.PropertyChanged += TranslationSource_PropertyChanged;
	}

	private void TranslationSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		OnPropertyChanged(nameof(DataType));
	}
}
}
