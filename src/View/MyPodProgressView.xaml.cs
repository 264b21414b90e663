using System.Windows;
using System.Windows.Controls;

namespace MyPod.View
{
	/// <summary>
	/// Interaction logic for MyPodProgressView.xaml
	/// </summary>
	public partial class MyPodProgressView : UserControl
	{
		/// <summary>
		/// Only loads the XAML, with no logic of its own.
		/// </summary>
		public MyPodProgressView()
		{
			InitializeComponent();
		}
	}
}
