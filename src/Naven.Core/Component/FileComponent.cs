namespace Naven.Core
{
    [System.Xml.Serialization.XmlInclude(typeof(Project))]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.0.0.28688")]
    [System.Xml.Serialization.XmlType(Namespace="http://naven.example/aom")]
    [System.Xml.Serialization.XmlRoot(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlInclude(typeof(Solution))]
    public class FileComponent : FileComponentGenerated, IValidatable
    {
    }
}
