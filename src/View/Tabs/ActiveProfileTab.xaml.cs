/*
 * Fills an idle-screen help carousel with one image per entry of a fixed table, picking picture
 * files by the connected device's type and localized captions by resource key. The carousel is
 * rebuilt when the control loads, when its DataContext is swapped, and whenever the view model
 * reports a new ConnectedDevice. The same view model is shared by the other handlers here. They
 * validate the display name, push spin-editor values to their binding source, and flip four mode
 * flags on button clicks.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using MyPod.ViewModel.ProfileManagement;
using EZMetrology.EZAnything.Data;
using EZMetrology.MVVM;
using EZMetrology.UI.Controls;
using MyPod.ViewModel.Tabs;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Xpf.Editors;

namespace MyPod.View.Tabs
{
    public partial class ActiveProfileTab : UserControl
    {        
        /// <summary>
        /// Shared by every instance; captions are looked up through it in the current UI culture.
        /// </summary>
        private static readonly ResourceManager StringsResourceManager = Properties.strings.ResourceManager;
        private class ImageConfig
        {
            public string TitleKey { get; set; }
            public string TextKey { get; set; }
        }
        /// <summary>
        /// An entry's position is also the index handed to GetImageFileName. Entries 0–4 pair with
        /// idle screens 0–4, entry 5 with the streaming screen and entry 6 with the verification
        /// warning screen, so reordering the table would put captions under the wrong pictures.
        /// </summary>
        private static readonly ImageConfig[] ImageConfigs = new[]
        {
            new ImageConfig { TitleKey = "A_IdleImageDefaultTitle_255", TextKey = "A_IdleImageDefaultDesc_255" },
            new ImageConfig { TitleKey = "A_IdleImageProfTitle_255", TextKey = "A_IdleImageProfDesc_255" },
            new ImageConfig { TitleKey = "A_IdleImageBattTitle_255", TextKey = "A_IdleImageBattDesc_255" },
            new ImageConfig { TitleKey = "A_IdleBluetoothTitle_255", TextKey = "A_IdleBluetoothDesc_255" },
            new ImageConfig { TitleKey = "A_IdleWifiTitle_255", TextKey = "A_IdleWifiDesc_255" },
            new ImageConfig { TitleKey = "A_StreamingLabel_20", TextKey = "A_StreamingImageDesc_255" },
            new ImageConfig { TitleKey = "A_VerificationWarningTitle_255", TextKey = "A_VerificationWarningImageDesc_255" }
        };

        public ActiveProfileTabViewModel ViewModel
        {
            // Null whenever DataContext holds anything other than an ActiveProfileTabViewModel.
            get => DataContext as ActiveProfileTabViewModel;
            set => DataContext = value;
        }

        public ActiveProfileTab()
        {
            InitializeComponent();
            this.Loaded += OnLoaded;
            this.DataContextChanged += OnDataContextChanged;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdateIdleImages();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Detaching from the old view model stops its later ConnectedDevice changes from
            // rebuilding this control's carousel.
            if (e.OldValue is ActiveProfileTabViewModel oldViewModel)
                oldViewModel.PropertyChanged -= OnViewModelPropertyChanged;

            if (e.NewValue is ActiveProfileTabViewModel newViewModel)
                newViewModel.PropertyChanged += OnViewModelPropertyChanged;

            UpdateIdleImages();
        }

        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ActiveProfileTabViewModel.ConnectedDevice))
            {
                // Queued on the application dispatcher, so the carousel is rebuilt on the UI
                // thread even when the view model raises the event from another thread.
                Application.Current.Dispatcher.InvokeAsync(UpdateIdleImages);
            }
        }

        private void UpdateIdleImages()
        {
            if (IdleCarousel == null) return;
            // Cleared before the device check, so with no view model or no connected device the
            // carousel ends up empty rather than showing a previous device's images.
            IdleCarousel.PictureContents.Clear();

            var viewModel = ViewModel;
            if (viewModel?.ConnectedDevice == null) return;

            // Example: a BET4 device gives "BET4", so image 2 loads
            // "/Resources/MyPodHelpImages/BET4_Idle_Screen_2.png".
            string deviceName = GetDeviceName(viewModel.ConnectedDevice);
            for (int i = 0; i < ImageConfigs.Length; i++)
            {
                string imageFileName = GetImageFileName(deviceName, i);
                var uri = new Uri("/Resources/MyPodHelpImages/" + imageFileName, UriKind.Relative);

                var imageConfig = ImageConfigs[i];

                EZMCarouselImage image = new EZMetrology.UI.Controls.EZMCarouselImage
                {
                    ImageSource = new System.Windows.Media.Imaging.BitmapImage(uri),
                    ImageTitle = GetStringFromResourceManager(imageConfig.TitleKey),
                    ImageText = GetStringFromResourceManager(imageConfig.TextKey)
                };
                IdleCarousel.PictureContents.Add(image);
            }
        }

        /// <summary>
        /// Device types outside the listed cases fall back to the BEP1 image set, so every device
        /// still gets pictures.
        /// </summary>
        private string GetDeviceName(DeviceType device)
        {
            switch (device)
            {
                case DeviceType.BEP1:
                case DeviceType.BET4:
                case DeviceType.BET8:
                case DeviceType.BET8_Plus:
                case DeviceType.MPOD:
                case DeviceType.Explorer:
                case DeviceType.BET4x:
                    return device.ToString();
                default:
                    return DeviceType.BEP1.ToString();
            }
        }

        /// <summary>
        /// Example: "MPOD" with index 5 gives "MPOD_Streaming_Screen.png", while index 3 gives
        /// "MPOD_Idle_Screen_3.png".
        /// </summary>
        private string GetImageFileName(string deviceName, int index)
        {
            switch (index)
            {
                case 5:
                    return deviceName + "_Streaming_Screen.png";
                case 6:
                    return deviceName + "_Verification_Warning_Screen.png";
                default:
                    return string.Format("{0}_Idle_Screen_{1}.png", deviceName, index);
            }
        }

        private string GetStringFromResourceManager(string key)
        {
            var fromManager = StringsResourceManager.GetString(key);
            // When a key has no entry or an empty one, the key itself is shown, so missing
            // translations stay visible instead of leaving blank captions.
            return string.IsNullOrEmpty(fromManager) ? key : fromManager;
        }

        private void DisplayName_Validate(object sender, ValidationEventArgs e)
        {
            var valueString = (string)e.Value;
            string failureReason;
            // The rule lives in the shared display-name setting info. A rejected name is reported
            // as a critical error carrying that rule's own failure text.
            if (ProfileViewModel.DisplayNameSettingInfo.IsInvalidString(valueString, out failureReason))
            {
                e.IsValid = false;
                e.ErrorContent = failureReason;
                e.ErrorType = ErrorType.Critical;
                return;
            }
            // it is valid; otherwise we would have errored out above
            e.IsValid = true;
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // HACK
            // We have to just always update the source, because otherwise we will do weird things like not allowing the value to be zero
            // It kind of makes sense, because the EditValueChanged event does NOT trigger when it is set
            var spinEdit = sender as SpinEdit;
            // The source is updated only when keyboard focus is outside the editor, so a value
            // being typed is not committed keystroke by keystroke.
            var bindingExpression = (spinEdit != null && !spinEdit.IsKeyboardFocusWithin) ? spinEdit.GetBindingExpression(SpinEdit.EditValueProperty) : null;
            if (bindingExpression != null)
                bindingExpression.UpdateSource();
        }

        private void OnClickIsEZModeButton(object sender, RoutedEventArgs e)
        {
            // These four handlers each flip one mode flag on the current view model and leave any
            // follow-up effect to it.
            ViewModel.IsEZMode = !ViewModel.IsEZMode;
        }

        private void OnClickIsGoNoGoModeButton(object sender, RoutedEventArgs e)
        {
            ViewModel.IsGoNoGoMode = !ViewModel.IsGoNoGoMode;
        }

        private void OnClickIsTrueValueModeButton(object sender, RoutedEventArgs e)
        {
            ViewModel.IsTrueValueMode = !ViewModel.IsTrueValueMode;
        }

        private void OnClickIsLiveModeButton(object sender, RoutedEventArgs e)
        {
            ViewModel.IsLiveMode = !ViewModel.IsLiveMode;
        }
    }
}
