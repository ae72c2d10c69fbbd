/*
 * Contract for running one build phase of an application after initialization.
 */
namespace Naven.Core
{
    public interface IPhaseExecutor
    {
        void Initialize(BuildOptions opts);
        void ExecutePhase(DotNetApplication app, BuildOptions opts, Phase phase);
    }
}
