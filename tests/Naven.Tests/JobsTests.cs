/*
 * End-to-end tests of the Naven build tool. Each test prepares files in the fixture's folder
 * through the NavenRun helpers (WriteApp, Write, CopyExample), calls Naven with command-line
 * arguments and checks the returned Output text and ExitCode. AssertInOrder lets a test require
 * that messages come in a given sequence, not merely somewhere in the output. The cases cover help
 * and argument errors, validation of missing files, package resolution, phase tasks around the
 * phases, and the Compile and Test goals on the Calc example.
 */
using System.IO;
using Xunit;

namespace Naven.Tests
{
    public class JobsTests : NavenRun
    {
        /// <summary>
        /// Each part is searched from the position where the previous one was found, so the parts
        /// must appear in the given order. For example, the parts "a", "b" in "b a b" are found at
        /// 2 and then 4. In "b a", the search for "b" starts at 2, gives -1 and fails.
        /// </summary>
        private static void AssertInOrder(string output, params string[] parts)
        {
            int position = 0;
            foreach (string part in parts)
            {
                position = output.IndexOf(part, position);
                Assert.True(position >= 0, "\"" + part + "\" not found in order in:\n" + output);
            }
        }

        [Fact]
        public void HelpPrintsTitleDescriptionAndEveryParameter()
        {
            string output = Naven("/?").Output;

            Assert.Contains("**** Naven ****", output);
            Assert.Contains("A more simple .NET applications build tool.", output);
            // Each key must stand alone on its own line. Named switches carry a leading slash,
            // while the positional appFile and goal do not.
            foreach (string parameter in new[] { "appFile", "goal", "/config", "/platform", "/pause", "/vt", "/i", "/p" })
                Assert.Contains("\n" + parameter + "\n", output);
        }

        [Fact]
        public void CommandLineErrorsAreReported()
        {
            string app = WriteApp("");

            // The banner must come before the error, so the title is printed even when argument
            // parsing fails.
            AssertInOrder(Naven().Output, "**** Naven ****", "Missing required parameter: appFile");
            AssertInOrder(Naven(app).Output, "**** Naven ****", "Missing required parameter: goal");
            // The app file exists, but the goal name is checked against the supported goals.
            Assert.Contains("The goal \"Deploy\" is not supported!", Naven(app, "Deploy").Output);
            Assert.Contains("The application file \"missing.xml\" was not found!", Naven("missing.xml", "Compile").Output);
        }

        [Fact]
        public void ValidateReportsMissingSolutionAndProject()
        {
            // Both missing files must be reported before the failure, so validation collects every
            // error instead of stopping at the first.
            var run = Naven(WriteApp("<Solution Path=\"Missing.sln\"><Goals><Compile /></Goals></Solution>"
                + "<Project Path=\"Missing/Missing.csproj\"><Goals><Test /></Goals></Project>"), "Compile");

            // Relative paths from the app file are reported combined with _folder.
            AssertInOrder(run.Output,
                "ERROR: Solution Source file not found: " + Path.Combine(_folder, "Missing.sln"),
                "ERROR: Project Source file not found: " + Path.Combine(_folder, "Missing/Missing.csproj"),
                "#### BUILD FAILED ####");
            // A failed build exits with code 1.
            Assert.Equal(1, run.ExitCode);
        }

        [Fact]
        public void ResolveInstallsEveryPackagesConfigAndCompilesNothing()
        {
            // {0} takes the package id and {1} its version.
            const string packages = "<packages><package id=\"{0}\" version=\"{1}\" targetFramework=\"net48\" /></packages>";
            // The app file names only Calc.sln. The two packages.config files sit in subfolders it
            // never mentions, yet both must be installed.
            Write("Calc.sln", "");
            string json = Write("Json/packages.config", string.Format(packages, "Newtonsoft.Json", "13.0.1"));
            string bson = Write("Bson/packages.config", string.Format(packages, "Newtonsoft.Json.Bson", "1.0.2"));

            var run = Naven(WriteApp("<Solution Path=\"Calc.sln\"><Goals><Compile /></Goals></Solution>"), "Resolve");

            Assert.Contains("Installing \"" + json + "\" packages...", run.Output);
            Assert.Contains("Installing \"" + bson + "\" packages...", run.Output);
            // Packages land under packages/ as id.version, for example Newtonsoft.Json.13.0.1.
            Assert.True(Directory.Exists(Path.Combine(_folder, "packages", "Newtonsoft.Json.13.0.1")), run.Output);
            Assert.True(Directory.Exists(Path.Combine(_folder, "packages", "Newtonsoft.Json.Bson.1.0.2")), run.Output);
            // Resolve does not compile, even though the solution declares a Compile goal.
            Assert.DoesNotContain("Compiling:", run.Output);
            Assert.Contains("#### BUILD SUCCEEDED ####", run.Output);
        }

        [Fact]
        public void PhaseTasksRunAroundTheirPhasesWithNavenProperties()
        {
            // In "/p=Db=Server=calc;Database=calc", the switch splits at its first '=' into "/p"
            // and "Db=Server=calc;Database=calc". The expected echo shows Db as
            // Server=calc;Database=calc, so the value itself may hold '=' and ';'.
            var run = Naven(WriteApp("",
                "<AfterInit><echo message=\"temp is ${Naven.TemporaryFolder}\" /></AfterInit>"
                + "<BeforeValidate><echo message=\"version ${Version}, ${Db}\" /></BeforeValidate>"
                + "<AfterValidate><exec program=\"sh\" commandline=\"-c\"><arg value=\"echo after validate\" /></exec></AfterValidate>"),
                "Resolve", "/p=Version=1.2", "/p=Db=Server=calc;Database=calc");

            // The temporary folder ends with '/'. AfterInit output comes first, then
            // Before.Validate runs fully before Validate starts, and the AfterValidate exec output
            // follows the Validate phase.
            AssertInOrder(run.Output,
                "temp is " + Path.Combine(_folder, "Temp") + "/",
                "*** Starting phase \"Before.Validate\"... ***",
                "version 1.2, Server=calc;Database=calc",
                "Phase \"Before.Validate\" finished successfully.",
                "*** Starting phase \"Validate\"... ***",
                "after validate",
                "#### BUILD SUCCEEDED ####");
        }

        [Fact]
        public void AFailingPhaseTaskStopsTheBuild()
        {
            // The shell exits with 1, so the exec task fails inside Before.Validate.
            var before = Naven(WriteApp("", "<BeforeValidate><exec program=\"sh\" commandline=\"-c\"><arg value=\"exit 1\" /></exec></BeforeValidate>"), "Resolve");

            AssertInOrder(before.Output,
                "ERROR: External Program Failed: sh (return code was 1)",
                "*** ERROR(S) RAISED ON PHASE \"Before.Validate\"! ***",
                "#### BUILD FAILED ####");
            // A failing before-phase keeps the Validate phase from starting at all.
            Assert.DoesNotContain("Starting phase \"Validate\"", before.Output);
            Assert.Equal(1, before.ExitCode);

            // The Project.CreateTask shown here knows only echo, exec, msbuild, nunit2 and
            // nunit2report, so <copy> raises the invalid-element error.
            var after = Naven(WriteApp("", "<AfterValidate><copy file=\"a\" /></AfterValidate>"), "Resolve");

            AssertInOrder(after.Output,
                "ERROR: Invalid element <copy>",
                "*** ERROR(S) RAISED ON PHASE \"After.Validate\"! ***",
                "#### BUILD FAILED ####");
            // A failure in After.Validate likewise stops the build before the Resolve phase
            // starts.
            Assert.DoesNotContain("Starting phase \"Resolve\"", after.Output);
        }

        [Fact]
        public void CompileBuildsTheSolutionWithTheGivenConfiguration()
        {
            string app = CopyExample();

            // ":" works as the switch separator as well as "=". Release output is expected under
            // Calc/bin/Release.
            var run = Naven(app, "Compile", "/config:Release");

            Assert.Contains("Compiling: " + Path.Combine(_folder, "Calc.sln"), run.Output);
            Assert.True(File.Exists(Path.Combine(_folder, "Calc/bin/Release/Calc.dll")), run.Output);
            Assert.Contains("#### BUILD SUCCEEDED ####", run.Output);

            // Writing invalid C# into Calculator.cs makes the next compile fail through xbuild.
            Write("Calc/Calculator.cs", "namespace Calc { public class Calculator { int } }");
            var broken = Naven(app, "Compile");

            Assert.Contains("External Program Failed: xbuild", broken.Output);
            Assert.DoesNotContain("#### BUILD SUCCEEDED ####", broken.Output);
        }

        [Fact]
        public void TestRunsTheTestsAndWritesTheirReport()
        {
            string app = CopyExample();
            string reports = Path.Combine(_folder, "Temp/TestReports");

            var run = Naven(app, "Test");

            // The run must create exactly one report subfolder, named four digits, then digit
            // pairs joined by '_' with one '-' between the two groups.
            string folder = Assert.Single(Directory.GetDirectories(reports));
            Assert.Matches(@"^\d{4}_\d\d_\d\d-\d\d_\d\d_\d\d$", Path.GetFileName(folder));
            Assert.True(File.Exists(Path.Combine(folder, "Calc.Tests.dll-results.nunit_xml")), run.Output);
            AssertInOrder(run.Output, "Testing: " + _folder, "Report generated at: " + Path.Combine(folder, "index.html"), "#### BUILD SUCCEEDED ####");

            string tests = Path.Combine(_folder, "Calc.Tests/CalculatorTests.cs");
            // Changing the expected value to 6 makes AddsTwoNumbers fail, since Add(2, 3) returns
            // 5.
            File.WriteAllText(tests, File.ReadAllText(tests).Replace("AreEqual(5,", "AreEqual(6,"));
            // With /vt:false, the report is expected directly at Temp/TestReports/index.html, not
            // in a dated subfolder.
            var failing = Naven(app, "Test", "/vt:false");

            AssertInOrder(failing.Output, "ERROR: Tests Failed.", "Report generated at: " + Path.Combine(reports, "index.html"), "#### BUILD FAILED ####");
            // Failed tests also fail the build with exit code 1.
            Assert.Equal(1, failing.ExitCode);
            // The report must name the failed test in full, with its expected value.
            string report = File.ReadAllText(Path.Combine(reports, "index.html"));
            Assert.Contains("Calc.Tests.CalculatorTests.AddsTwoNumbers", report);
            Assert.Contains("Expected: 6", report);
        }
    }
}
