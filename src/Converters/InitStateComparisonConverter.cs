/*
 * Binding converter testing a ConnectionManager.InitState value against the parameter's flags.
 */
using MyPod.Model.Actors;

namespace MyPod.Converters
{
    public class InitStateComparisonConverter : SuperBaseEnumComparisonConverter<ConnectionManager.InitState>
    {
    }
}
