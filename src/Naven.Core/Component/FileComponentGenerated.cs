namespace Naven.Core
{
    using System;
    using System.ComponentModel;

    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://naven.example/aom")]
    [System.Xml.Serialization.XmlRoot(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.0.0.28688")]
    [System.Xml.Serialization.XmlInclude(typeof(Project))]
    [System.Xml.Serialization.XmlInclude(typeof(Solution))]
    public class FileComponentGenerated : Component, INotifyPropertyChanged
    {
        private string pathField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Path {
            get {
                return this.pathField;
            }
            set {
                if ((this.pathField != null)) {
                    if ((this.pathField.Equals(value) != true)) {
                        this.pathField = value;
                        this.OnPropertyChanged("Path");
                    }
                }
                else {
                    this.pathField = value;
                    this.OnPropertyChanged("Path");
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
