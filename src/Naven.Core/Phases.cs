using System.ComponentModel;

namespace Naven.Core
{
	#region Phases

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	public class PhasesGenerated : INotifyPropertyChanged {
		private Phase afterInitField;
		private Phase beforeValidateField;
		private Phase afterValidateField;
		private Phase beforeResolveField;
		private Phase afterResolveField;
		private Phase beforeCompileField;
		private Phase afterCompileField;
		private Phase beforeTestField;
		private Phase afterTestField;

		public virtual Phase AfterInit {
			get {
				return afterInitField;
			}
			set {
				if (afterInitField != null) {
					if (!afterInitField.Equals(value)) {
						afterInitField = value;
						OnPropertyChanged("AfterInit");
					}
				}
				else {
					afterInitField = value;
					OnPropertyChanged("AfterInit");
				}
			}
		}

		public virtual Phase BeforeValidate {
			get {
				return beforeValidateField;
			}
			set {
				if (beforeValidateField != null) {
					if (!beforeValidateField.Equals(value)) {
						beforeValidateField = value;
						OnPropertyChanged("BeforeValidate");
					}
				}
				else {
					beforeValidateField = value;
					OnPropertyChanged("BeforeValidate");
				}
			}
		}

		public virtual Phase AfterValidate {
			get {
				return afterValidateField;
			}
			set {
				if (afterValidateField != null) {
					if (!afterValidateField.Equals(value)) {
						afterValidateField = value;
						OnPropertyChanged("AfterValidate");
					}
				}
				else {
					afterValidateField = value;
					OnPropertyChanged("AfterValidate");
				}
			}
		}

		public virtual Phase BeforeResolve {
			get {
				return beforeResolveField;
			}
			set {
				if (beforeResolveField != null) {
					if (!beforeResolveField.Equals(value)) {
						beforeResolveField = value;
						OnPropertyChanged("BeforeResolve");
					}
				}
				else {
					beforeResolveField = value;
					OnPropertyChanged("BeforeResolve");
				}
			}
		}

		public virtual Phase AfterResolve {
			get {
				return afterResolveField;
			}
			set {
				if (afterResolveField != null) {
					if (!afterResolveField.Equals(value)) {
						afterResolveField = value;
						OnPropertyChanged("AfterResolve");
					}
				}
				else {
					afterResolveField = value;
					OnPropertyChanged("AfterResolve");
				}
			}
		}

		public virtual Phase BeforeCompile {
			get {
				return beforeCompileField;
			}
			set {
				if (beforeCompileField != null) {
					if (!beforeCompileField.Equals(value)) {
						beforeCompileField = value;
						OnPropertyChanged("BeforeCompile");
					}
				}
				else {
					beforeCompileField = value;
					OnPropertyChanged("BeforeCompile");
				}
			}
		}

		public virtual Phase AfterCompile {
			get {
				return afterCompileField;
			}
			set {
				if (afterCompileField != null) {
					if (!afterCompileField.Equals(value)) {
						afterCompileField = value;
						OnPropertyChanged("AfterCompile");
					}
				}
				else {
					afterCompileField = value;
					OnPropertyChanged("AfterCompile");
				}
			}
		}

		public virtual Phase BeforeTest {
			get {
				return beforeTestField;
			}
			set {
				if (beforeTestField != null) {
					if (!beforeTestField.Equals(value)) {
						beforeTestField = value;
						OnPropertyChanged("BeforeTest");
					}
				}
				else {
					beforeTestField = value;
					OnPropertyChanged("BeforeTest");
				}
			}
		}

		public virtual Phase AfterTest {
			get {
				return afterTestField;
			}
			set {
				if (afterTestField != null) {
					if (!afterTestField.Equals(value)) {
						afterTestField = value;
						OnPropertyChanged("AfterTest");
					}
				}
				else {
					afterTestField = value;
					OnPropertyChanged("AfterTest");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public PhasesGenerated() {
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	public class Phases : PhasesGenerated
	{
		public Phases()
			: base() {
		}
	}

	#endregion
}
