namespace Naven.Core
{
    using System;
    using System.ComponentModel;

    [Serializable()]
    [System.Xml.Serialization.XmlType(Namespace="http://naven.example/aom")]
    [System.Xml.Serialization.XmlRoot(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.0.0.28688")]
    public class TestReportsGenerated : INotifyPropertyChanged
    {
        private string baseFolderField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string BaseFolder {
            get {
                return this.baseFolderField;
            }
            set {
                if ((this.baseFolderField != null)) {
                    if ((this.baseFolderField.Equals(value) != true)) {
                        this.baseFolderField = value;
                        this.OnPropertyChanged("BaseFolder");
                    }
                }
                else {
                    this.baseFolderField = value;
                    this.OnPropertyChanged("BaseFolder");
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
