using System;
using System.ComponentModel;

namespace Naven.Core
{
	#region Temporary

	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	public class TemporaryGenerated : INotifyPropertyChanged {
		private string pathField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual string Path {
			get {
				return pathField;
			}
			set {
				if (pathField != null) {
					if (!pathField.Equals(value)) {
						pathField = value;
						OnPropertyChanged("Path");
					}
				}
				else {
					pathField = value;
					OnPropertyChanged("Path");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public TemporaryGenerated() {
		}
	}
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class Temporary : TemporaryGenerated
	{
		public Temporary() {
		}
	}

	#endregion
}
