using System.ComponentModel;

namespace Naven.Core
{
	#region CompileGoal


	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class CompileGoalGenerated : Goal, INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public CompileGoalGenerated() {
		}
	}
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class CompileGoal : CompileGoalGenerated
	{
		public CompileGoal()
			: base() {
		}
	}

	#endregion
}
