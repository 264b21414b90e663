namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for EnumerationDynamicSettingView.xaml
    /// </summary>
    public partial class EnumerationDynamicSettingView
    {
        /// <summary>
        /// No code-behind logic; the view supplies only its markup.
        /// </summary>
        public EnumerationDynamicSettingView()
        {
            InitializeComponent();
        }
    }
}
