using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace Naven.Core
{
	#region Phase

	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class PhaseGenerated : INotifyPropertyChanged {
		private List<XmlElement> anyField;

		[System.Xml.Serialization.XmlAnyElementAttribute()]
		public virtual List<XmlElement> Any {
			get {
				return anyField;
			}
			set {
				if (anyField != null) {
					if (!anyField.Equals(value)) {
						anyField = value;
						OnPropertyChanged("Any");
					}
				}
				else {
					anyField = value;
					OnPropertyChanged("Any");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public PhaseGenerated() {
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	public class Phase : PhaseGenerated
	{
		public Phase() {
		}
	}

	#endregion
}
