using System.Linq;

namespace Naven.Core
{
    public class NAntPhaseExecutor : NAntAgent, IPhaseExecutor
    {
        #region IPhaseExecutor Members

        public void ExecutePhase(DotNetApplication app, BuildOptions opts, Phase phase)
        {
            // Passes phase.Any straight to CreateAndExecuteTask and does not read app or opts.
            CreateAndExecuteTask(phase.Any);
        }

        #endregion
    }
}
