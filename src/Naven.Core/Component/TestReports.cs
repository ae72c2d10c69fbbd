namespace Naven.Core
{
    [System.Xml.Serialization.XmlRoot(Namespace="http://naven.example/aom", IsNullable=true)]
    [System.Xml.Serialization.XmlType(Namespace="http://naven.example/aom")]
    [System.CodeDom.Compiler.GeneratedCode("Xsd2Code", "3.0.0.28688")]
    public class TestReports : TestReportsGenerated
    {
        private string _currentBaseFolder;

        private bool _variableTestsReportsFolder;
        public bool VariableTestsReportsFolder { get => _variableTestsReportsFolder; set => _variableTestsReportsFolder = value; }

        public string CurrentBaseFolder {
            get { return _currentBaseFolder; }
        }

        public void Initialize()
        {            
            if (this.VariableTestsReportsFolder)
            {
                _currentBaseFolder = System.IO.Path.Combine(this.BaseFolder, System.DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"));
            }
            else
            {
                _currentBaseFolder = this.BaseFolder;
            }
        }
    }
}
