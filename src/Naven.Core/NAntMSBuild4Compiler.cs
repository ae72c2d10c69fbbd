/*
 * Compiles a unit by writing an NAnt msbuild task as XML text. The task takes the unit's project
 * path and the Configuration and Platform from the options, and the text goes to the inherited
 * CreateAndExecuteTask.
 */
using System.Linq;
using System.Security;
using System.Text;

namespace Naven.Core
{
    public class NAntMSBuild4Compiler : NAntAgent, ICompiler
    {
        #region ICompiler Members

        public void Compile(ICompilationUnit compUnit, BuildOptions opts)
        {
            StringBuilder builder = new StringBuilder();

            // Escaping stops quotes, ampersands or angle brackets from breaking the XML; for
            // example, a&b becomes a&amp;b.
            builder.AppendFormat("<msbuild project=\"{0}\">", SecurityElement.Escape(compUnit.GetCompilationUnitPath(opts)));
            builder.AppendFormat("<arg value=\"/p:Configuration={0}\"/>", SecurityElement.Escape(opts.Configuration));
            builder.AppendFormat("<arg value=\"/p:Platform={0}\"/>", SecurityElement.Escape(opts.Platform));
            builder.Append("</msbuild>");

            CreateAndExecuteTask(builder);
        }

        #endregion
    }
}
