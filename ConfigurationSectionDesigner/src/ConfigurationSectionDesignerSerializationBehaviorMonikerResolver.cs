using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Moniker resolver for the ConfigurationSectionDesigner serialization behavior. It resolves
	/// the monikers of a load by the qualified names the serializers of the directory calculate.
	/// </summary>
	public class ConfigurationSectionDesignerSerializationBehaviorMonikerResolver : SimpleMonikerResolver
	{
		/// <summary>
		/// ConfigurationSectionDesignerSerializationBehaviorMonikerResolver constructor.
		/// </summary>
		/// <param name="store">Store the monikers are resolved in.</param>
		/// <param name="directory">Directory whose serializers calculate the qualified names.</param>
		public ConfigurationSectionDesignerSerializationBehaviorMonikerResolver(Store store, DomainXmlSerializerDirectory directory)
			: base(store, directory)
		{
		}
	}
}
