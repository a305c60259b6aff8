using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region TypeDefinition domain class

	/// <summary>
	/// The TypeDefinition domain class.
	/// A type that attribute properties can have: an external type or an enumerated type,
	/// embedded in the model through ConfigurationSectionModelHasTypeDefinitions.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.TypeDefinition.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.TypeDefinition.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("165f3f7a-0b99-4e40-8269-4219e40f3458")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public abstract class TypeDefinition : global::ConfigurationSectionDesigner.TypeBase
	{
		#region Constructors, domain class Id

		/// <summary>
		/// TypeDefinition domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x165f3f7a, 0x0b99, 0x4e40, 0x82, 0x69, 0x42, 0x19, 0xe4, 0x0f, 0x34, 0x58);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected TypeDefinition(DslModeling::Partition partition, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionModel opposite domain role accessor

		/// <summary>
		/// Gets or sets ConfigurationSectionModel.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId, value);
			}
		}
		#endregion
		#region ReferringAttributeProperties opposite domain role accessor

		/// <summary>
		/// Gets a list of ReferringAttributeProperties.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.AttributeProperty> ReferringAttributeProperties
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.AttributeProperty>, global::ConfigurationSectionDesigner.AttributeProperty>(global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.TypeDefinitionDomainRoleId);
			}
		}
		#endregion
	}
	#endregion // TypeDefinition domain class
}
