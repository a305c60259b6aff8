using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializer for DomainModel
	/// </summary>
	public class ConfigurationSectionDesignerDiagramSerializer : ConfigurationSectionDesignerDiagramSerializerBase
	{
		/// <summary>
		/// ConfigurationSectionDesignerDiagram Serializer Constructor
		/// </summary>
		/// <remarks>ConfigurationSectionDesignerDiagram Serializer class is instantiated by DomainXmlSerializerDirectory when it finds any class derived from DiagramSerializer in ConfigurationSectionDesigner assembly.</remarks>
		public ConfigurationSectionDesignerDiagramSerializer() { }
	}
}
