/*
 * Holds the settings shared by one build run and the agents that act on it. Set the properties
 * first, then call Initialize: it initializes the test reports, then the dependency resolver, then
 * the phase executor, handing this object to the last two so they can read the configuration. Any
 * of the three that is null is skipped. GetFullPath resolves relative paths against BaseFolder.
 */
using System.IO;

namespace Naven.Core
{
    public class BuildOptions
    {
        private IPhaseExecutor _phaseExecutor;
        private IDependencyResolver _dependencyResolver;

        public virtual Goals? Goal { get; set; }
        public bool Interactive { get; set; }
        public string Configuration { get; set; }
        public string Platform { get; set; }
        public string BaseFolder { get; set; }
        public virtual IMessagesManager Messages { get; set; }
        public TestReports TestReports { get; set; }        
        public virtual IPhaseExecutor PhaseExecutor 
        {
            get { return _phaseExecutor; }
            set { _phaseExecutor = value; }
        }
        public virtual IDependencyResolver DependencyResolver
        {
            get { return _dependencyResolver; }
            set { _dependencyResolver = value; }
        }
        public PropertiesDictionary Properties { get; set; }
        public virtual void Initialize()
        {
            if (TestReports != null)
                TestReports.Initialize();

            if (DependencyResolver != null)
                DependencyResolver.Initialize(this);

            if (PhaseExecutor != null)
                PhaseExecutor.Initialize(this);
        }

        public string GetFullPath(string path)
        {
            string fpath = path;
            if (!Path.IsPathRooted(fpath))
            {
                // Only relative paths reach here; for example, BaseFolder C:\build and "packages"
                // give C:\build\packages.
                fpath = Path.Combine(BaseFolder, fpath);
            }
            return fpath;
        }

        public string TemporaryFolder { get; set; }
    }
}
