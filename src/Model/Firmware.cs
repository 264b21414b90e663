/*
 * Reads and writes firmware packages, which are zip archives with the package extension holding an
 * XML metadata entry and an encrypted firmware image entry. The public constructor opens an
 * existing package and reads only the metadata up front. GetFirmwareImage reopens the file on each
 * call to read and decrypt the image. CreateNewPackage checks the image's first byte, writes both
 * entries, encrypting the image with the same key GetFirmwareImage decrypts with, and then reopens
 * the result through the public constructor, deleting the file if it cannot be read back.
 * Low-level I/O and archive errors are rethrown as ArgumentException or IOException, with the
 * original kept as the inner exception.
 */
using CalvoMex.EZAnything.Data;
using CalvoMex.MVVM;
using CalvoMex.Utils;
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;

namespace MyPod.Model
{
    public class Firmware : BindableBase
    {
        /// <summary>
        /// FileInfo.Extension includes the leading dot and the comparison in the constructor is
        /// case-sensitive, so "fw.EZI" is rejected while "fw.ezi" is accepted.
        /// </summary>
        public const string PACKAGE_EXTENSION = ".ezi";
        private const string FILENAME_METADATA = "meta.xml";
        private const string FILENAME_FIRMWARE = "firmware.bin";
        /// <summary>
        /// The first byte a plaintext image must have to pass IsValidImage.
        /// </summary>
        private const byte MAGIC_BYTE = 0xE9;
        /// <summary>
        /// Used as the key both when encrypting in CreateNewPackage and when decrypting in
        /// GetFirmwareImage, so both must use the same value for packages to be readable.
        /// </summary>
        private const string SHARED_SECRET = "SHARED_SECRET_PLACEHOLDER";

        private FileInfo FileInfo { get; }
        public FirmwareMetadata Metadata { get; }

        public Firmware(FileInfo fileInfo)
        {
            if (fileInfo == null) throw new ArgumentNullException(nameof(fileInfo));
            if (fileInfo.Extension != PACKAGE_EXTENSION) throw new ArgumentException("Extension must be " + PACKAGE_EXTENSION, nameof(fileInfo));
            FileInfo = fileInfo;

            // A missing file, denied access or a corrupt zip become ArgumentException, so callers
            // handle an unreadable package the same way as a bad argument.
            try
            {
                using (var zipFileStream = FileInfo.OpenRead())
                using (var zipArchive = new ZipArchive(zipFileStream, ZipArchiveMode.Read))
                using (Stream metaStream = zipArchive.GetEntry(FILENAME_METADATA).Open())
                {
                    Metadata = FirmwareMetadata.CreateFromXml(metaStream);
                }
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is IOException || e is InvalidDataException)
            {
                throw new ArgumentException("Not a valid firmware package.", nameof(fileInfo), e);
            }
        }

        /// <summary>
        /// Builds an instance from metadata already in hand without opening the file.
        /// </summary>
        private Firmware(FileInfo fileInfo, FirmwareMetadata metadata)
        {
            FileInfo = fileInfo ?? throw new ArgumentNullException(nameof(fileInfo));
            Metadata = metadata;
        }

        /// <summary>
        /// Cuts the name at the extension, e.g. "update.ezi" becomes "update".
        /// </summary>
        public override string ToString() => FileInfo.Name.Remove(FileInfo.Name.IndexOf(FileInfo.Extension));

        [DataContract(Name = "Metadata", Namespace = "CalvoMex")]
        public struct FirmwareMetadata
        {
            [DataMember]
            public DeviceType DeviceType { get; private set; }
            [DataMember]
            public DateTime Date { get; private set; }
            [DataMember]
            public string Version { get; private set; }
            [DataMember]
            public string Description { get; private set; }

            /// <summary>
            /// Null arguments fall back to the DeviceType default, the current local time and empty
            /// strings; calling new FirmwareMetadata() with no arguments binds to the struct's
            /// parameterless constructor instead, leaving null strings and DateTime.MinValue.
            /// </summary>
            public FirmwareMetadata(DeviceType? deviceType = null, DateTime? date = null, string version = null, string description = null)
            {
                DeviceType = deviceType ?? default(DeviceType);
                Date = date ?? DateTime.Now;
                Version = version ?? string.Empty;
                Description = description ?? string.Empty;
            }

            public static FirmwareMetadata CreateFromXml(Stream xmlStream) => Serialization.LoadFromXml<FirmwareMetadata>(xmlStream);

            public static void WriteAsXml(FirmwareMetadata metadata, Stream writeStream) => Serialization.SaveAsXml(metadata, writeStream);
        }

        /// <summary>
        /// Only archive and file errors are wrapped as IOException; the decryption below runs
        /// outside the try, so its exceptions reach the caller unchanged.
        /// </summary>
        public byte[] GetFirmwareImage()
        {
            byte[] firmwareImage;

            try
            {
                using (var zipFileStream = FileInfo.OpenRead())
                using (var zipArchive = new ZipArchive(zipFileStream, ZipArchiveMode.Read))
                {
                    ZipArchiveEntry firmwareImageEntry = zipArchive.GetEntry(FILENAME_FIRMWARE);
                    using (Stream firmwareImageStream = firmwareImageEntry.Open())
                    {
                        // Load the whole stream into contiguous byte array:
                        firmwareImage = new byte[firmwareImageEntry.Length];
                        // The buffer is sized from the entry's uncompressed Length; Read may
                        // return fewer bytes than requested, so the loop keeps filling from offset
                        // until the buffer is full or Read returns 0, and any unread tail stays
                        // zero.
                        int offset = 0;
                        int read;
                        while (offset < firmwareImage.Length && (read = firmwareImageStream.Read(firmwareImage, offset, firmwareImage.Length - offset)) > 0)
                        {
                            offset += read;
                        }
                    }
                }
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is IOException || e is InvalidDataException)
            {
                throw new IOException("Could not read firmware image from package.", e);
            }

            return Crypto.DecryptBytesAES(firmwareImage, SHARED_SECRET);
        }

        /// <summary>
        /// Checks the unencrypted image: an empty array fails, and an array starting with 0xE9
        /// passes whatever follows.
        /// </summary>
        public static bool IsValidImage(byte[] firmwareImage) => firmwareImage.Length > 0 && firmwareImage[0] == MAGIC_BYTE;

        public static Firmware CreateNewPackage(string filePath, byte[] firmwareImage, FirmwareMetadata metadata)
        {
            if (filePath == null) throw new ArgumentNullException(nameof(filePath));
            if (firmwareImage == null) throw new ArgumentNullException(nameof(firmwareImage));

            FileInfo fileInfo;
            try
            {
                // Any existing extension is replaced, so "fw.bin" becomes "fw.ezi" and "fw"
                // becomes "fw.ezi".
                fileInfo = new FileInfo(Path.ChangeExtension(filePath, PACKAGE_EXTENSION));
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is PathTooLongException || e is NotSupportedException)
            {
                throw new ArgumentException("Not a valid filepath.", nameof(filePath), e);
            }

            // This runs after path resolution, so a bad path is reported before a bad image.
            if (!IsValidImage(firmwareImage))
            {
                throw new ArgumentException("Not a valid firmware image.", nameof(firmwareImage));
            }

            try
            {
                // FileInfo.Create overwrites an existing file at the same path.
                using (var zipFileStream = fileInfo.Create())
                using (var zipArchive = new ZipArchive(zipFileStream, ZipArchiveMode.Create))
                {
                    // Each entry's stream is closed before the next entry is created, because a
                    // ZipArchive in Create mode allows only one open entry stream at a time.
                    using (Stream metaWriteStream = zipArchive.CreateEntry(FILENAME_METADATA).Open())
                    {
                        FirmwareMetadata.WriteAsXml(metadata, metaWriteStream);
                    }
                    using (Stream firmwareWriteStream = zipArchive.CreateEntry(FILENAME_FIRMWARE).Open())
                    {
                        var image = Crypto.EncryptBytesAES(firmwareImage, SHARED_SECRET);
                        firmwareWriteStream.Write(image, 0, image.Length);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SerializationException)
            {
                throw new IOException("Could not create the firmware package.", e);
            }

            // Reading the package back through the public constructor confirms the metadata can be
            // deserialized; an ArgumentException from it means the written file is unusable, so it
            // is deleted.
            try
            {
                return new Firmware(fileInfo);
            }
            catch (Exception e) when (e is ArgumentException)
            {
                try
                {
                    fileInfo.Delete();
                }
                catch (Exception delex) when (delex is IOException || delex is UnauthorizedAccessException)
                {
                    // If deletion fails too, both the validation error and the delete error are
                    // kept as inner exceptions.
                    e = new AggregateException("Failed to delete invalid package too.", e, delex);
                }
                throw new IOException("The written firmware package failed validation.", e);
            }
        }
    }
}
