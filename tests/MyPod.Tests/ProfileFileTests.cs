using System.IO;
using EZMetrology.EZAnything.Data;
using MyPod.Model.DeviceProfiles;
using Xunit;

namespace MyPod.Tests
{
	/// <summary>
	/// The device here offers no profile settings: DynamicSettingProfile makes a setting for each one it holds through
	/// DynamicSetting.Create(router, info, device, group), which crosses WPF through DefinedDynamicSettings (see
	/// DeviceSettingTests), so the profiles tested hold none.
	/// </summary>
	public class ProfileFileTests
	{
		[Fact]
		public async Task DynamicSettingProfile_IsCreatedCopiedExportedAndImported()
		{
			var (eza, _, _, communication) = TestData.RegisterDevice(DeviceType.ForcePod);

			var created = await DynamicSettingProfile.CreateNewAsync(eza, communication);
			Assert.True(await created.SaveAsync());
			Assert.True(created.IsSavedToFileSystem);

			var copy = await created.CopyAsync();
			Assert.True(await copy.SaveAsync());
			Assert.Equal($"{created.Name} (Copy)", copy.Name);
			Assert.NotEqual(created.UniqueID, copy.UniqueID);
			Assert.Equal(2, eza.Connect.Profiles[DeviceType.ForcePod].Count);

			var file = Path.Combine(EZMetrology.Data.Settings.AppFullPath, "exported.xml");
			Assert.True(await copy.ExportAsync(file));
			var imported = await DynamicSettingProfile.CreateFromImportAsync(eza, communication, file);
			Assert.Equal((copy.UniqueID, copy.Name), (imported.UniqueID, imported.Name));
		}

		[Fact]
		public async Task DynamicSettingProfile_ImportOfAFileThatIsNoProfile_GivesNull()
		{
			var (eza, _, _, communication) = TestData.RegisterDevice(DeviceType.ForcePod);
			var file = Path.Combine(EZMetrology.Data.Settings.AppFullPath, "not-a-profile.xml");
			File.WriteAllText(file, "not a profile");

			Assert.Null(await DynamicSettingProfile.CreateFromImportAsync(eza, communication, file));
			Assert.Null(await DynamicSettingProfile.CreateFromImportAsync(eza, communication, file + ".missing"));
		}
	}
}
