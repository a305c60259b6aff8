namespace Scenario15
{
    public class Scenario15Settings : System.Configuration.ConfigurationSection
    {
        #region Constants

        [System.CodeDom.Compiler.GeneratedCodeAttribute( "ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0" )]
        internal const string Scenario15SettingsSectionName = "scenario15Settings";
        [System.CodeDom.Compiler.GeneratedCodeAttribute( "ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0" )]
        internal const string XmlnsPropertyName = "xmlns";
        
        #endregion
        
        #region Singleton

        [System.CodeDom.Compiler.GeneratedCodeAttribute( "ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0" )]
        public static Scenario15Settings Instance
        {
            get
            {
                return ( Scenario15Settings ) System.Configuration.ConfigurationManager.GetSection( Scenario15SettingsSectionName );
            }
        }

        #endregion
        
        #region Properties

        [System.CodeDom.Compiler.GeneratedCodeAttribute( "ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0" )]
        [System.Configuration.ConfigurationPropertyAttribute( "xmlns", IsRequired = false, IsKey = false, IsDefaultCollection = false )]
        public string Xmlns
        {
            get {
                return ( string ) this[ XmlnsPropertyName ];
            }
        }

        #endregion

        #region ConfigurationSection

        [System.CodeDom.Compiler.GeneratedCodeAttribute( "ConfigurationSectionDesigner.CsdFileGenerator", "1.6.1.0" )]
        public override bool IsReadOnly()
        {
            return false;
        }

        #endregion
    }
}
