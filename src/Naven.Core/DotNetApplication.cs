namespace Naven.Core
{
    using System.Xml;
    using System.Xml.Serialization;

    [XmlRoot(Namespace = "http://naven.example/aom", IsNullable = false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://naven.example/aom")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.0.0.28688")]
    public class DotNetApplication : DotNetApplicationGenerated, IValidatable
    {
        public DotNetApplication()
        {
        }

        public override Phases Phases
        {
            get {
                if (base.Phases == null)
                    base.Phases = new Naven.Core.Phases();
                return base.Phases;
            }
            set
            {
                base.Phases = value;
            }
        }

        public virtual void Validate(BuildOptions opts)
        {
            if (this.Components != null && this.Components.Count > 0)
            {
                foreach (var item in this.Components)
                {
                    item.Validate(opts);
                }
            }
        }
    }
}
