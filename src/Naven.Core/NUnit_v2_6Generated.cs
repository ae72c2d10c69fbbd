using System.ComponentModel;
using System.Xml.Serialization;

namespace Naven.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    public class NUnit_v2_6Generated : INotifyPropertyChanged {
        
        private ReportChoice reportField;
        
        public virtual ReportChoice Report {
            get {
                return this.reportField;
            }
            set {
                if ((this.reportField != null)) {
                    if ((this.reportField.Equals(value) != true)) {
                        this.reportField = value;
                        this.OnPropertyChanged("Report");
                    }
                }
                else {
                    this.reportField = value;
                    this.OnPropertyChanged("Report");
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
