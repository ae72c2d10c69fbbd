namespace Naven.Core
{
    [System.Xml.Serialization.XmlInclude(typeof(Solution))]
    [System.Xml.Serialization.XmlType(Namespace="http://naven.example/aom")]
    [System.Xml.Serialization.XmlRoot(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlInclude(typeof(Project))]
    [System.Xml.Serialization.XmlInclude(typeof(FileComponent))]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.0.0.28688")]
    public class Component : ComponentGenerated, IValidatable
    {
        public virtual void Initialize()
        {

        }

        public virtual void Validate(BuildOptions opts)
        {

        }
    }
}
