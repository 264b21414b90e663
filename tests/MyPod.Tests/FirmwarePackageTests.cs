using System.IO;
using System.IO.Compression;
using EZMetrology.EZAnything.Data;
using MyPod.Model.Firmware;
using Xunit;

namespace MyPod.Tests
{
	public class FirmwarePackageTests
	{
		static string PackagePath(string name) => Path.Combine(EZMetrology.Data.Settings.AppFullPath, name);

		[Fact]
		public async Task FirmwarePackage_CreatedThenReadBack_GivesItsImageAndMetadata_AndInstallsItsImage()
		{
			var image = new byte[] { 233, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
			var metadata = new FirmwarePackage.FirmwareMetadata(DeviceType.SpeedPod, new DateTime(2024, 5, 6), "4.2", "release");

			FirmwarePackage.CreateNewPackage(PackagePath("speedpod.bin"), image, metadata);
			// The package is written under a .bin name but read back under .ezi, so the test
			// relies on CreateNewPackage choosing that file name.
			var package = new FirmwarePackage(new FileInfo(PackagePath("speedpod.ezi")));

			Assert.Equal("speedpod", package.ToString());
			Assert.Equal((DeviceType.SpeedPod, new DateTime(2024, 5, 6), "4.2", "release"),
				(package.Metadata.DeviceType, package.Metadata.Date, package.Metadata.Version, package.Metadata.Description));
			Assert.Equal(image, package.GetFirmwareImage());
			using (var zip = ZipFile.OpenRead(package.FileInfo.FullName))
			using (var stored = new MemoryStream())
			{
				zip.GetEntry("firmware.bin").Open().CopyTo(stored);
				// The stored entry differs from the image, yet GetFirmwareImage returned the
				// image, so reading the package undoes how it is stored.
				Assert.NotEqual(image, stored.ToArray());
			}

			var (_, _, device, communication) = TestData.RegisterDevice();
			await communication.Connect();
			await communication.InstallFirmware(package, new Progress<EZMetrology.EZAnything.ProgressEventArgs>());
			Assert.Equal(image, device.FirmwareImage);
		}

		[Fact]
		public void FirmwarePackage_RejectsAnImageWithoutTheMarkAndAFileThatIsNoPackage()
		{
			Assert.Throws<ArgumentException>(() => FirmwarePackage.CreateNewPackage(PackagePath("bad.ezi"), new byte[] { 1, 2, 3 }, new FirmwarePackage.FirmwareMetadata()));
			// A refused image leaves no package file behind.
			Assert.False(File.Exists(PackagePath("bad.ezi")));

			File.WriteAllText(PackagePath("text.ezi"), "not a package");
			Assert.Throws<ArgumentException>(() => new FirmwarePackage(new FileInfo(PackagePath("text.ezi"))));
			// A path with no file behind it is refused with the same exception.
			Assert.Throws<ArgumentException>(() => new FirmwarePackage(new FileInfo(PackagePath("text.zip"))));
		}
	}
}
