using System.Collections.Generic;
using System.ComponentModel;

namespace Naven.Core
{
	#region Properties

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class PropertiesGenerated : INotifyPropertyChanged {
		private List<Property> propField;

		[System.Xml.Serialization.XmlElementAttribute("Prop")]
		public virtual List<Property> Prop {
			get {
				return propField;
			}
			set {
				if (propField != null) {
					if (!propField.Equals(value)) {
						propField = value;
						OnPropertyChanged("Prop");
					}
				}
				else {
					propField = value;
					OnPropertyChanged("Prop");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public PropertiesGenerated() {
		}
	}
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class Properties : PropertiesGenerated
	{
		public Properties() {
		}
	}

	#endregion
}
