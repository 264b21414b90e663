/*
 * Splits the model's GeneralSettings into two grid sources. KnownDynamicSetting items are wrapped
 * in KnownDynamicSettingViewModel and filtered by CollectionViewState; every other setting is
 * wrapped in UnknownDeviceSettingViewModel. Two DynamicData pipelines watch the same source list,
 * move changes onto the dispatcher and bind them into collections behind two ListCollectionViews.
 * ShowAdvancedSettings drives CollectionViewState, while ShowUncatSettings tracks whether the
 * unknown view holds any items.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Windows;
using System.Windows.Data;

using DynamicData;
using DynamicData.Binding;

using System.Reactive.Linq;

using MyPod.Enums;
using MyPod.Model;
using MyPod.Model.DeviceSettings;

using System.ComponentModel;
using MyPod.Model.TypeHelpers;
using MyPod.Extensions;

namespace MyPod.ViewModel.SettingCategories.AdvancedSettings
{
    public class AdvancedSettingsViewModel : EZMetrology.MVVM.BindableBase
    {
        public AdvancedSettingsViewModel(DeviceConfigModel model)
        {
            Model = model;
            model.PropertyChanged += Model_PropertyChanged;

            // Set before the pipeline is built, because its filter reads CollectionViewState for
            // each item when the subscription starts.
            CollectionViewState = AdvancedCollectionViewState.ShowAll;

            var dynamicSettingsSourceCollection = Model.GeneralSettings.ToObservableChangeSet();
            // Example: with three known settings of which one has IsDisplayedInUI false, ShowAll
            // passes all three and ShowAdvanced passes only that one. A change to either the state
            // or an item's flag re-evaluates the filter.
            dynamicSettingsSourceCollection.Filter(ds => ds is KnownDynamicSetting)
                .Cast(ds => (KnownDynamicSetting)ds)
                .AutoRefreshOnObservable(_ => this.WhenValueChanged(t => t.CollectionViewState))//精通知集合视图的帅选状态改变，重新筛选
                .AutoRefreshOnObservable(ks => ks.WhenValueChanged(s => s.IsDisplayedInUI))//精通知设备元数据类型IsDisplayedInUI改变，重新筛选
                .Filter(ks => !ks.IsDisplayedInUI || CollectionViewState == AdvancedCollectionViewState.ShowAll)//当ViewState为ShowAll时输出所有数据，否则只输出IsDisplayedInUI为false的数据
                .Transform(ks => new KnownDynamicSettingViewModel(ks))//转换为KnownDynamicSettingViewModel 类型集合
                .ObserveOnDispatcher()
                .Bind(out var dynamicSettingsViewModels, 25)//batch was introduced to avoid occaisional invalid rendering of grid after source changes (bug caused by MaterialDesignExtension).
                .Subscribe();//同时将准备就绪的数据写入属性集合KnownDynamicSettingsCollection,进而触发UI

            var unknownSettingsSourceCollection = Model.GeneralSettings.ToObservableChangeSet();
            // DisposeMany disposes each view model removed from this pipeline, which detaches it
            // from the translation source.
            unknownSettingsSourceCollection.Filter(ds => !(ds is KnownDynamicSetting))
                .Transform(ds => new UnknownDeviceSettingViewModel(ds))//转换为UnknownDeviceSettingViewModel类型集合
                .DisposeMany()
                .ObserveOnDispatcher()
                .Bind(out var unknownSettingViewModels, 25)
                .Subscribe();

            // The collections that Bind filled through its out parameters become the views the UI
            // binds to.
            KnownDynamicSettingsCollection = new ListCollectionView(dynamicSettingsViewModels);
            UnknownDeviceSettingsCollection = new ListCollectionView(unknownSettingViewModels);
            // Keeps ShowUncatSettings in step with the view's changes; the next call sets it once
            // before any change event arrives.
            UnknownDeviceSettingsCollection.CollectionChanged += (s, e) => UpdateUnknownVisible();
            UpdateUnknownVisible();

            CollectionViewState = AdvancedCollectionViewState.ShowAll;
        }

        private ICollectionView _knownDynamicSettingsCollection;
        public ICollectionView KnownDynamicSettingsCollection { get => _knownDynamicSettingsCollection; set => SetValue(ref _knownDynamicSettingsCollection, value); }

        private ICollectionView _unknownDeviceSettingsCollection;
        public ICollectionView UnknownDeviceSettingsCollection { get => _unknownDeviceSettingsCollection; set => SetValue(ref _unknownDeviceSettingsCollection, value); }

        private void UpdateUnknownVisible()
        {
            // 0 items gives false; 1 or more gives true.
            if (UnknownDeviceSettingsCollection.SourceCollection.Cast<UnknownDeviceSettingViewModel>().Count() > 0)
                ShowUncatSettings = true;
            else ShowUncatSettings = false;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender != Model) throw new ArgumentException(string.Format("Unexpected sender: {0}.", sender), "sender");

            switch (e.PropertyName)
            {
                case nameof(Model.GeneralSettings):
                    break;
            }
            // Recomputed after any model property change, whatever its name.
            UpdateUnknownVisible();
        }

        public DeviceConfigModel Model { get; }

        private DynamicSettingIndexer InitPropertyIndexer()
        {
            return new DynamicSettingIndexer(Model?.GeneralSettings,
                callerName =>// IndexChangedDelegate
                {
                    OnPropertyChanged(callerName as string);
                    UpdateUnknownVisible();
                }
                );
        }

        private AdvancedCollectionViewState _collectionViewState;

        public AdvancedCollectionViewState CollectionViewState { get => _collectionViewState; set => SetValue(ref _collectionViewState, value); }

        private bool _showAdvanced;
        public bool ShowAdvancedSettings
        {
            get => _showAdvanced;
            set
            {
                SetValue(ref _showAdvanced, value);
                // The state is reassigned on every set, even when the value is unchanged: true
                // selects ShowAdvanced and false selects ShowAll. AutoRefreshOnObservable in the
                // known pipeline then re-filters the list.
                if (_showAdvanced) this.CollectionViewState = AdvancedCollectionViewState.ShowAdvanced;
                else this.CollectionViewState = AdvancedCollectionViewState.ShowAll;
            }
        }

        private bool _showUncaSettings;
        public bool ShowUncatSettings
        {
            get => _showUncaSettings;
            set => SetValue(ref _showUncaSettings, value);
        }
    }
}
