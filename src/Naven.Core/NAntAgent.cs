/*
 * Hosts an in-memory NAnt project and runs NAnt tasks written as XML. Initialize must run first,
 * because it builds the empty project document that every task is parsed into. Every
 * CreateAndExecuteTask overload ends in the string overload.
 */
namespace Naven.Core
{
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;

    using NAnt.Core;

    public class NAntAgent
    {
        private XmlDocument _document = null;

        private NAnt.Core.Project _project = null;

        public virtual void Initialize(BuildOptions opts)
        {
            _document = new XmlDocument();
            _document.LoadXml("<project></project>");

            _project = new NAnt.Core.Project(_document, Level.Info, 0);

            // The value ends with a directory separator, so uses of the property can append a file
            // name directly.
            _project.Properties.AddReadOnly(
                "Naven.TemporaryFolder",
                opts.GetFullPath(opts.TemporaryFolder) + System.IO.Path.DirectorySeparatorChar);

            // Each entry in opts.Properties becomes a read-only NAnt property under the entry's
            // Name, not its dictionary key.
            if (opts.Properties != null)
            {
                foreach (var property in opts.Properties.Values)
                {
                    _project.Properties.AddReadOnly(property.Name, property.Value);
                }
            }
        }

        public void CreateAndExecuteTask(System.Text.StringBuilder sb)
        {
            this.CreateAndExecuteTask(sb.ToString());
        }

        public void CreateAndExecuteTask(string xml)
        {
            var frag = this.Document.CreateDocumentFragment();

            // Removes the model's namespace declaration, which serialized elements carry in their
            // OuterXml, so the fragment's elements are in no namespace.
            frag.InnerXml = xml.Replace("xmlns=\"http://naven.example/aom\"", string.Empty);

            // Only the fragment's first node becomes a task; any sibling nodes in the XML are
            // ignored.
            var task = this.Project.CreateTask(frag.FirstChild);
            task.Initialize(frag.FirstChild);
            task.Execute();
        }

        /// <summary>
        /// Runs each element as a separate task, in list order.
        /// </summary>
        public void CreateAndExecuteTask(List<XmlElement> elems)
        {
            foreach (var e in elems)
            {
                this.CreateAndExecuteTask(e.OuterXml);
            }
        }

        public XmlDocument Document
        {
            get
            {
                return _document;
            }
        }

        public NAnt.Core.Project Project
        {
            get
            {
                return _project;
            }
        }
    }
}
