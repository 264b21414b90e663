/*
 * Holds one tolerance-table row: a speed and a nominal value, each with its own maximum, minimum
 * and precision. It reports problems through INotifyDataErrorInfo. Changing any number in a group
 * re-checks that group's value and stores at most one message keyed by Speed or Nominal. It then
 * rebuilds an entry-level list with one summary per failing field, raising ErrorsChanged for the
 * field and then for the whole entry. A translation change re-runs every check so the stored
 * messages are re-read from the resource strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MyPod.ViewModel.ToleranceTable
{
    public class WindowToleranceEntry : EZMetrology.MVVM.BindableBase, INotifyDataErrorInfo
    {
        #region Properties

        /// <summary>
        /// Equals the initial precisions the constructor assigns. With precision 1, only whole
        /// numbers pass the precision check.
        /// </summary>
        public static readonly decimal DEFAULT_PRECISION = 1m;

        /// <summary>
        /// Per-field messages keyed by property name. Only Speed and Nominal are ever stored.
        /// </summary>
        private readonly Dictionary<string, string> _propertyErrors;
        /// <summary>
        /// Summary messages rebuilt by Validate from the keys of _propertyErrors.
        /// </summary>
        private readonly List<string> _entryErrors;

        private decimal _speed;

        public decimal Speed
        {
            get => _speed;
            // Each speed-group setter runs ValidateSpeed before Validate, because the summary list
            // is built from the per-field entry that the first call updates.
            set => SetValue(ref _speed, value, this,
                t =>
                {
                    t.ValidateSpeed();
                    t.Validate();
                }
                );
        }

        private decimal _speedMax;

        public decimal SpeedMax
        {
            get => _speedMax;
            set => SetValue(ref _speedMax, value, this,
                t =>
                {
                    t.ValidateSpeed();
                    t.Validate();
                }
                );
        }

        private decimal _speedMin;

        public decimal SpeedMin
        {
            get => _speedMin;
            set => SetValue(ref _speedMin, value, this,
                t =>
                {
                    t.ValidateSpeed();
                    t.Validate();
                }
                );
        }

        private decimal _speedPrecision;

        public decimal SpeedPrecision
        {
            get => _speedPrecision;
            set => SetValue(ref _speedPrecision, value, this,
                t =>
                {
                    t.ValidateSpeed();
                    t.Validate();
                }
                );
        }

        private decimal _nominal;

        public decimal Nominal
        {
            get => _nominal;
            // Follows the same pattern for the nominal group, re-checking Nominal against its own
            // limits and precision.
            set => SetValue(ref _nominal, value, this,
                t =>
                {
                    t.ValidateNominal();
                    t.Validate();
                }
                );
        }

        private decimal _nominalMax;

        public decimal NominalMax
        {
            get => _nominalMax;
            set => SetValue(ref _nominalMax, value, this,
                t =>
                {
                    t.ValidateNominal();
                    t.Validate();
                }
                );
        }

        private decimal _nominalMin;

        public decimal NominalMin
        {
            get => _nominalMin;
            set => SetValue(ref _nominalMin, value, this,
                t =>
                {
                    t.ValidateNominal();
                    t.Validate();
                }
                );
        }

        private decimal _nominalPrecision;

        public decimal NominalPrecision
        {
            get => _nominalPrecision;
            set => SetValue(ref _nominalPrecision, value, this,
                t =>
                {
                    t.ValidateNominal();
                    t.Validate();
                }
                );
        }

        public bool HasErrors
        {
            // After any setter, both collections agree, because Validate rebuilds _entryErrors
            // from _propertyErrors.
            get => _propertyErrors.Count > 0 || _entryErrors.Count > 0;
        }

        #endregion

        #region Events

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// default Constructor.
        /// </summary>
        public WindowToleranceEntry()
            : base()
        {
            // Fields are set directly, so no validation runs here. The limits start at 0 and the
            // error collections start empty until a property is assigned.
            _speedPrecision = 1m;
            _nominalPrecision = 1m;

            _entryErrors = new List<string>();
            _propertyErrors = new Dictionary<string, string>();

            MyPod.Extensions.TranslationSource.Instance.PropertyChanged += TranslationSource_PropertyChanged;
        }

        #endregion

        #region Events
        private void TranslationSource_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ValidateNominal();
            ValidateSpeed();
            Validate();
        }
        #endregion

        #region Validators

        /// <summary>
        /// Checks the maximum, then the minimum, then the precision, and keeps only the first
        /// failure. For example, Nominal 2.5 with limits 0–10 and precision 1 fails as too precise,
        /// since 2.5 % 1 is 0.5, while precision 0.5 passes. A zero precision skips the modulo,
        /// which would throw on decimal division by zero. The flag is true when every check passes,
        /// which removes the entry.
        /// </summary>
        private void ValidateNominal()
        {
            var value = Nominal;
            string message;
            bool hasError;
            if (value > NominalMax)
            {
                message = MyPod.Properties.strings.A_NumberIsTooLargeError_255;
                hasError = false;
            }
            else if (value < NominalMin)
            {
                message = MyPod.Properties.strings.A_NumberIsTooSmallError_255;
                hasError = false;
            }
            else if (0m != NominalPrecision && value % NominalPrecision != 0m)
            {
                message = MyPod.Properties.strings.A_NumberIsTooPrecise_255;
                hasError = false;
            }
            else
            {
                message = "";
                hasError = true;
            }

            if (hasError)
            {
                _propertyErrors.Remove(nameof(Nominal));
            }
            else
            {
                _propertyErrors[nameof(Nominal)] = message;
            }

            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(nameof(Nominal)));
        }

        /// <summary>
        /// Applies the same rules to the speed group. For example, Speed 12 with SpeedMax 10 stores
        /// the too-large message even if 12 is also too precise.
        /// </summary>
        private void ValidateSpeed()
        {
            var value = Speed;
            string message;
            bool hasError;
            if (value > SpeedMax)
            {
                message = MyPod.Properties.strings.A_NumberIsTooLargeError_255;
                hasError = false;
            }
            else if (value < SpeedMin)
            {
                message = MyPod.Properties.strings.A_NumberIsTooSmallError_255;
                hasError = false;
            }
            else if (0m != SpeedPrecision && value % SpeedPrecision != 0m)
            {
                message = MyPod.Properties.strings.A_NumberIsTooPrecise_255;
                hasError = false;
            }
            else
            {
                message = "";
                hasError = true;
            }

            if (hasError)
            {
                _propertyErrors.Remove(nameof(Speed));
            }
            else
            {
                _propertyErrors[nameof(Speed)] = message;
            }

            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(nameof(Speed)));
        }

        /// <summary>
        /// Adds one summary per failing field. The default branch is never reached, because only
        /// the two validators add keys. The null name in the event marks an entity-level change.
        /// </summary>
        private void Validate()
        {
            _entryErrors.Clear();

            foreach (var propertyName in _propertyErrors.Keys)
            {
                string message;
                switch (propertyName)
                {
                    case nameof(Nominal):
                        message = MyPod.Properties.strings.A_NominalValueError_255;
                        break;

                    case nameof(Speed):
                        message = MyPod.Properties.strings.A_SpeedValueError_255;
                        break;

                    default:
                        throw new System.NotImplementedException($"{propertyName} error handled yet.");
                }
                _entryErrors.Add(message);
            }

            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(null));
        }

        #endregion

        #region INotifyDataErrorInfo

        /// <summary>
        /// A non-empty name returns that field's single message or an empty sequence. A null or
        /// empty name returns a copy of the summary list.
        /// </summary>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            if (!string.IsNullOrEmpty(propertyName))
            {
                return _propertyErrors.TryGetValue(propertyName, out var err)
                    ? new[] { err }
                    : Enumerable.Empty<object>();
            }
            else
            {
                return _entryErrors.ToArray();
            }
        }
        #endregion
    }
}
