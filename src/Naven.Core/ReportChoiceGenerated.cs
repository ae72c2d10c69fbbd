using System.ComponentModel;
using System.Xml.Serialization;

namespace Naven.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    public class ReportChoiceGenerated : INotifyPropertyChanged {
        
        private XmlReport itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Xml")]
        public virtual XmlReport Item {
            get {
                return this.itemField;
            }
            set {
                if ((this.itemField != null)) {
                    if ((this.itemField.Equals(value) != true)) {
                        this.itemField = value;
                        this.OnPropertyChanged("Item");
                    }
                }
                else {
                    this.itemField = value;
                    this.OnPropertyChanged("Item");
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
