// Stand-in for NAnt's core (NAnt.Core.dll), which no registry here serves: only the members that
// Naven.Core calls. A Project holds read-only properties, expands ${name} with them and creates the
// tasks of Tasks.cs from their XML; its log messages at or above its threshold go to the console.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

using NAnt.Core.Tasks;

namespace NAnt.Core
{
    public enum Level
    {
        Info
    }

    public class BuildException : Exception
    {
        public BuildException(string message)
            : base(message)
        {
        }
    }

    public class PropertyDictionary
    {
        private Dictionary<string, string> _properties = new Dictionary<string, string>();

        // a read-only property keeps the value that it was first given
        public void AddReadOnly(string name, string value)
        {
            if (!_properties.ContainsKey(name))
                _properties.Add(name, value);
        }

        public string ExpandProperties(string input)
        {
            return Regex.Replace(input, @"\$\{([^}]*)\}", match =>
            {
                string name = match.Groups[1].Value.Trim(), value;
                if (!_properties.TryGetValue(name, out value))
                    throw new BuildException(string.Format("Property '{0}' has not been set.", name));
                return value;
            });
        }
    }

    public class Project
    {
        private Level _threshold;
        private PropertyDictionary _properties = new PropertyDictionary();

        public Project(XmlDocument doc, Level threshold, int indentLevel)
        {
            _threshold = threshold;
        }

        public PropertyDictionary Properties
        {
            get { return _properties; }
        }

        public Task CreateTask(XmlNode taskNode)
        {
            Task task;
            switch (taskNode.Name)
            {
                case "echo":
                    task = new EchoTask();
                    break;
                case "exec":
                    task = new ExecTask();
                    break;
                case "msbuild":
                    task = new MSBuildTask();
                    break;
                case "nunit2":
                    task = new NUnit2Task();
                    break;
                case "nunit2report":
                    task = new NUnit2ReportTask();
                    break;
                default:
                    throw new BuildException(string.Format("Invalid element <{0}>. Unknown task or datatype.", taskNode.Name));
            }
            task.Project = this;
            return task;
        }

        public void Log(Level level, string message)
        {
            if (level >= _threshold)
                Console.WriteLine(message);
        }
    }

    public abstract class Task
    {
        public Project Project { get; set; }

        // takes the task's attributes and child elements, with ${name} expanded in every attribute
        public void Initialize(XmlNode taskNode)
        {
            foreach (XmlAttribute attribute in taskNode.SelectNodes("descendant-or-self::*/@*"))
                attribute.Value = Project.Properties.ExpandProperties(attribute.Value);
            InitializeTask(taskNode);
        }

        protected abstract void InitializeTask(XmlNode taskNode);

        public abstract void Execute();
    }
}
