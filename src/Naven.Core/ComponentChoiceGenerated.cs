using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Naven.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    public class ComponentChoiceGenerated : INotifyPropertyChanged {
        
        private List<FileComponent> itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Solution", typeof(Solution))]
        [System.Xml.Serialization.XmlElementAttribute("Project", typeof(Project))]
        public virtual List<FileComponent> Items {
            get {
                return this.itemsField;
            }
            set {
                if ((this.itemsField != null)) {
                    if ((this.itemsField.Equals(value) != true)) {
                        this.itemsField = value;
                        this.OnPropertyChanged("Items");
                    }
                }
                else {
                    this.itemsField = value;
                    this.OnPropertyChanged("Items");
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
