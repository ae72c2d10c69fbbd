/*
 * Runs NUnit 2.6 tests through NAnt's nunit2 task, then turns the XML results into an HTML report.
 * Initialize, inherited from NAntAgent, must run before Test. Test is called once per container
 * and writes .nunit_xml files into the test-report folder. AfterTests then runs once over that
 * folder, and a failure in any earlier Test call decides whether the report is opened.
 */
namespace Naven.Core
{
    using System;
    using System.Diagnostics;
    using System.Security;
    using System.Text;
    using System.IO;

    using Naven.Core.Messages;

    public class NAntNUnit_2_6_Tester : NAntAgent, ITester
    {
        /// <summary>
        /// Set when any Test call throws and never reset, so it covers every container run by this
        /// instance.
        /// </summary>
        private bool _hasErrors = false;

        public void Test(ITestContainer container, BuildOptions opts)
        {
            var folder = opts.GetFullPath(opts.TestReports.CurrentBaseFolder);

            var builder = new StringBuilder();
            builder.Append("<nunit2>");
            // Paths are XML-escaped because they are placed inside attribute values of the task
            // XML.
            builder.AppendFormat("<formatter type=\"Xml\" extension=\".nunit_xml\" outputdir=\"{0}\" usefile=\"true\" />", SecurityElement.Escape(folder));
            builder.AppendFormat("<test><assemblies><include name=\"{0}\"/></assemblies></test>", SecurityElement.Escape(container.GetTestContainerPath(opts)));
            builder.Append("</nunit2>");

            try
            {
                this.CreateAndExecuteTask(builder);
            }
            catch (Exception ex)
            {
                // The exception becomes an error message, so the caller's loop goes on to the next
                // container.
                _hasErrors = true;
                opts.Messages.RaiseMessage(new ExceptionErrorMessage(ex));
            }
        }

        public void AfterTests(BuildOptions opts)
        {
            var folder = opts.GetFullPath(opts.TestReports.CurrentBaseFolder);

            // does directory exist?
            if (Directory.Exists(folder))
            {
                // are there any reports?
                var reports = Directory.GetFiles(folder, "*.nunit_xml");
                if (reports != null && reports.Length > 0)
                {
                    var builder = new StringBuilder();
                    // The report is written into the same folder that holds the result files.
                    builder.AppendFormat("<nunit2report format=\"NoFrames\" todir=\"{0}\">", SecurityElement.Escape(folder));
                    builder.AppendFormat("<fileset basedir=\"{0}\">", SecurityElement.Escape(folder));
                    builder.AppendFormat("<include name=\"{0}\" />", "*.nunit_xml");
                    builder.Append("</fileset>");
                    builder.Append("</nunit2report>");

                    this.CreateAndExecuteTask(builder);

                    var index = Path.Combine(folder, "index.html");
                    opts.Messages.RaiseMessage(new InformationMessage(string.Format("Report generated at: {0}", index)));

                    // The report opens only after a failed Test call and only in interactive runs.
                    if (_hasErrors && opts.Interactive) Process.Start(new Uri(index).ToString());
                }
            }
        }
    }
}
