namespace Naven.Core
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=false)]
    public class DotNetApplicationGenerated : INotifyPropertyChanged
    {
        private string nameField;
        
        private string descriptionField;

        private string nugetPackagesFolderField;

        private List<FileComponent> componentsField;
        
        private Phases phasesField;

        public virtual string Name {
            get {
                return this.nameField;
            }
            set {
                if ((this.nameField != null)) {
                    if ((this.nameField.Equals(value) != true)) {
                        this.nameField = value;
                        this.OnPropertyChanged("Name");
                    }
                }
                else {
                    this.nameField = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        
        public virtual string Description {
            get {
                return this.descriptionField;
            }
            set {
                if ((this.descriptionField != null)) {
                    if ((this.descriptionField.Equals(value) != true)) {
                        this.descriptionField = value;
                        this.OnPropertyChanged("Description");
                    }
                }
                else {
                    this.descriptionField = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        public virtual string NugetPackagesFolder
        {
            get
            {
                return this.nugetPackagesFolderField;
            }
            set
            {
                if ((this.nugetPackagesFolderField != null))
                {
                    if ((this.nugetPackagesFolderField.Equals(value) != true))
                    {
                        this.nugetPackagesFolderField = value;
                        this.OnPropertyChanged("NugetPackagesFolder");
                    }
                }
                else
                {
                    this.nugetPackagesFolderField = value;
                    this.OnPropertyChanged("NugetPackagesFolder");
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(typeof(Project), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute(typeof(Solution), IsNullable=false)]
        public virtual List<FileComponent> Components {
            get {
                return this.componentsField;
            }
            set {
                if ((this.componentsField != null)) {
                    if ((this.componentsField.Equals(value) != true)) {
                        this.componentsField = value;
                        this.OnPropertyChanged("Components");
                    }
                }
                else {
                    this.componentsField = value;
                    this.OnPropertyChanged("Components");
                }
            }
        }
        
        public virtual Phases Phases {
            get {
                return this.phasesField;
            }
            set {
                if ((this.phasesField != null)) {
                    if ((this.phasesField.Equals(value) != true)) {
                        this.phasesField = value;
                        this.OnPropertyChanged("Phases");
                    }
                }
                else {
                    this.phasesField = value;
                    this.OnPropertyChanged("Phases");
                }
            }
        }

        [field: System.NonSerializedAttribute()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string info) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
