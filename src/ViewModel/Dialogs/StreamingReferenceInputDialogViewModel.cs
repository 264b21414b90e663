/*
 * Holds a nullable reference input value for binding, stored through the inherited SetValue.
 */
using EZMetrology.MVVM;

namespace MyPod.ViewModel.Dialogs
{
	public class StreamingReferenceInputDialogViewModel : ReactiveBindableBase
	{
		private double? _referenceInput;
		public double? ReferenceInput
		{
			get => _referenceInput;
			set => SetValue(ref _referenceInput, value);
		}
	}
}
