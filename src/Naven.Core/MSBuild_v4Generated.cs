using System.ComponentModel;
using System.Xml.Serialization;

namespace Naven.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    public class MSBuild_v4Generated : INotifyPropertyChanged {
        
        private bool parallelField;
        
        public MSBuild_v4Generated() {
            this.parallelField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public virtual bool Parallel {
            get {
                return this.parallelField;
            }
            set {
                if ((this.parallelField.Equals(value) != true)) {
                    this.parallelField = value;
                    this.OnPropertyChanged("Parallel");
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
