// Stand-in for the CmdLine command-line parsing library, which no registry here serves.
// It holds only what Naven's Program.cs uses, written from its callers: the two attributes,
// CommandLine.Parse<T>() over the process's own arguments, and CommandLineException with its help.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace CmdLine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CommandLineArgumentsAttribute : Attribute
    {
        public string Program { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class CommandLineParameterAttribute : Attribute
    {
        public string Command { get; set; }
        public string Name { get; set; }
        public object Default { get; set; }
        public string Description { get; set; }
        public bool IsHelp { get; set; }
        public int ParameterIndex { get; set; }
        public bool Required { get; set; }
        public string ValueExample { get; set; }
    }

    public class CommandLineException : Exception
    {
        private CommandArgumentHelp _argumentHelp;

        public CommandLineException(CommandArgumentHelp argumentHelp)
            : base(argumentHelp.Message)
        {
            _argumentHelp = argumentHelp;
        }

        public CommandArgumentHelp ArgumentHelp
        {
            get { return _argumentHelp; }
        }
    }

    public class CommandArgumentHelp
    {
        private Type _argumentsType;
        private string _message;

        public CommandArgumentHelp(Type argumentsType, string message)
        {
            _argumentsType = argumentsType;
            _message = message;
        }

        public string Message
        {
            get { return _message; }
        }

        public string GetHelpText(int width, int indent)
        {
            var arguments = (CommandLineArgumentsAttribute)Attribute.GetCustomAttribute(_argumentsType, typeof(CommandLineArgumentsAttribute));
            var parameters = CommandLine.GetParameters(_argumentsType).OrderBy(p => p.Value.ParameterIndex == 0 ? int.MaxValue : p.Value.ParameterIndex).ToList();
            var text = new StringBuilder();

            text.AppendLine(arguments.Title);
            text.AppendLine(Wrap(arguments.Description, width, 0));
            text.AppendLine();
            text.AppendLine(Wrap("Usage: " + arguments.Program + " " + string.Join(" ", parameters.Select(p => Usage(p))), width, 0));
            foreach (var parameter in parameters)
            {
                text.AppendLine();
                text.AppendLine(parameter.Value.ParameterIndex > 0 ? CommandLine.Key(parameter) : "/" + CommandLine.Key(parameter));
                string description = parameter.Value.Description;
                if (parameter.Value.ValueExample != null)
                    description += " (" + parameter.Value.ValueExample + ")";
                if (parameter.Value.Default != null)
                    description += " [default: " + parameter.Value.Default + "]";
                text.AppendLine(Wrap(description, width, indent));
            }
            return text.ToString();
        }

        private static string Usage(KeyValuePair<PropertyInfo, CommandLineParameterAttribute> parameter)
        {
            string key = CommandLine.Key(parameter);
            if (parameter.Value.ParameterIndex > 0)
                return "<" + key + ">";
            return parameter.Key.PropertyType == typeof(bool) ? "[/" + key + "]" : "[/" + key + ":<value>]";
        }

        // Console.BufferWidth is 0 under Mono when the output is not a terminal: then nothing is wrapped.
        private static string Wrap(string text, int width, int indent)
        {
            var lines = new List<string>();
            var line = new StringBuilder(new string(' ', indent));
            foreach (string word in text.Split(' '))
            {
                if (width > indent && line.Length > indent && line.Length + 1 + word.Length >= width)
                {
                    lines.Add(line.ToString());
                    line = new StringBuilder(new string(' ', indent));
                }
                if (line.Length > indent)
                    line.Append(' ');
                line.Append(word);
            }
            lines.Add(line.ToString());
            return string.Join(Environment.NewLine, lines);
        }
    }

    public static class CommandLine
    {
        public static T Parse<T>() where T : new()
        {
            var options = new T();
            var parameters = GetParameters(typeof(T));
            var given = new List<PropertyInfo>();
            int position = 0;

            foreach (var parameter in parameters.Where(p => p.Value.Default != null))
                parameter.Key.SetValue(options, parameter.Value.Default, null);

            foreach (string arg in Environment.GetCommandLineArgs().Skip(1))
            {
                string[] parts = arg.Split(new[] { ':', '=' }, 2);
                string value = arg;
                KeyValuePair<PropertyInfo, CommandLineParameterAttribute> parameter;
                // a rooted path such as /home/app.xml is an argument, not a switch
                if (arg.StartsWith("/") && parts[0].LastIndexOf('/') == 0)
                {
                    value = parts.Length > 1 ? parts[1] : null;
                    parameter = parameters.FirstOrDefault(p => string.Equals("/" + Key(p), parts[0], StringComparison.OrdinalIgnoreCase));
                    if (parameter.Key == null)
                        throw Error(typeof(T), string.Format("Unknown parameter: {0}", arg));
                }
                else
                {
                    position++;
                    parameter = parameters.FirstOrDefault(p => p.Value.ParameterIndex == position);
                    if (parameter.Key == null)
                        throw Error(typeof(T), string.Format("Unexpected argument: {0}", arg));
                }

                if (parameter.Value.IsHelp)
                    throw Error(typeof(T), string.Empty);
                SetValue(options, parameter, value);
                given.Add(parameter.Key);
            }

            foreach (var parameter in parameters.Where(p => p.Value.Required && !given.Contains(p.Key)))
                throw Error(typeof(T), string.Format("Missing required parameter: {0}", Key(parameter)));

            return options;
        }

        internal static List<KeyValuePair<PropertyInfo, CommandLineParameterAttribute>> GetParameters(Type argumentsType)
        {
            return argumentsType.GetProperties()
                .Select(p => new KeyValuePair<PropertyInfo, CommandLineParameterAttribute>(p, (CommandLineParameterAttribute)Attribute.GetCustomAttribute(p, typeof(CommandLineParameterAttribute))))
                .Where(p => p.Value != null)
                .ToList();
        }

        internal static string Key(KeyValuePair<PropertyInfo, CommandLineParameterAttribute> parameter)
        {
            return parameter.Value.Command ?? parameter.Value.Name ?? parameter.Key.Name;
        }

        private static void SetValue(object options, KeyValuePair<PropertyInfo, CommandLineParameterAttribute> parameter, string value)
        {
            Type type = parameter.Key.PropertyType;
            if (type == typeof(List<string>))
            {
                var list = (List<string>)parameter.Key.GetValue(options, null) ?? new List<string>();
                list.Add(value);
                parameter.Key.SetValue(options, list, null);
            }
            else if (type == typeof(bool) && value == null)
            {
                parameter.Key.SetValue(options, true, null);
            }
            else
            {
                try
                {
                    parameter.Key.SetValue(options, Convert.ChangeType(value, type, CultureInfo.InvariantCulture), null);
                }
                catch (FormatException)
                {
                    throw Error(options.GetType(), string.Format("Invalid value \"{0}\" for parameter: {1}", value, Key(parameter)));
                }
            }
        }

        private static CommandLineException Error(Type argumentsType, string message)
        {
            return new CommandLineException(new CommandArgumentHelp(argumentsType, message));
        }
    }
}
