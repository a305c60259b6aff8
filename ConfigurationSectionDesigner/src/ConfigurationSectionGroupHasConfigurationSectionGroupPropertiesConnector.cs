namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector

	/// <summary>
	/// Diagram class ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.
	/// Connects a section group's shape to the shape of a section group it contains
	/// (ConfigurationSectionGroupPropertyHasConfigurationSectionGroup). It is hosted in the containing group's
	/// shape, whose compartment lists the section group property.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("4b7b7efe-9051-4b09-bf85-40dbc774d1c4")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Type

		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x4b7b7efe, 0x9051, 0x4b09, 0xbf, 0x85, 0x40, 0xdb, 0xc7, 0x74, 0xd1, 0xc4);

		#endregion
	}

	#endregion
}
