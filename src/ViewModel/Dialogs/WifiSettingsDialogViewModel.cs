/*
 * Presents the wifi mode, SSID and password settings for the wifi dialog. Each one is fetched
 * through the base class indexer by its key and exposed under its specific setting type. The
 * EnumerateAllSettings override yields exactly these three settings.
 */
using System.Collections.Generic;

using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;

using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using Key = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo.Key;

namespace MyPod.ViewModel.Dialogs
{
///<summary>Collection of wifi-component <see cref="Model.DeviceSettings.DeviceSetting"/>s
///to build the Wifi Settings Dialog.</summary>
public class WifiSettingsDialogViewModel
	: GeneralSettingsViewModelBase
{
	#region Properties
	/// <summary>
	/// The as cast yields null when the entry found is of another type, so each of these properties
	/// can be null.
	/// </summary>
	public EnumerationDynamicSetting WifiModeSetting
		=> this[Key.WifiMode, nameof(WifiModeSetting)] as EnumerationDynamicSetting;
	public CharacterLimitedDynamicSetting WifiSSIDSetting
		=> this[Key.WifiSSID, nameof(WifiSSIDSetting)] as CharacterLimitedDynamicSetting;
	public CharacterLimitedDynamicSetting WifiPasswordSetting
		=> this[Key.WifiPassword, nameof(WifiPasswordSetting)] as CharacterLimitedDynamicSetting;
	#endregion Properties
	
	#region Constructors
	public WifiSettingsDialogViewModel(Model.Actors.MyPodApp model)
		: base(model)
	{ }
	#endregion Constructors
	
	protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
	{
		// Yields mode, SSID and password in that order, including any that are null.
		yield return WifiModeSetting;
		yield return WifiSSIDSetting;
		yield return WifiPasswordSetting;
	}
}
}
