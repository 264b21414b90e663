/*
 * Keeps a registry of setting definitions and answers which definition of each setting key applies
 * to a given group, device type and firmware number. Each definition is registered with an
 * optional group, device type and minimum firmware, and a missing value acts as a wildcard. The
 * static constructor builds the sorted history first, then finds every class in the running
 * assembly that implements IDefineDynamicSettings, creates it, and lets it call Register to fill
 * the history. Lookups walk the whole history from lowest to highest firmware, so a
 * higher-firmware record replaces a lower one for the same key, and extra tie rules apply when
 * firmware is equal.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EZMetrology.EZAnything.Data;
using MyPod.Enums;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    public static class DefinedDynamicSettings
    {
        /// <summary>
        /// One registration: the setting plus the scope it was registered under; a null Group,
        /// Device or Firmware matches any requested value in GetBestCandidatesFor.
        /// </summary>
        private struct HistoricalRecord
        {
            public readonly IDynamicSettingInfo Setting;

            public readonly DynamicSettingGroup? Group;
            public readonly DeviceType? Device;
            public readonly uint? Firmware;

            public HistoricalRecord(DynamicSettingGroup? group, DeviceType? device, uint? firmware, IDynamicSettingInfo setting)
            {
                this.Group = group;
                this.Device = device;
                this.Firmware = firmware;

                this.Setting = setting;
            }
        }

        /// <summary>
        /// Keyed by setting key, group, device and firmware, and ordered by the comparer built in
        /// the static constructor; a given key tuple can be registered only once.
        /// </summary>
        private static SortedList<Tuple<DynamicSettingInfo.Key, DynamicSettingGroup?, DeviceType?, uint?>, HistoricalRecord> SettingHistory { get; }

        static DefinedDynamicSettings()
        {
            // Orders by firmware first, so iterating Values yields records from lowest to highest
            // firmware, which GetBestCandidatesFor relies on to let newer firmware win.
            SettingHistory = new SortedList<Tuple<DynamicSettingInfo.Key, DynamicSettingGroup?, DeviceType?, uint?>, HistoricalRecord>(
                Comparer<Tuple<DynamicSettingInfo.Key, DynamicSettingGroup?, DeviceType?, uint?>>.Create((k1, k2) =>
                {
                    // A null firmware compares as 0, so a record with no firmware and one with
                    // firmware 0 for the same key, group and device count as the same entry, and
                    // the second Register call throws.
                    int i = k1.Item4.GetValueOrDefault(0).CompareTo(k2.Item4.GetValueOrDefault(0));
                    if (i != 0) return i;
                    i = k1.Item1.CompareTo(k2.Item1);
                    if (i != 0) return i;
                    // Within equal firmware and key, a null group sorts before any group, and then
                    // a null device before any device, so wildcard records come first.
                    if (k1.Item2.HasValue && k2.Item2.HasValue)
                        i = k1.Item2.Value.CompareTo(k2.Item2.Value);
                    else if (k1.Item2.HasValue)
                        i = +1;
                    else if (k2.Item2.HasValue)
                        i = -1;
                    else
                        i = 0;
                    if (i != 0) return i;
                    if (k1.Item3.HasValue && k2.Item3.HasValue)
                        i = k1.Item3.Value.CompareTo(k2.Item3.Value);
                    else if (k1.Item3.HasValue)
                        i = +1;
                    else if (k2.Item3.HasValue)
                        i = -1;
                    else
                        i = 0;
                    return i;
                })
            );

            // Activator.CreateInstance needs a public parameterless constructor on each matching
            // class; the query is lazy, so each instance is created as the loop reaches it.
            IEnumerable<IDefineDynamicSettings> types = Assembly.GetExecutingAssembly()
                .GetTypes()
                .Where(t => typeof(IDefineDynamicSettings).IsAssignableFrom(t) && t.IsClass)
                .Select(t => (IDefineDynamicSettings)Activator.CreateInstance(t));
            foreach (IDefineDynamicSettings t in types)
            {
                // SettingHistory must already be assigned above, because every RegisterDefinedSets
                // call adds to it through Register.
                t.RegisterDefinedSets();
            }
        }

        /// <summary>
        /// Builds one applicable record per setting key for the requested scope, rebuilt from the
        /// whole history on every call.
        /// </summary>
        private static Dictionary<DynamicSettingInfo.Key, HistoricalRecord> GetBestCandidatesFor(DynamicSettingGroup group, DeviceType device, uint firmwareNum)
        {
            Dictionary<DynamicSettingInfo.Key, HistoricalRecord> bestByKey = new Dictionary<DynamicSettingInfo.Key, HistoricalRecord>();

            foreach (HistoricalRecord record in SettingHistory.Values)
            {
                // Keeps a record only if its group and device are null or equal to the request and
                // its firmware is null or not above the requested one; a record at firmware 31 is
                // skipped for a request at 30.
                if (!(record.Group.GetValueOrDefault(group) == group) || !(record.Device.GetValueOrDefault(device) == device) || !(record.Firmware.GetValueOrDefault(firmwareNum) <= firmwareNum))
                    continue;
                if (bestByKey.ContainsKey(record.Setting.UniqueKey))
                {
                    HistoricalRecord bestRec = bestByKey[record.Setting.UniqueKey];
                    // When firmware differs, the current record is the newer one, since Values
                    // ascends by firmware, so it falls through and replaces the stored record.
                    if (record.Firmware == bestRec.Firmware)
                    {
                        // A record with neither group nor device never replaces a stored record
                        // that names either one.
                        if (!record.Group.HasValue && !record.Device.HasValue)
                        {
                            if (bestRec.Group.HasValue || bestRec.Device.HasValue)
                            {
                                continue;
                            }
                        }
                        else if (record.Group.HasValue)
                        {
                            // A group-only record yields to an existing record that names a
                            // device, so a device match outranks a group-only match.
                            if (bestRec.Device.HasValue && !record.Device.HasValue)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // A device-only record yields only to a stored record naming both
                            // group and device.
                            if (bestRec.Group.HasValue && bestRec.Device.HasValue)
                            {
                                continue;
                            }
                        }
                    }
                }
                // Reached when the key is new, the firmware is higher, or no tie rule kept the
                // stored record.
                bestByKey[record.Setting.UniqueKey] = record;
            }

            return bestByKey;
        }

        public static IDynamicSettingInfo GetSettingFor(DynamicSettingInfo.Key key, DynamicSettingGroup group, DeviceType device, uint firmwareNum)
        {
            HistoricalRecord record;
            // Returns null when nothing fits the scope; for example, group Test, device Strober
            // and firmware 27 find no SpeedBay calibration run type, which is registered at
            // firmware 28.
            return GetBestCandidatesFor(group, device, firmwareNum).TryGetValue(key, out record) ? record.Setting : null;
        }

        public static IEnumerable<IDynamicSettingInfo> GetAllSettingsFor(DynamicSettingGroup group, DeviceType device, uint firmwareNum)
        {
            // Yields one setting for each key that has at least one matching record.
            return GetBestCandidatesFor(group, device, firmwareNum).Values.Select(r => r.Setting);
        }

        public static void Register(IDynamicSettingInfo settingToRegister, DynamicSettingGroup? group = null, DeviceType? deviceType = null, uint? firmwareNum = null)
        {
            Tuple<DynamicSettingInfo.Key, DynamicSettingGroup?, DeviceType?, uint?> key = new Tuple<DynamicSettingInfo.Key, DynamicSettingGroup?, DeviceType?, uint?>(settingToRegister.UniqueKey, group, deviceType, firmwareNum);
            // The check uses the sorted list's comparer, so a duplicate fails here with this
            // message before Add is reached.
            if (SettingHistory.ContainsKey(key))
                throw new ArgumentException("Conflict between registered IDynamicSettingInfos!", nameof(settingToRegister));
            SettingHistory.Add(key, new HistoricalRecord(group, deviceType, firmwareNum, settingToRegister));
        }
    }
}
