using System;
using System.ComponentModel;
using System.IO;

namespace Naven.Core
{
	#region Project

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	public class ProjectGenerated : FileComponent, INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string info) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(info));
		}

		public ProjectGenerated() {
		}
	}
	
	#endregion

	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://naven.example/aom", IsNullable = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
	public class Project : ProjectGenerated, ITestContainer
	{
		public Project() {
		}

		public override void Validate(BuildOptions opts) {
			base.Validate(opts);

			string fullpath = opts.GetFullPath(Path);

			if (!File.Exists(fullpath))
				opts.Messages.RaiseMessage(
					new Naven.Core.Messages.FileNotFoundErrorMessage(
						fullpath,
						"Project Source file"));
		}

		public string GetTestContainerPath(BuildOptions opts) {
			string assemblyName = null, 
				outputType = null;

			using (FileStream fs = File.OpenRead(opts.GetFullPath(Path))) {
				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(fs)) {
					while (reader.Read()) {
						if (reader.NodeType == System.Xml.XmlNodeType.Element) {
							switch (reader.Name) {
								case "OutputType":
									reader.Read();
									outputType = reader.Value;
									break;
								case "AssemblyName":
									reader.Read();
									assemblyName = reader.Value;
									break;
								default:
									break;
							}
						}
					}
				}
			}

			string path =
				System.IO.Path.Combine(
					System.IO.Path.GetDirectoryName(Path),
					@"bin\Debug\",
					string.Format("{0}.{1}", 
						assemblyName, 
						GetExtension(outputType)));
						
			return opts.GetFullPath(path);
		}
		
		private string GetExtension(string outputType) {
			string extension = null;
			switch (outputType.ToLower()) {
				case "library":
					extension = "dll";
					break;
				default:
					throw new NotSupportedException(
						string.Format("Output type '{0}' is not supported.", outputType));
			}
			
			return extension;
		}
	}
}
