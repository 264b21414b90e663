/*
 * Binding converter testing a ProfileManager.ProfilingState value against the parameter's flags.
 */
using MyPod.Model.Actors;

namespace MyPod.Converters
{
    public class ProfilingStateComparisonConverter : SuperBaseEnumComparisonConverter<ProfileManager.ProfilingState>
    {
    }
}
