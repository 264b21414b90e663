// Stand-in for the maker's library (EZMetrology): the licence checker. There is no licence key on this machine and the
// stand-in has no key store: the checks find no key, the product has no licensed feature, and the key never changes, so
// OnKeyChanged is never raised. Nothing here lets a start, a setting or a test pass the licence check.
namespace EZMetrology.DRM
{
	public class ProductChecker
	{
		readonly Product _product;
		readonly long _appStartTime;
		readonly List<Enum> _features = new List<Enum>();
		bool _checkingContinuously;

		public ProductChecker(Product product, long appStartTime)
		{
			_product = product;
			_appStartTime = appStartTime;
		}

		/// <summary>Raised when the key, and with it the licensed features, changes. The stand-in finds no key to change.</summary>
		public event EventHandler<LicenseChangedEventArgs> OnKeyChanged;

		/// <summary>Looks for the product's key: there is none, so no feature is licensed.</summary>
		public void CheckKeyAtStart() => _features.Clear();

		/// <summary>Keeps checking the key while the program runs; with no key source nothing can change.</summary>
		public void StartContinuousCheck() => _checkingContinuously = true;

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
