namespace ConfigurationSectionDesigner
{
	#region ConfigurationElementCollectionHasItemTypeConnector

	/// <summary>
	/// Diagram class ConfigurationElementCollectionHasItemTypeConnector.
	/// Connects a configuration element collection's shape to the shape of its item type
	/// (ConfigurationElementCollectionHasItemType).
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("ee207d6e-e3ff-4b54-b544-6d4dd2b4e367")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationElementCollectionHasItemTypeConnector : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ConfigurationElementCollectionHasItemTypeConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Type

		/// <summary>
		/// ConfigurationElementCollectionHasItemTypeConnector domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xee207d6e, 0xe3ff, 0x4b54, 0xb5, 0x44, 0x6d, 0x4d, 0xd2, 0xb4, 0xe3, 0x67);

		#endregion
	}

	#endregion
}
