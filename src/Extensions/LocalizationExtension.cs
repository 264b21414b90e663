/*
 * Lets XAML bind text to localized resource strings and switch language at runtime.
 * TranslationSource is one shared instance whose indexer looks keys up in the generated strings
 * resources, using the culture stored on that resource class. LocalizationExtension is a Binding
 * preset to that instance, one-way, with an indexer path. Setting CurrentCulture changes the
 * resource culture and raises PropertyChanged, so existing bindings re-read their strings.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Data;

namespace MyPod.Extensions
{
    public class TranslationSource : INotifyPropertyChanged
    {
        private static readonly TranslationSource instance = new TranslationSource();
        public static TranslationSource Instance
        {
            get { return instance; }
        }

        readonly ResourceManager resManager = Properties.strings.ResourceManager;

        public string this[string key]
        {
            get
            {
                return resManager.GetString(key, this.CurrentCulture);
            }
        }

        public string GetInvariant(string key)
        {
            return resManager.GetString(key, CultureInfo.InvariantCulture);
        }

        public CultureInfo CurrentCulture
        {
            get
            {
                return Properties.strings.Culture;
            }
            set
            {
                if (Properties.strings.Culture != value)
                {
                    Properties.strings.Culture = value;
                    var e = PropertyChanged;
                    if (e != null)
                    {
                        // An empty property name tells WPF that all properties changed, which
                        // refreshes every indexer binding at once.
                        e(this, new PropertyChangedEventArgs(string.Empty));
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    
        public class LocalizationExtension : Binding
        {
            /// <summary>
            /// The path "[name]" binds to the TranslationSource indexer, so a name of Title becomes
            /// the path [Title].
            /// </summary>
            public LocalizationExtension(string name) : base("[" + name + "]")
            {
                this.Mode = BindingMode.OneWay;
                this.Source = TranslationSource.Instance;
            }

            public LocalizationExtension()
            {
                this.Mode = BindingMode.OneWay;
                this.Source = TranslationSource.Instance;
            }
        }
    }
