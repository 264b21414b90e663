/*
 * Value holder that converts implicitly into an ArrayDynamicSettingInfo built from its KnownInfo.
 */
namespace MyPod.Model.DeviceSettings.SettingInfos
{
	public struct ArraySettingInfo
	{
		public KnownInfo Known;

		public ArraySettingInfo(ArraySettingInfo info)
		{
			this = info;
		}

		public static implicit operator ArrayDynamicSettingInfo(ArraySettingInfo info) => new ArrayDynamicSettingInfo(info.Known);
	}
}
