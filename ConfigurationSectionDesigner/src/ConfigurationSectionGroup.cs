using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionGroup domain class

	/// <summary>
	/// The ConfigurationSectionGroup domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroup.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroup.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("2d029bfd-9f17-47f2-bb2a-56afb1a40e9c")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationSectionGroup : global::ConfigurationSectionDesigner.BaseConfigurationType
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSectionGroup domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x2d029bfd, 0x9f17, 0x47f2, 0xbb, 0x2a, 0x56, 0xaf, 0xb1, 0xa4, 0x0e, 0x9c);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationSectionGroup(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationSectionGroup(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionProperties opposite domain role accessor

		/// <summary>
		/// Gets a list of ConfigurationSectionProperties.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationSectionProperty> ConfigurationSectionProperties
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationSectionProperty>, global::ConfigurationSectionDesigner.ConfigurationSectionProperty>(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId);
			}
		}
		#endregion
		#region ConfigurationSectionGroupProperties opposite domain role accessor

		/// <summary>
		/// Gets a list of ConfigurationSectionGroupProperties.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty> ConfigurationSectionGroupProperties
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty>, global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty>(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId);
			}
		}
		#endregion
		#region ReferringConfigurationSectionGroup opposite domain role accessor

		/// <summary>
		/// Gets or sets ReferringConfigurationSectionGroup.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty ReferringConfigurationSectionGroup
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId, value);
			}
		}
		#endregion
		#region TypeName

		/// <summary>
		/// The value of the calculated TypeName domain property: "ConfigurationSectionGroup".
		/// </summary>
		protected override global::System.String GetTypeNameValue()
		{
			return "ConfigurationSectionGroup";
		}
		#endregion
	}
	#endregion // ConfigurationSectionGroup domain class
}
