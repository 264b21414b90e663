// Stand-in for the maker's library (EZMetrology): the base of its edit controls, with the properties a view's style sets.
using System.Windows;
using System.Windows.Controls;

namespace EZMetrology.UI.Controls
{
	/// <summary>
	/// Registers five WPF dependency properties on a bare Control, each with a CLR wrapper over
	/// GetValue/SetValue and a default of false, null or 0, with no change callbacks or coercion.
	/// </summary>
	public class EZMEditBase : Control
	{
		public static readonly DependencyProperty IsEditActiveProperty = DependencyProperty.Register(
			nameof(IsEditActive), typeof(bool), typeof(EZMEditBase), new PropertyMetadata(false));

		public static readonly DependencyProperty NumericDisplayConversionUnitProperty = DependencyProperty.Register(
			nameof(NumericDisplayConversionUnit), typeof(PixelUnit), typeof(EZMEditBase), new PropertyMetadata(null));

		public static readonly DependencyProperty NumericDisplayUsePrefixFormatProperty = DependencyProperty.Register(
			nameof(NumericDisplayUsePrefixFormat), typeof(bool), typeof(EZMEditBase), new PropertyMetadata(false));

		public static readonly DependencyProperty NumericDisplayMinimumPlacesProperty = DependencyProperty.Register(
			nameof(NumericDisplayMinimumPlaces), typeof(int), typeof(EZMEditBase), new PropertyMetadata(0));

		public static readonly DependencyProperty NumericDisplayMaximumPlacesProperty = DependencyProperty.Register(
			nameof(NumericDisplayMaximumPlaces), typeof(int), typeof(EZMEditBase), new PropertyMetadata(0));

		public bool IsEditActive
		{
			get => (bool)GetValue(IsEditActiveProperty);
			set => SetValue(IsEditActiveProperty, value);
		}

		public PixelUnit NumericDisplayConversionUnit
		{
			get => (PixelUnit)GetValue(NumericDisplayConversionUnitProperty);
			set => SetValue(NumericDisplayConversionUnitProperty, value);
		}

		public bool NumericDisplayUsePrefixFormat
		{
			get => (bool)GetValue(NumericDisplayUsePrefixFormatProperty);
			set => SetValue(NumericDisplayUsePrefixFormatProperty, value);
		}

		public int NumericDisplayMinimumPlaces
		{
			get => (int)GetValue(NumericDisplayMinimumPlacesProperty);
			set => SetValue(NumericDisplayMinimumPlacesProperty, value);
		}

		public int NumericDisplayMaximumPlaces
		{
			get => (int)GetValue(NumericDisplayMaximumPlacesProperty);
			set => SetValue(NumericDisplayMaximumPlacesProperty, value);
		}
	}
}
