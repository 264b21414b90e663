namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for DateTimeDynamicSettingView.xaml
    /// </summary>
    public partial class DateTimeDynamicSettingView
    {
        /// <summary>
        /// No code-behind logic; the view supplies only its markup.
        /// </summary>
        public DateTimeDynamicSettingView()
        {
            InitializeComponent();
        }
    }
}
