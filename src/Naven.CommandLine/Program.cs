/*
 * Parses command-line arguments into CommandLineOptions, loads the application file as an
 * XML-serialized DotNetApplication, converts the options into BuildOptions and hands both to
 * NavenBuilder. Main switches the working directory to the application file's folder before
 * building, so relative paths such as the Temp folder resolve there. The ConsoleMessagesManager
 * created in CreateBuildOptions is the shared state: the builder reports through it, and Main then
 * asks it whether any error occurred to choose the result banner and exit code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using CmdLine;
using Naven.Core;

namespace Naven.CommandLine {
  [CommandLineArguments(
    Program = "Naven",
    Title = "**** Naven ****",
    Description = "A more simple .NET applications build tool.")]
  public class CommandLineOptions {
    private bool _help;
    [CommandLineParameter(
      Command = "?", Default = false,
      Description = "Show Help",
      Name = "Help", IsHelp = true)]
    public bool Help {
      get { return _help; }
      set { _help = value; }
    }

    private string _configuration;
    [CommandLineParameter(
      Command = "config", Default = "Debug",
      Description = "The configuration used on Compile phase")]
    public string Configuration {
      get { return _configuration; }
      set { _configuration  = value; }
    }

    private string _platform;
    [CommandLineParameter(
      Command = "platform", Default = "Any CPU",
      Description = "The platform used on Compile phase")]
    public string Platform {
      get { return _platform; }
      set  { _platform  = value; }
    }

    private string _applicationFile;
    [CommandLineParameter(
      Name = "appFile", ParameterIndex = 1,
      Required = true,
      Description = "Specifies the path to the application file to process.")]
    public string ApplicationFile {
      get { return _applicationFile; }
      set { _applicationFile = value; }
    }

    private bool _pause;
    [CommandLineParameter(
      Name = "pause", Required = false,
      Description = "Indicates if it should pause the execution start waiting for user interaction.")]
    public bool Pause {
      get { return _pause; }
      set { _pause = value; }
    }

    /// <summary>
    /// Defaults to true, so the per-run reports folder is used unless the switch turns it off.
    /// </summary>
    private bool _variableTestsReportsFolder;
    [CommandLineParameter(
      Command = "vt", Name = "vartestsreportsfolder", Required = false, Default = true,
      Description = "Indicates if it should create a folder based on the current date/time to store the tests reports..")]
    public bool VariableTestsReportsFolder {
      get { return _variableTestsReportsFolder; }
      set { _variableTestsReportsFolder = value; }
    }
    private bool _interactive;
    [CommandLineParameter(
      Command = "i", Name = "interactive", Required = false,
      Description = "Indicates if it should run on interactive mode.")]
    public bool Interactive {
      get { return _interactive; }
      set { _interactive = value; }
    }

    private string _goal;
    [CommandLineParameter(
      Name = "goal", ParameterIndex = 2,
      Required = true,
      Description = "The desired goal.",
      ValueExample = "Compile or Test or Resolve")]
    public string Goal {
      get { return _goal; }
      set { _goal = value; }
    }
    
    private List<string> _properties;
    [CommandLineParameter(
     Name = "prop",
     Command = "p",
     Default = null,
     Description = "Specify a property value with the following syntax: /p=PropertyName=Value")]
    public List<string> Properties {
      get { return _properties; }
      set { _properties = value; }
    }
    
    /// <summary>
    /// Goal is matched case-insensitively, so "TEST" and "Test" both give Goals.TEST; a null or
    /// empty Goal leaves buildOpts.Goal at its default, and any other text throws
    /// ArgumentException.
    /// </summary>
    public BuildOptions CreateBuildOptions() {
      BuildOptions buildOpts = new BuildOptions();

      if (!string.IsNullOrEmpty(Goal)) {
        switch (Goal.ToLower()) {
          case "compile":
            buildOpts.Goal = Goals.COMPILE;
            break;
          case "test":
            buildOpts.Goal = Goals.TEST;
            break;
          case "resolve":
            buildOpts.Goal = Goals.RESOLVE_DEPENDENCIES;
            break;
          default:
            throw new ArgumentException(
              string.Format("The goal \"{0}\" is not supported! Only \"Compile\", \"Test\" and \"Resolve\" are supported!",
                Goal), "Goal");
        }
      }
      
      
      // ApplicationFile is made absolute against the current directory, which Main changes only
      // after this call; for example "app/my.xml" run from /src gives BaseFolder /src/app.
      buildOpts.BaseFolder = Path.GetDirectoryName(
                                Path.GetFullPath(ApplicationFile));
      // A fresh manager per call; Main later reads HasErrors from this same instance through
      // options.Messages.
      buildOpts.Messages = new ConsoleMessagesManager();
      buildOpts.TemporaryFolder = "Temp";
      // Temp/TestReports is relative, so it ends up under BaseFolder once Main sets the working
      // directory.
      buildOpts.TestReports = new TestReports() {
        BaseFolder = Path.Combine(buildOpts.TemporaryFolder, "TestReports"),
        VariableTestsReportsFolder = VariableTestsReportsFolder
      };
      buildOpts.Interactive = Interactive;
      buildOpts.Configuration = Configuration;
      buildOpts.Platform = Platform;
      buildOpts.DependencyResolver = new NAntNugetAgent();
      buildOpts.PhaseExecutor = new NAntPhaseExecutor();

      // Runs last, after every other option is set.
      ParseProperties(buildOpts);

      return buildOpts;
    }

    /// <summary>
    /// Each entry is split at its first '=' only, so "Path=a=b" gives name "Path" and value "a=b";
    /// when Properties is null, buildOpts.Properties is left as it was, while an empty list still
    /// installs an empty dictionary.
    /// </summary>
    public void ParseProperties(BuildOptions buildOpts) {
      if (Properties != null)
      {
        buildOpts.Properties = new PropertiesDictionary();
        foreach (string prop in Properties) {
          var Args = prop.Split(new[] { '=' }, 2);
          var curProperty = new Property();
          curProperty.Name = Args[0];
          curProperty.Value = Args[1];
          buildOpts.Properties.Add(curProperty.Name, curProperty);
        }
      }
    }
  }

  public class Program {
    static void Main(string[] args) {
      try {
        // Reads the process command line; parse failures surface as CommandLineException, caught
        // at the end of Main.
        CommandLineOptions clOpt = CmdLine.CommandLine.Parse<CommandLineOptions>();
        if (clOpt.Pause) {
          Console.Write("Naven execution was paused. Press any key to continue: ");
          Console.ReadLine();
        }

        XmlSerializer serializer = new XmlSerializer(typeof(DotNetApplication));
        DotNetApplication dna = null;
        // Checked up front so a missing file reports its path in the message.
        if (!File.Exists(clOpt.ApplicationFile)) {
          throw new FileNotFoundException(
            "The application file \""+
            clOpt.ApplicationFile+"\" was not found!");
        }
        using (FileStream fs = new FileStream(
          clOpt.ApplicationFile,
          FileMode.Open)) {
          // A DTD makes the reader throw, and with no resolver nothing external is fetched while
          // reading.
          XmlReaderSettings readerSettings = new XmlReaderSettings();
          readerSettings.DtdProcessing = DtdProcessing.Prohibit;
          readerSettings.XmlResolver = null;
          using (XmlReader reader = XmlReader.Create(fs, readerSettings)) {
            dna = (DotNetApplication)serializer.Deserialize(reader);
          }
        }

        NavenBuilder naven = new NavenBuilder();
        
        // Must run before the directory change below so ApplicationFile resolves against the
        // caller's working directory.
        BuildOptions options = clOpt.CreateBuildOptions();
        Environment.CurrentDirectory = options.BaseFolder;
        naven.Build(dna, options);
        
        // The exit code stays 0 on success and becomes 1 only when at least one raised message had
        // IsError set.
        if (options.Messages.HasErrors()) {
          Console.WriteLine("Errors were found! Check the log!");
          Console.WriteLine("#### BUILD FAILED ####");
          Environment.ExitCode = 1;
        } else {
          Console.WriteLine("#### BUILD SUCCEEDED ####");
        }
      } catch (CommandLineException e) {
        Console.WriteLine(e.ArgumentHelp.GetHelpText(Console.BufferWidth, 5));
        Console.WriteLine(e.ArgumentHelp.Message);
      }
    }
  }
}
