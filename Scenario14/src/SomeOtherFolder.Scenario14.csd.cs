namespace Scenario14
{
    using System.Configuration;
    using System.CodeDom.Compiler;
    
    
    public class Scenario14Settings : System.Configuration.ConfigurationSection
    {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        internal const string Scenario14SettingsSectionName = "scenario14Settings";
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        internal const string XmlnsPropertyName = "xmlns";
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        public static Scenario14Settings Instance {
            get {
                return ((Scenario14Settings)(System.Configuration.ConfigurationManager.GetSection(Scenario14SettingsSectionName)));
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        [System.Configuration.ConfigurationPropertyAttribute("xmlns", IsRequired=false, IsKey=false, IsDefaultCollection=false)]
        public string Xmlns {
            get {
                return ((string)(base[Scenario14Settings.XmlnsPropertyName]));
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        public override bool IsReadOnly() {
            return false;
        }
    }
}
