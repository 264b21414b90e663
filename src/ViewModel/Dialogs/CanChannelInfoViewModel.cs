using EZMetrology.MVVM;
using System;

namespace MyPod.ViewModel.Dialogs
{
    /// <summary>
    /// Holds one CAN channel's details for display; every setter raises change notification through
    /// SetValue.
    /// </summary>
    public class CanChannelInfoViewModel : BindableBase
    {
        #region Member Variables
        string _shortName;
        int _baudRate;
        /// <summary>
        /// Kept as text, so its form is whatever the caller supplies.
        /// </summary>
        string _terminationResistor;
        string _requestID;
        string _responseID;
        string _requestServiceID;
        string _responseServiceID;
        string _dataID;
        string _dataIDString;
        string _dataType;
        double _scale;
        double _offset;
        double _min;
        double _max;
        string _unit;
        int _bitLength;
        int _bitStart;
        int _dataLengthCode;
        float[,] _textTable;
        #endregion

        #region Properties
        /// <summary>
        ///  Gets or Sets the ShortName which is the name of this CAN Channel
        public string ShortName
        {
            get => _shortName;
            set => SetValue(ref _shortName, value);
        }
        /// <summary>
        ///  Gets or Sets the BaudRate which is baudrate of this CAN channel
        public int BaudRate
        {
            get => _baudRate;
            set => SetValue(ref _baudRate, value);
        }
        /// <summary>
        ///  Gets or Sets the Term Resistor
        public string TerminationResistor
        {
            get => _terminationResistor;
            set => SetValue(ref _terminationResistor, value);
        }
        /// <summary>
        ///  Gets or Sets the RequestID
        public string RequestID
        {
            get => _requestID;
            set => SetValue(ref _requestID, value);
        }
        /// <summary>
        ///  Gets or Sets the ResponseID
        public string ResponseID
        {
            get => _responseID;
            set => SetValue(ref _responseID, value);
        }
        /// <summary>
        ///  Gets or Sets the RequestServiceID
        public string RequestServiceID
        {
            get => _requestServiceID;
            set => SetValue(ref _requestServiceID, value);
        }
        /// <summary>
        ///  Gets or Sets the ResponseServiceID
        public string ResponseServiceID
        {
            get => _responseServiceID;
            set => SetValue(ref _responseServiceID, value);
        }

        /// <summary>
        ///  Gets or Sets the DataID
        public string DataID
        {
            get => _dataID;
            set => SetValue(ref _dataID, value);
        }
        /// <summary>
        ///  Gets or Sets the DataID converted to a string in hex format (ex) 0x1122
        public string DataIDString
        {
            get => _dataIDString;
            set => SetValue(ref _dataIDString, value);
        }
        /// <summary>
        ///  Gets or Sets the DataType
        public string DataType
        {
            get => _dataType;
            set => SetValue(ref _dataType, value);
        }
        /// <summary>
        ///  Gets or Sets the Scale
        public double Scale
        {
            get => _scale;
            set => SetValue(ref _scale, value);
        }
        /// <summary>
        ///  Gets or Sets the Offset
        public double Offset
        {
            get => _offset;
            set => SetValue(ref _offset, value);
        }
        /// <summary>
        ///  Gets or Sets the Minimum
        public double Min
        {
            get => _min;
            set => SetValue(ref _min, value);
        }
        /// <summary>
        ///  Gets or Sets the Maximum
        public double Max
        {
            get => _max;
            set => SetValue(ref _max, value);
        }
        /// <summary>
        ///  Gets or Sets the Unit
        public string Unit
        {
            get => _unit;
            set => SetValue(ref _unit, value);
        }

        /// <summary>
        ///  Gets or Sets the BitLength of the Datafield
        public int BitLength
        {
            get => _bitLength;
            set => SetValue(ref _bitLength, value);
        }
        /// <summary>
        ///  Gets or Sets the BitStart Index of the Datafield
        public int BitStart
        {
            get => _bitStart;
            set => SetValue(ref _bitStart, value);
        }
        /// <summary>
        ///  Gets or Sets the Datalength code in Dec format
        public int DataLengthCode
        {
            get => _dataLengthCode;
            set => SetValue(ref _dataLengthCode, value);
        }
        /// <summary>
        ///  Gets or Sets the Text Table of this CAN Channel
        public float[,] TextTable
        {
            get => _textTable;
            set => SetValue(ref _textTable, value);
        }

        #region readonly Properties
        /// <summary>
        ///  Gets the combined Request & Response ID       
        public string CanIDString
        {
            get => RequestID + " " + ResponseID;
        }
        /// <summary>
        ///  Gets the combined Request & Response ServiceIDs        
        public string ServiceIDString
        {
            get => RequestServiceID + " " + ResponseServiceID;
        }
        #endregion
        #endregion

        public CanChannelInfoViewModel()
        {

        }
    }
}
