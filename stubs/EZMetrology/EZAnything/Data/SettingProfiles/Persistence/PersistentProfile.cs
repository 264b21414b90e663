// Stand-in for the maker's library (EZMetrology): the XML file form of a setting profile.
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using EZMetrology.Enums;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.DynamicSettings.Persistence;

namespace EZMetrology.EZAnything.Data.SettingProfiles.Persistence
{
	public static class PersistentProfile
	{
		/// <summary>One setting value of a profile file.</summary>
		public class ProfileSetting
		{
			public ProfileSetting(DynamicSettingInfo.Key uniqueKey, DataType dataType, object value)
			{
				UniqueKey = uniqueKey;
				DataType = dataType;
				Value = value;
			}

			public DynamicSettingInfo.Key UniqueKey { get; }
			public DataType DataType { get; }
			public object Value { get; }

			public DataTypeValue AsDataTypeValue() => new DataTypeValue(DataType, Value);

			public static explicit operator ProfileSetting(DynamicSetting setting) => new ProfileSetting(setting.UniqueKey, setting.DataType, setting.Value);
		}

		public class ProfileFile
		{
			private readonly DefaultSettingXmlCommenter _commenter;

			public ProfileFile(string name, uint uniqueID, DateTimeOffset dateCreated, DateTimeOffset dateModified, IEnumerable<ProfileSetting> settings, DefaultSettingXmlCommenter commenter)
			{
				Name = name ?? throw new ArgumentNullException(nameof(name));
				UniqueID = uniqueID;
				DateCreated = dateCreated;
				DateModified = dateModified;
				Settings = (settings ?? Enumerable.Empty<ProfileSetting>()).ToList();
				_commenter = commenter;
			}

			public string Name { get; }
			public uint UniqueID { get; }
			public DateTimeOffset DateCreated { get; }
			public DateTimeOffset DateModified { get; }
			public IReadOnlyList<ProfileSetting> Settings { get; }

			public static string ToXmlContents(ProfileFile file)
			{
				if (file == null) throw new ArgumentNullException(nameof(file));
				var settings = new XElement("Settings");
				foreach (var setting in file.Settings)
				{
					var comment = file._commenter?.Comment(setting);
					if (comment != null) settings.Add(new XComment(comment));
					settings.Add(new XElement("Setting",
						new XAttribute("Key", setting.UniqueKey.ToString()),
						new XAttribute("DataType", setting.DataType.ToString()),
						DataTypeValue.ToText(setting.Value)));
				}
				var document = new XDocument(new XElement("Profile",
					new XAttribute("Name", file.Name),
					new XAttribute("UniqueID", file.UniqueID.ToString(CultureInfo.InvariantCulture)),
					new XAttribute("DateCreated", file.DateCreated.ToString("o", CultureInfo.InvariantCulture)),
					new XAttribute("DateModified", file.DateModified.ToString("o", CultureInfo.InvariantCulture)),
					settings));
				return document.ToString();
			}

			/// <summary>Reads a profile file written by <see cref="ToXmlContents"/>; throws XmlException when it is not one.</summary>
			public static ProfileFile CreateFromXml(Stream stream)
			{
				if (stream == null) throw new ArgumentNullException(nameof(stream));
				var root = XDocument.Load(stream).Root;
				if (root == null || root.Name != "Profile") throw new XmlException("Not a profile file.");
				try
				{
					var settings = (root.Element("Settings")?.Elements("Setting") ?? Enumerable.Empty<XElement>()).Select(e =>
					{
						var dataType = (DataType)Enum.Parse(typeof(DataType), (string)e.Attribute("DataType"));
						return new ProfileSetting(
							(DynamicSettingInfo.Key)Enum.Parse(typeof(DynamicSettingInfo.Key), (string)e.Attribute("Key")),
							dataType,
							DataTypeValue.FromText(dataType, e.Value));
					}).ToList();
					return new ProfileFile(
						(string)root.Attribute("Name"),
						uint.Parse((string)root.Attribute("UniqueID"), CultureInfo.InvariantCulture),
						DateTimeOffset.Parse((string)root.Attribute("DateCreated"), CultureInfo.InvariantCulture),
						DateTimeOffset.Parse((string)root.Attribute("DateModified"), CultureInfo.InvariantCulture),
						settings, null);
				}
				catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException || ex is NotSupportedException)
				{
					throw new XmlException($"Not a valid profile file: {ex.Message}", ex);
				}
			}
		}
	}
}
