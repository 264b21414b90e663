/*
 * Models one tolerance table row holding a speed, a nominal value and display format masks for
 * each. Nominal is range-checked when set and again whenever the shared translation source reports
 * a change, which refreshes its error text in the current language. Results go into the Errors
 * dictionary, which HasErrors and GetErrors read for binding through INotifyDataErrorInfo.
 */
using MyPod.Extensions;
using EZMetrology.MVVM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MyPod.Model.ToleranceTable
{
    public class WindowToleranceEntry : BindableBase, INotifyDataErrorInfo
    {
        private double _speed;
        public double Speed
        {
            get { return _speed; }
            set
            {
                SetValue(ref _speed, value);
            }
        }
        private double _nominal;
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        public double Nominal
        {
            get { return _nominal; }
            set
            {
                // Validation uses the incoming value before it is stored.
                ValidateNominal(value);
                SetValue(ref _nominal, value);

            }
        }
        /// <summary>
        /// Keyed by property name; a null or empty entry means no error.
        /// </summary>
        private Dictionary<string, string> _errors;
        public Dictionary<string, string> Errors { 
            get { return _errors; }
            set
            {
                SetValue(ref _errors, value);
            }
        }
        public bool HasErrors
        {
            get
            {
                // Entries cleared to null do not count as errors.
                return Errors.Values.Any(error => !string.IsNullOrEmpty(error));
            }
        }
        private string _nominalMask;
        public string NominalMask
        {
            get { return _nominalMask; }
            set
            {
                SetValue(ref _nominalMask, value);
            }
        }
        private string _speedMask;
        public string SpeedMask
        {
            get { return _speedMask; }
            set
            {
                SetValue(ref _speedMask, value);
            }
        }

        public WindowToleranceEntry()
        {
            // Errors must exist before the other constructor assigns Nominal, since validation
            // writes into it.
            Errors = new Dictionary<string, string>();
            TranslationSource.Instance.PropertyChanged += TranslationSource_PropertyChanged;
        }

        public WindowToleranceEntry(double speed, double nominal, int speedDecimalPlaces, int nominalDecimalPlaces) : this()
        {
            Speed = speed;
            Nominal = nominal;
            // For example, 2 yields "f2", the standard fixed-point format with two decimals.
            SpeedMask = "f" + speedDecimalPlaces.ToString();
            NominalMask = "f" + nominalDecimalPlaces.ToString();

        }

        private void TranslationSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ValidateNominal(Nominal);
        }

        public void ValidateNominal(double value)
        {
            bool isValid = false;
            string errorText = "";
            
            // For example, 10000 fails here, -1 fails the negative check, and 0 or 9999 pass.
            if (value > 9999)
            {
                errorText = TranslationSource.Instance["A_NumberExceedsMaximum9999Error_255"];
                isValid = false;
            }
            else if (value < 0)
            {
                errorText = TranslationSource.Instance["A_NegativeNumberError_255"];
                isValid = false;
            }
            else
            {
                errorText = "";
                isValid = true;
            }
            if (!isValid)
                Errors["Nominal"] = errorText;
            else
                Errors["Nominal"] = null;
            // Listeners are notified after every validation, even if nothing changed.
            if (ErrorsChanged != null)
                ErrorsChanged(this, new DataErrorsChangedEventArgs("Nominal"));
        }
        public IEnumerable GetErrors(string propertyName)
        {
            // Returns null for an empty or unknown name or a blank entry, otherwise a one-item
            // list.
            if (string.IsNullOrEmpty(propertyName) || !Errors.ContainsKey(propertyName)) return null;
            var error = Errors[propertyName];
            if (string.IsNullOrEmpty(error))
                return null;
            var ret = new List<string>();
            ret.Add(Errors[propertyName]);
            return ret;
        }
    }
}
