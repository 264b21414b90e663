using System.Windows;
using System.Windows.Controls;
using EZMetrology.EZAnything.Data;
using MyPod.ViewModel;
using System.Windows.Media.Animation;

namespace MyPod.Templates
{
	public partial class EZDeviceItemTemplate : ResourceDictionary
	{
	}
}
