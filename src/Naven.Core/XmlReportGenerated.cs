using System.ComponentModel;
using System.Xml.Serialization;

namespace Naven.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    public class XmlReportGenerated : INotifyPropertyChanged {
        
        private string outputPathField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string OutputPath {
            get {
                return this.outputPathField;
            }
            set {
                if ((this.outputPathField != null)) {
                    if ((this.outputPathField.Equals(value) != true)) {
                        this.outputPathField = value;
                        this.OnPropertyChanged("OutputPath");
                    }
                }
                else {
                    this.outputPathField = value;
                    this.OnPropertyChanged("OutputPath");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string info)    {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
