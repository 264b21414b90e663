/*
 * Buffers latch detect records in memory and appends them as CSV lines to a file in a hidden
 * backup directory under the application path, doing the writing on pool threads rather than on
 * the caller. Append puts each record in the current group, creating one with a new file name when
 * none exists, and asks it to schedule a write. Demarcate closes the group so the next Append
 * starts a new file. Each group chains its write tasks one after another, so its writes never
 * overlap, and a lock guards the shared group field.
 */
using EZMetrology.EZAnything.Data.LatchDetect;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using Settings = EZMetrology.Data.Settings;

namespace MyPod.Services
{
    /// <summary>
    /// Collects latch detect records and dumps them out of memory to a
    /// backup directory in a background task when a certain amount have
    /// been collected.
    /// Analysis may scan backup files from the designated directory with
    /// <see cref="Directory"/>.
    /// </summary>
    internal static class LatchRecordBackup
    {
        private const string EXT_MEAS = ".ezlsm";

        private const string DIR_BACKUP = ".backups";

        private static readonly string PATH_BACKUP
            = Path.Combine(Settings.AppFullPath, DIR_BACKUP);

        /// <summary>
        /// Guards _backupGroup so that creating, replacing and disposing the current group cannot
        /// interleave with Append.
        /// </summary>
        private static readonly object _backupGroupLock = new object();

        public static DirectoryInfo Directory { get; }
            = new DirectoryInfo(PATH_BACKUP);

        /// <summary>
        /// Null until the first Append and again after each Demarcate.
        /// </summary>
        private static Group _backupGroup;

        public static void Demarcate()
        {
            // A using on a null group skips Dispose, so Demarcate with no group does nothing;
            // otherwise disposing queues a final write before the group is dropped.
            lock (_backupGroupLock)
            using (_backupGroup) { _backupGroup = null; }
        }

        public static void Append(LatchDetectRecord record)
        {
            lock (_backupGroupLock)
            {
                if (_backupGroup is null)
                {
                    // The name is the local time as a Windows file time, a count of 100-nanosecond
                    // intervals, formatted with the invariant culture; a time of 1234 intervals
                    // gives "1234.ezlsm".
                    var recordFile = FormattableString.Invariant(
                        $"{DateTime.Now.ToFileTime()}{EXT_MEAS}");
                    var recordPath = Path.Combine(Directory.FullName, recordFile);
                    _backupGroup = new Group(backupPath: recordPath);
                }
                _backupGroup.Append(record);
                // Called after every record, but ScheduleWork only chains a new write when no
                // pending write can still pick this record up.
                _backupGroup.ScheduleWork();
            }
        }

        private sealed class Group : IDisposable
        {
            private readonly string _backupPath;
            /// <summary>
            /// Concurrent because BackupWork drains it on a pool thread while Append adds to it.
            /// </summary>
            private readonly ConcurrentQueue<LatchDetectRecord> _backupQueue;
            /// <summary>
            /// Tail of the write chain; it starts as an already completed task so the first
            /// ScheduleWork chains at once.
            /// </summary>
            private Task _scheduled;

            public Group(string backupPath)
            {
                _backupPath = backupPath;
                _backupQueue = new ConcurrentQueue<LatchDetectRecord>();
                _scheduled = Task.CompletedTask;
            }

            public void Append(LatchDetectRecord record)
            {
                _backupQueue.Enqueue(record);
            }

            public void Dispose()
            {
                // The last write is chained first, so the drain below runs after it and counts
                // only the records no write took.
                ScheduleWork();
                _scheduled.ContinueWith(work =>
                {
                    int warning = 0;
                    while (_backupQueue.TryDequeue(out _)) warning++;
                    if (warning > 0) Console.WriteLine(
                        $"{nameof(LatchRecordBackup)}: Dropped {warning} records " +
                        $"scheduled for backup to \"{_backupPath}\".");
                });
            }

            public void ScheduleWork()
            {
                // There is no backup work if the queue is empty.
                if (!(_backupQueue.Count > 0)) return;
                // Don't overlay multiple backup work all the time.
                switch (_scheduled.Status)
                {
                    // A write that has not started will dequeue everything, including the record
                    // just added, so another write would be redundant. A continuation still
                    // waiting on its antecedent reports WaitingForActivation.
                    case TaskStatus.Created:
                    case TaskStatus.WaitingForActivation:
                    case TaskStatus.WaitingToRun:
                        return;
                    // A running or finished write may already be past its dequeue loop, so a new
                    // write is chained. Default ContinueWith runs even after a faulted or canceled
                    // task, so the chain keeps going.
                    case TaskStatus.Running:
                    case TaskStatus.WaitingForChildrenToComplete:
                    case TaskStatus.RanToCompletion:
                    case TaskStatus.Canceled:
                    case TaskStatus.Faulted:
                        break;
                }
                // Actually perform backup work in background.
                _scheduled = _scheduled.ContinueWith(x => BackupWork());
            }

            private void BackupWork()
            {
                try
                {
                    // This is the outer class's static property. Create does nothing if the
                    // directory exists, and the assignment leaves Hidden as its only attribute.
                    Directory.Create();
                    Directory.Attributes = FileAttributes.Hidden;
                }
                catch (IOException ex)
                {
                    Console.WriteLine(
                        $"{nameof(LatchRecordBackup)}: Couldn't create backup path!");
                    Console.WriteLine(ex);
                    // The records stay queued for a later write or for the drop count in Dispose.
                    return;
                }
                try
                {
                    var backupFile = new FileInfo(_backupPath);
                    try
                    {
                        // An earlier write leaves the file read-only, which has to be cleared
                        // before AppendText can open it.
                        if (backupFile.Exists)
                            backupFile.Attributes = FileAttributes.Normal;
                        using (var stream = backupFile.AppendText())
                        {
                            while (_backupQueue.TryDequeue(out var record))
                            {
                                var recordLine = LatchDetectRecord.ToCsvLine(record);
                                stream.WriteLine(recordLine);
                            }
                        }
                    }
                    finally
                    {
                        // Exists is cached from before the write, so a file created by this write
                        // would read as missing without the refresh.
                        backupFile.Refresh();
                        if (backupFile.Exists)
                            backupFile.Attributes = FileAttributes.ReadOnly;
                    }
                }
                catch (SystemException ex) when
                (ex is UnauthorizedAccessException
                    || ex is SecurityException
                    || ex is IOException)
                {
                    // Only these three exception types are caught; any other propagates and faults
                    // this write's task.
                    Console.WriteLine($"{nameof(LatchRecordBackup)}: Could not " +
                        $"write records to file \"{_backupPath}\".");
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
