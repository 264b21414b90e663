/*
 * Binding converter testing a ConfiguringDevice.LoadState value against the parameter's flags.
 */
using MyPod.Model.Actors;

namespace MyPod.Converters
{
    public class LoadStateComparisonConverter : SuperBaseEnumComparisonConverter<ConfiguringDevice.LoadState>
    {
    }
}
