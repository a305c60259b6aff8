namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionPropertyHasConfigurationSectionConnector

	/// <summary>
	/// Diagram class ConfigurationSectionPropertyHasConfigurationSectionConnector.
	/// Connects a section group's shape to the shape of a section it contains
	/// (ConfigurationSectionPropertyHasConfigurationSection). It is hosted in the group's shape, whose
	/// compartment lists the section property.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("73310944-b5f5-4331-8c3c-2855872ddaac")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationSectionPropertyHasConfigurationSectionConnector : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ConfigurationSectionPropertyHasConfigurationSectionConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Type

		/// <summary>
		/// ConfigurationSectionPropertyHasConfigurationSectionConnector domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x73310944, 0xb5f5, 0x4331, 0x8c, 0x3c, 0x28, 0x55, 0x87, 0x2d, 0xda, 0xac);

		#endregion
	}

	#endregion
}
