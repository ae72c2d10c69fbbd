namespace Naven.Core
{
    using System.Collections.Generic;
    using System.ComponentModel;

    [System.Xml.Serialization.XmlInclude(typeof(FileComponent))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlInclude(typeof(Solution))]
    [System.Xml.Serialization.XmlInclude(typeof(Project))]
    public class ComponentGenerated : INotifyPropertyChanged
    {
        private List<Goal> goalsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Test", typeof(TestGoal), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Compile", typeof(CompileGoal), IsNullable=false)]
        public virtual List<Goal> Goals {
            get {
                return this.goalsField;
            }
            set {
                if ((this.goalsField != null)) {
                    if ((this.goalsField.Equals(value) != true)) {
                        this.goalsField = value;
                        this.OnPropertyChanged("Goals");
                    }
                }
                else {
                    this.goalsField = value;
                    this.OnPropertyChanged("Goals");
                }
            }
        }

        [field: System.NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
