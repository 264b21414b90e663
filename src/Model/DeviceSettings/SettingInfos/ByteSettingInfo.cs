/*
 * Plain structs used to describe byte settings, with copy constructors that assign the whole
 * struct. ByteSettingInfo converts implicitly into a ByteDynamicSettingInfo that takes its Mode
 * and ArrayLengthLimit from ByteSetting.
 */
namespace MyPod.Model.DeviceSettings.SettingInfos
{
	public struct ByteInfo
	{
		public ByteSettingMode Mode;
		public int ArrayLengthLimit;

		public ByteInfo(ByteInfo info)
		{
			this = info;
		}
	}

	public struct ByteSettingInfo
	{
		public KnownInfo Known;
		public ByteInfo ByteSetting;

		public ByteSettingInfo(ByteSettingInfo info)
		{
			this = info;
		}

		public static implicit operator ByteDynamicSettingInfo(ByteSettingInfo info) => new ByteDynamicSettingInfo(info.Known, info.ByteSetting);
	}
}
