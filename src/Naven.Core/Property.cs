using System.Collections.Generic;
using System.ComponentModel;

namespace Naven.Core
{
	#region Property


	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	public class PropertyGenerated : INotifyPropertyChanged {
		private List<Property> propField;
		private string nameField;
		private string valueField;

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

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual string Name {
			get {
				return nameField;
			}
			set {
				if (nameField != null) {
					if (!nameField.Equals(value)) {
						nameField = value;
						OnPropertyChanged("Name");
					}
				}
				else {
					nameField = value;
					OnPropertyChanged("Name");
				}
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual string Value {
			get {
				return valueField;
			}
			set {
				if (valueField != null) {
					if (!valueField.Equals(value)) {
						valueField = value;
						OnPropertyChanged("Value");
					}
				}
				else {
					valueField = value;
					OnPropertyChanged("Value");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public PropertyGenerated() {
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	public class Property : PropertyGenerated
	{
		public Property()
			: base() {
		}
	}

	#endregion
}
