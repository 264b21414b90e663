/*
 * Packs a firmware image and its metadata into a zip archive with a fixed extension and reads them
 * back. The archive holds an XML metadata entry and an AES-encrypted firmware entry. Opening a
 * package reads only the metadata, and the image is read and decrypted on demand. CreateNewPackage
 * checks the image, writes both entries, then reopens the result through the public constructor,
 * so a package that cannot be read back is deleted and reported as an error.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;

using EZMetrology.MVVM;
using EZMetrology.EZAnything.Data;
using EZMetrology.Utils;
using System.Diagnostics.CodeAnalysis;

namespace MyPod.Model.Firmware
{
    public class FirmwarePackage : BindableBase
    {
        #region Constants

        public const string PACKAGE_EXTENSION = ".ezi";

        private const string FILENAME_METADATA = "meta.xml";
        private const string FILENAME_FIRMWARE = "firmware.bin";

        /// <summary>
        /// Compared by IsValidImage with the first byte of an unencrypted image.
        /// </summary>
        private const byte MAGIC_BYTE = 233;   // Still not enough validation

        /// <summary>
        /// NOTE: this is intentionally very easy to read from the executable.
        /// It is not a hard requirement that packages not be editable. The goals are simply to make
        /// it difficult to edit and have it possibly go undetected.
        /// </summary>
        private const string SHARED_SECRET = "FIRMWARE_PACKAGE_SECRET_PLACEHOLDER";

        #endregion
        #region Properties

        public FileInfo FileInfo
        {
            get;
        }

        public FirmwareMetadata Metadata
        {
            get;
        }

        #endregion

        public FirmwarePackage(FileInfo fileInfo)
        {
            if (fileInfo is null)
            {   // Do not check Exists. This object can represent a package to be created.
                throw new ArgumentNullException(nameof(fileInfo));
            }
            // The comparison is exact and case-sensitive, so "pump.EZI" is rejected.
            if (fileInfo.Extension != PACKAGE_EXTENSION)
            {
                throw new ArgumentException("Extension must be .ezi", nameof(fileInfo));
            }

            FileInfo = fileInfo;

            // The archive is opened only long enough to load the metadata; access, I/O,
            // corrupt-zip and deserialization errors all surface as ArgumentException with the
            // original as inner exception.
            try
            {
                using (FileStream fileStream = FileInfo.OpenRead())
                using (ZipArchive zipArchive = new ZipArchive(fileStream, ZipArchiveMode.Read))
                using (Stream metadataStream = zipArchive.GetEntry(FILENAME_METADATA).Open())
                {
                    Metadata = FirmwareMetadata.CreateFromXml(metadataStream);
                }
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is IOException || e is InvalidDataException || e is SerializationException)
            {
                throw new ArgumentException("Not a valid firmware package.", nameof(fileInfo), e);
            }
        }

        /// <summary>
        /// Builds a package from metadata already in hand, without opening the file.
        /// </summary>
        private FirmwarePackage(FileInfo fileInfo, FirmwareMetadata metadata)
        {
            FileInfo = fileInfo ?? throw new ArgumentNullException(nameof(fileInfo));
            Metadata = metadata;
        }

        #region Methods

        public override string ToString()
        {
            return FileInfo.Name.Remove(FileInfo.Name.IndexOf(FileInfo.Extension));
        }

        public byte[] GetFirmwareImage()
        {
            byte[] firmwareImage;
            try
            {
                using (FileStream fileStream = FileInfo.OpenRead())
                using (ZipArchive zipArchive = new ZipArchive(fileStream, ZipArchiveMode.Read))
                {
                    ZipArchiveEntry firmwareEntry = zipArchive.GetEntry(FILENAME_FIRMWARE);

                    using (Stream imageStream = firmwareEntry.Open())
                    {
                        // Sized from the entry's uncompressed length; Read may return fewer bytes
                        // than asked, so the loop continues until the buffer is full or the stream
                        // ends early, which leaves any unread tail as zeros.
                        firmwareImage = new byte[firmwareEntry.Length];
                        int offset = 0;
                        while (offset < firmwareImage.Length)
                        {
                            int read = imageStream.Read(firmwareImage, offset, firmwareImage.Length - offset);
                            if (read == 0) { break; }
                            offset += read;
                        }
                    }
                }
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is IOException || e is InvalidDataException)
            {
                throw new IOException("Could not read firmware image from package.", e);
            }

            // Decryption runs outside the try, so its exceptions are not wrapped in IOException.
            return Crypto.DecryptBytesAES(firmwareImage, SHARED_SECRET);
        }

        /// <summary>
        /// Expects the plain image, not the encrypted form; an empty array is rejected before
        /// indexing.
        /// </summary>
        public static bool IsValidImage(byte[] firmwareImage)
            => firmwareImage.Length > 0 && firmwareImage[0] == MAGIC_BYTE;

        public static FirmwarePackage CreateNewPackage(string filePath, byte[] firmwareImage, FirmwareMetadata metadata)
        {
            if (filePath is null) { throw new ArgumentNullException(nameof(filePath)); }
            if (firmwareImage is null) { throw new ArgumentNullException(nameof(firmwareImage)); }

            FileInfo fileInfo;
            try
            {
                // Forces the package extension, so "out/pump.bin" becomes "out/pump.ezi"; Create
                // below overwrites any existing file at that path.
                fileInfo = new FileInfo(Path.ChangeExtension(filePath, PACKAGE_EXTENSION));
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is PathTooLongException || e is NotSupportedException)
            {
                throw new ArgumentException("Not a valid filepath.", nameof(filePath), e);
            }

            // Validation runs on the unencrypted image, before anything is written.
            if (!IsValidImage(firmwareImage))
            {
                throw new ArgumentException("Not a valid firmware image.", nameof(firmwareImage));
            }

            try
            {
                using (FileStream fileStream = fileInfo.Create())
                using (ZipArchive zipArchive = new ZipArchive(fileStream, ZipArchiveMode.Create))
                {
                    // Metadata is written first, then the encrypted image; each entry stream is
                    // closed before the next entry is created, since an archive in Create mode
                    // allows one open entry at a time.
                    using (Stream metaWriter = zipArchive.CreateEntry(FILENAME_METADATA).Open())
                    {
                        FirmwareMetadata.WriteAsXml(metadata, metaWriter);
                    }

                    using (Stream firmwareWriter = zipArchive.CreateEntry(FILENAME_FIRMWARE).Open())
                    {
                        byte[] encryptedImage = Crypto.EncryptBytesAES(firmwareImage, SHARED_SECRET);
                        firmwareWriter.Write(encryptedImage, 0, encryptedImage.Length);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SerializationException)
            {
                throw new IOException("Could not create the firmware package.", e);
            }

            try
            {
                // Reopening through the public constructor proves the written file can be read
                // back.
                return new FirmwarePackage(fileInfo);
            }
            catch (ArgumentException e)
            {
                // On a failed reopen the file is deleted; a failed delete is combined with the
                // original error so that neither is lost, and the caller gets an IOException
                // either way.
                Exception failure = e;
                try
                {
                    fileInfo.Delete();
                }
                catch (Exception e2) when (e2 is IOException || e2 is UnauthorizedAccessException)
                {
                    // Preserve invalid package exception, but include failing to delete.
                    failure = new AggregateException("Failed to delete invalid package too.", e, e2);
                }

                throw new IOException("The written firmware package failed validation.", failure);
            }
        }

        #endregion


        /// <summary>
        /// Serialized by DataContract under a fixed name and namespace, so renaming these members
        /// changes the XML written into packages.
        /// </summary>
        [DataContract(Namespace = "EZMetrology", Name = "Metadata")]
        public struct FirmwareMetadata
        {
            #region Properties

            [DataMember]
            public DeviceType DeviceType
            {
                get; private set;
            }

            [DataMember]
            public DateTime Date
            {
                get; private set;
            }

            [DataMember]
            public string Version
            {
                get; private set;
            }

            [DataMember]
            public string Description
            {
                get; private set;
            }

            #endregion


            #region Constructors

            /// <summary>
            /// Omitted arguments default to the enum's zero value, the current local time and empty
            /// strings.
            /// </summary>
            public FirmwareMetadata(DeviceType? deviceType = null, DateTime? date = null, string version = null, string description = null)
            {
                DeviceType = deviceType.GetValueOrDefault();
                Date = date ?? DateTime.Now;
                Version = version ?? string.Empty;
                Description = description ?? string.Empty;
            }

            #endregion

            #region Methods

            public static FirmwareMetadata CreateFromXml(Stream xmlStream)
                => Serialization.LoadFromXml<FirmwareMetadata>(xmlStream);

            public static void WriteAsXml(FirmwareMetadata metadata, Stream writeStream)
                => Serialization.SaveAsXml(metadata, writeStream);

            #endregion
        }
    }
}
