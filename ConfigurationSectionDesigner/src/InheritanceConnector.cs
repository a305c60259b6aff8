namespace ConfigurationSectionDesigner
{
	#region InheritanceConnector

	/// <summary>
	/// Diagram class InheritanceConnector.
	/// Connects a configuration type's shape to the shape of its base class (BaseConfigurationTypeHasBaseClass).
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c33ff901-ae42-4b7f-9465-c71774a7a2e8")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.InheritanceConnector.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.InheritanceConnector.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class InheritanceConnector : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public InheritanceConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Type

		/// <summary>
		/// InheritanceConnector domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xc33ff901, 0xae42, 0x4b7f, 0x94, 0x65, 0xc7, 0x17, 0x74, 0xa7, 0xa2, 0xe8);

		#endregion
	}

	#endregion
}
