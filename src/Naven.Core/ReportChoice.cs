using System.Xml.Serialization;

namespace Naven.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://naven.example/aom")]
    public class ReportChoice : ReportChoiceGenerated
    {
    }
}
