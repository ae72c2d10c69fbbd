using System.ComponentModel;

namespace Naven.Core
{
	#region Goal

	/// <remarks/>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestGoal))]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CompileGoal))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class GoalGenerated : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public GoalGenerated() {
		}
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestGoal))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CompileGoal))]
	public class Goal : GoalGenerated
	{
		public Goal() :
			base() {
		}
	}

	#endregion
}
