/*
 * Wraps one measurement dimension for display: a readable name derived from the dimension name,
 * its units, and a value refreshed from the dimension's live stream at most every 250 ms.
 */
using EZMetrology.MVVM;
using System;
using System.Reactive.Linq;
using EZMetrology.EZAnything.Data.MeasurementStreams;

namespace MyPod.Model.Actors
{
	public class Channel : BindableBase
	{
		private EZMetrology.EZAnything.Data.MeasurementStreams.Dimension _channelDimension;
		public EZMetrology.EZAnything.Data.MeasurementStreams.Dimension ChannelDimension
		{
			get => _channelDimension;
			set => SetValue(ref _channelDimension, value);
		}

		private EZMetrology.EZAnything.Data.MeasurementStreams.Measurement _channelMeasurement;
		public EZMetrology.EZAnything.Data.MeasurementStreams.Measurement ChannelMeasurement
		{
			get => _channelMeasurement;
			set => SetValue(ref _channelMeasurement, value);
		}

		private string _name;
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Needed for Binding")]
		public string Name 
		{
			get
			{
				// For SensorPod names and non-LASER SealScan names the third dash-separated part
				// is used, e.g. "X-SensorPod-Temp" gives "Temp". Other names split once at the
				// first dash, so "Bay - Pressure" gives "Pressure"; names without a dash are
				// returned whole.
				var name = ChannelDimension.Name;
				if (name.Contains("SensorPod"))
					return name.Split('-')[2];

				if(name.Contains("SealScan") && !name.Contains("LASER"))
					return name.Split('-')[2];

				var splitName = name.Split(new char[] { '-' }, 2);
				if (splitName.Length == 2)
				{
					return splitName[1].Trim();
				}
				else
					return name;
			} 
		}

		private string _units;
		public string Units 
		{
			get => ChannelDimension.Units;
		}

		private double _value;
		public double Value
		{
			get => _value;
			set => SetValue(ref _value, value);
		}

		public Channel(EZMetrology.EZAnything.Data.MeasurementStreams.Dimension dimension, EZMetrology.EZAnything.Data.MeasurementStreams.Measurement measurement)
		{
			ChannelDimension = dimension;
			ChannelMeasurement = measurement;

			// Each sampled value is rounded to 8 decimals; an error in the stream ends updates
			// silently instead of propagating.
			dimension.Values.Sample(TimeSpan.FromMilliseconds(250)).Catch(Observable.Empty<Dimension.Value>()).Subscribe(value => Value = Math.Round(value.Sample.ToDouble(), 8));
		}
	}
}
