/*
 * Holds one DeviceConfigModel, fixed at construction, and subscribes to its PropertyChanged there.
 * The handler therefore expects that model as its only sender.
 */
using DevExpress.Mvvm;
using MyPod.Model;
using MyPod.Model.DeviceSettings;
using System;
using System.ComponentModel;
using System.Windows;

namespace MyPod.ViewModel.ProfileManagement
{
    public class ProfileDetailViewModel : BindableBase
    {
        public ProfileDetailViewModel(DeviceConfigModel model)
        {
            Model = model;
            this.Model.PropertyChanged += Model_PropertyChanged;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any other sender is rejected with an ArgumentException that names it.
            if (sender != Model) throw new ArgumentException(string.Format("Unexpected sender: {0}.", sender), "sender");
            switch (e.PropertyName)
            {
                case nameof(Model.GeneralSettings):
                    break;
                default:
                    break;
            }
        }

        public DeviceConfigModel Model { get; }
    }
}
