namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionDesignerDiagram
	/// <summary>
	/// DomainClass ConfigurationSectionDesignerDiagram.
	/// The designer's diagram. Everything it does is generated into ConfigurationSectionDesignerDiagramBase; this
	/// class only adds the constructors. It carries the base's domain class id, because the domain model
	/// registers this class rather than the abstract base.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("cf255b73-e2b7-4007-bc5d-80d166ffda9c")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationSectionDesignerDiagram : global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase
	{
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ConfigurationSectionDesignerDiagram(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
