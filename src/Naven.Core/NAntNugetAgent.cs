/*
 * Resolves dependencies by running "nuget.exe install" on every packages.config found under the
 * base folder, with the application's NuGet packages folder as the output. Nothing runs if errors
 * were already reported. Each install runs as an NAnt exec task bound to this agent's project, and
 * an information message naming the file is raised before it.
 */
using System;
using System.IO;
using Naven.Core.Messages;
using NAnt.Core.Tasks;
using NAnt.Core.Types;

namespace Naven.Core
{
    public class NAntNugetAgent : NAntAgent, IDependencyResolver
    {
        #region IDependencyResolver Members

        public void Resolve(DotNetApplication app, BuildOptions opts)
        {
            if (!opts.Messages.HasErrors())
            {
                DirectoryInfo fdir = new DirectoryInfo(opts.BaseFolder);

                // AllDirectories searches the base folder and every subfolder, so each project's
                // packages.config is found.
                FileInfo[] packages = fdir.GetFiles("packages.config", SearchOption.AllDirectories);

                if (packages != null && packages.Length > 0)
                {
                    // A relative folder name resolves against BaseFolder, computed once for all
                    // installs.
                    string outPath = opts.GetFullPath(app.NugetPackagesFolder);
                    foreach (FileInfo file in packages)
                    {
                        opts.Messages.RaiseMessage(new InformationMessage(String.Format("Installing \"{0}\" packages...", file.FullName)));
                        ExecTask task = new ExecTask();
                        task.Project = base.Project;

                        task.FileName = "nuget.exe";
                        task.Arguments.Add(new Argument("install"));
                        task.Arguments.Add(new Argument(file.FullName));
                        task.Arguments.Add(new Argument("-o"));
                        task.Arguments.Add(new Argument(outPath));

                        task.Execute();
                    }
                }
            }
        }

        #endregion
    }
}
