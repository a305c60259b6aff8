/*
 * Exposes a custom configuration section, looked up by its section name, and its optional xmlns
 * attribute. Instance fetches the section through ConfigurationManager on each access and casts
 * it, and IsReadOnly reports the section as writable.
 */
namespace Scenario13
{
    public class ConfigurationSection1 : global::System.Configuration.ConfigurationSection
    {
        [global::System.CodeDom.Compiler.GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        internal const string ConfigurationSection1SectionName = "configurationSection1";
        
        [global::System.CodeDom.Compiler.GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        public static global::Scenario13.ConfigurationSection1 Instance
        {
            get
            {
                // If the configuration has no section registered under this name, GetSection
                // returns null and the cast passes that null through, so callers must check
                // Instance.
                return ((global::Scenario13.ConfigurationSection1)(global::System.Configuration.ConfigurationManager.GetSection(global::Scenario13.ConfigurationSection1.ConfigurationSection1SectionName)));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        internal const string XmlnsPropertyName = "xmlns";
        
        [global::System.CodeDom.Compiler.GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        [global::System.Configuration.ConfigurationPropertyAttribute("xmlns", IsRequired=false, IsKey=false, IsDefaultCollection=false)]
        public string Xmlns
        {
            get
            {
                return ((string)(this[global::Scenario13.ConfigurationSection1.XmlnsPropertyName]));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0")]
        public override bool IsReadOnly()
        {
            // Always false, whatever state the section is in.
            return false;
        }
    }
}
