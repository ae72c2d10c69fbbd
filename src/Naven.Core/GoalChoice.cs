using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Naven.Core
{
	#region GoalChoice


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class GoalChoiceGenerated : INotifyPropertyChanged {
		private List<Goal> itemsField;

		[System.Xml.Serialization.XmlElementAttribute("Compile", typeof(CompileGoal))]
		[System.Xml.Serialization.XmlElementAttribute("Test", typeof(TestGoal))]
		public virtual List<Goal> Items {
			get {
				return itemsField;
			}
			set {
				if (itemsField != null) {
					if (!itemsField.Equals(value)) {
						itemsField = value;
						OnPropertyChanged("Items");
					}
				}
				else {
					itemsField = value;
					OnPropertyChanged("Items");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public GoalChoiceGenerated() {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
	public class GoalChoice : GoalChoiceGenerated
	{
	}
	
	#endregion
}
