// Stand-in for the NAnt tasks that Naven.Core and an application file's phases use (NAnt, NAntContrib
// and NUnit2Report are served by no registry here): echo, exec, and msbuild, nunit2 and nunit2report,
// which hand the work on to this machine's Mono xbuild and NUnit 2.6 nunit-console, and read the
// results that nunit-console writes to make the HTML report.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

using NAnt.Core.Types;

namespace NAnt.Core.Types
{
    public class Argument
    {
        private string _value;

        public Argument(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value.Length == 0 || _value.Contains(" ") ? "\"" + _value + "\"" : _value;
        }
    }
}

namespace NAnt.Core.Tasks
{
    public class EchoTask : Task
    {
        private string _message;

        protected override void InitializeTask(XmlNode taskNode)
        {
            // Only the message attribute is read, so any level attribute or inline text that
            // NAnt's echo accepts is ignored here, and a missing message logs null at Info.
            _message = taskNode.SelectSingleNode("@message")?.Value;
        }

        public override void Execute()
        {
            Project.Log(Level.Info, _message);
        }
    }

    public class ExecTask : Task
    {
        private string _commandLine;
        private List<Argument> _arguments = new List<Argument>();

        public string FileName { get; set; }

        public List<Argument> Arguments
        {
            get { return _arguments; }
        }

        protected override void InitializeTask(XmlNode taskNode)
        {
            FileName = taskNode.SelectSingleNode("@program")?.Value;
            _commandLine = taskNode.SelectSingleNode("@commandline")?.Value;
            // Only program, commandline and arg values are read; NAnt's exec also honours
            // workingdir and failonerror, but this stub ignores them, so the program runs in the
            // current directory and a nonzero exit always throws.
            foreach (XmlNode value in taskNode.SelectNodes("arg/@value"))
                Arguments.Add(new Argument(value.Value));
        }

        // starts the program with its output on the console and waits for it
        public override void Execute()
        {
            var arguments = new[] { _commandLine }.Where(a => a != null).Concat(Arguments.Select(a => a.ToString()));
            using (Process process = Process.Start(new ProcessStartInfo(FileName, string.Join(" ", arguments)) { UseShellExecute = false }))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new BuildException(string.Format("External Program Failed: {0} (return code was {1})", FileName, process.ExitCode));
            }
        }
    }

    // MSBuild 4 is Mono's xbuild here
    public class MSBuildTask : ExecTask
    {
        protected override void InitializeTask(XmlNode taskNode)
        {
            base.InitializeTask(taskNode);
            FileName = "xbuild";
            Arguments.Add(new Argument(taskNode.SelectSingleNode("@project").Value));
        }
    }

    public class NUnit2Task : Task
    {
        private string _outputDir;
        private string _extension;
        private List<string> _assemblies = new List<string>();

        protected override void InitializeTask(XmlNode taskNode)
        {
            _outputDir = taskNode.SelectSingleNode("formatter/@outputdir").Value;
            _extension = taskNode.SelectSingleNode("formatter/@extension").Value;
            foreach (XmlNode name in taskNode.SelectNodes("test/assemblies/include/@name"))
                _assemblies.Add(Path.GetFullPath(name.Value.Replace('\\', '/')));
        }

        // runs every assembly under nunit-console, then fails when any of them had a test that failed or could not run
        public override void Execute()
        {
            bool failed = false;
            Directory.CreateDirectory(_outputDir);
            foreach (string assembly in _assemblies)
            {
                var nunit = new ExecTask() { Project = Project, FileName = "nunit-console" };
                nunit.Arguments.Add(new Argument(assembly));
                nunit.Arguments.Add(new Argument("-xml=" + Path.Combine(_outputDir, Path.GetFileName(assembly) + "-results" + _extension)));
                try
                {
                    nunit.Execute();
                }
                catch (BuildException)
                {
                    failed = true;
                }
            }
            if (failed)
                throw new BuildException("Tests Failed.");
        }
    }

    public class NUnit2ReportTask : Task
    {
        private string _toDir;
        private List<string> _files = new List<string>();

        protected override void InitializeTask(XmlNode taskNode)
        {
            _toDir = taskNode.SelectSingleNode("@todir").Value;
            string baseDir = taskNode.SelectSingleNode("fileset/@basedir").Value;
            foreach (XmlNode name in taskNode.SelectNodes("fileset/include/@name"))
                _files.AddRange(Directory.GetFiles(baseDir, name.Value));
        }

        // writes index.html with each result file's totals and each of its test cases
        public override void Execute()
        {
            var html = new StringBuilder("<html><head><title>Tests Report</title></head><body><h1>Tests Report</h1>");
            foreach (string file in _files)
            {
                var results = new XmlDocument();
                results.Load(file);
                XmlElement root = results.DocumentElement;
                html.AppendFormat("<h2>{0}</h2><p>Tests: {1}, Failures: {2}, Errors: {3}, Not run: {4}</p>",
                    WebUtility.HtmlEncode(root.GetAttribute("name")), root.GetAttribute("total"), root.GetAttribute("failures"), root.GetAttribute("errors"), root.GetAttribute("not-run"));
                html.Append("<table border=\"1\"><tr><th>Test</th><th>Result</th><th>Message</th></tr>");
                foreach (XmlElement testCase in root.SelectNodes("//test-case"))
                {
                    html.AppendFormat("<tr><td>{0}</td><td>{1}</td><td><pre>{2}</pre></td></tr>",
                        WebUtility.HtmlEncode(testCase.GetAttribute("name")), testCase.GetAttribute("result"), WebUtility.HtmlEncode(testCase.SelectSingleNode("*/message")?.InnerText));
                }
                html.Append("</table>");
            }
            html.Append("</body></html>");
            Directory.CreateDirectory(_toDir);
            File.WriteAllText(Path.Combine(_toDir, "index.html"), html.ToString());
        }
    }
}
