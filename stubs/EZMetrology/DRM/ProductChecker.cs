// Stand-in for the maker's library (EZMetrology): the licence checker. There is no licence key on this machine and the
// stand-in has no key store: the checks find no key, the product has no licensed feature, and the key never changes, so
// OnKeyChanged is never raised. Nothing here lets a start, a setting or a test pass the licence check.
namespace EZMetrology.DRM
{
	public class ProductChecker
	{
		readonly List<Enum> _features = new List<Enum>();

		public ProductChecker(Product product, long appStartTime)
		{
			Product = product;
			AppStartTime = appStartTime;
		}

		public Product Product { get; }
		public long AppStartTime { get; }

		/// <summary>True once a check found a valid key; never on this machine.</summary>
		public bool HasValidKey { get; private set; }

		/// <summary>True while the continuous check is on.</summary>
		public bool IsCheckingContinuously { get; private set; }

		/// <summary>Raised when the key, and with it the licensed features, changes. The stand-in finds no key to change.</summary>
		public event EventHandler<LicenseChangedEventArgs> OnKeyChanged;

		/// <summary>Looks for the product's key: there is none, so no feature is licensed.</summary>
		public bool CheckKeyAtStart()
		{
			HasValidKey = false;
			_features.Clear();
			return HasValidKey;
		}

		/// <summary>Keeps checking the key while the program runs; with no key source nothing can change.</summary>
		public void StartContinuousCheck() => IsCheckingContinuously = true;

		/// <summary>The licensed features of the product: none.</summary>
		public IEnumerable<Enum> GetProductFeatures() => _features.ToArray();
	}

	public class LicenseChangedEventArgs : EventArgs
	{
		public LicenseChangedEventArgs(IEnumerable<Enum> newFeatures)
		{
			NewFeatures = (newFeatures ?? Enumerable.Empty<Enum>()).ToArray();
		}

		/// <summary>The features the new key licenses.</summary>
		public IReadOnlyList<Enum> NewFeatures { get; }
	}

	/// <summary>The products a licence is for.</summary>
	public enum Product
	{
		MyPod,
	}

	/// <summary>The licensed features of the MyPod product.</summary>
	public enum MyPodFeature
	{
		None,
		Invalid,
		FactorySettingsWidget,
		EngineeringTools,
	}
}
