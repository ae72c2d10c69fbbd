namespace Naven.Core
{
    using System.IO;
    using System.Xml;

    using Naven.Core.Messages;

    using NAnt.Core;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
    public class SolutionGenerated : FileComponent , System.ComponentModel.INotifyPropertyChanged
    {
        [field: System.NonSerializedAttribute()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string info) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=true, Namespace = "http://naven.example/aom")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    public class Solution : SolutionGenerated, ICompilationUnit
    {
        public override void Validate(BuildOptions opts)
        {
            base.Validate(opts);

            var solutionPath = opts.GetFullPath(this.Path);

            // check if solution exist
            if (!File.Exists(solutionPath))
            {
                opts.Messages.RaiseMessage(new FileNotFoundErrorMessage(solutionPath, "Solution Source file"));
            }

            return;
        }

        public string GetCompilationUnitPath(BuildOptions opts)
        {
            return opts.GetFullPath(this.Path);
        }
    }
}
