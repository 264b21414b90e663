/*
 * Binding converter testing a DeviceConfigurer.ConfiguringState value against the parameter's
 * flags.
 */
using MyPod.Model.Actors;

namespace MyPod.Converters
{
    public class ConfiguringStateComparisonConverter : SuperBaseEnumComparisonConverter<DeviceConfigurer.ConfiguringState>
    {
    }
}
