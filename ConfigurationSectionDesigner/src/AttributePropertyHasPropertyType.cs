/*
 * Defines the reference relationship from an AttributeProperty to the TypeDefinition that is its
 * type, with one Guid for the relationship and one for each role. The relationship is not an
 * embedding, so the link owns neither end. The Source side expects exactly one type per property,
 * while the Target side lets any number of properties refer to the same type, exposed there as
 * ReferringAttributeProperties. Neither role propagates copy, so copying a property or a type does
 * not bring this link along. AttributePropertyHasPropertyTypeSerializer creates the link with both
 * roles as placeholders and then sets the TypeDefinition role from a moniker through
 * TypeDefinitionDomainRoleId. GetLinkToType is the lookup from a property back to its single link.
 */
using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region AttributePropertyHasPropertyType domain relationship

	/// <summary>
	/// DomainRelationship AttributePropertyHasPropertyType.
	/// Reference from an attribute property to its type definition.
	/// </summary>
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.AttributePropertyHasPropertyType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.AttributePropertyHasPropertyType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("c25142b0-f1c9-4c51-85c8-af4a7cfe880e")]
	[DslModeling::DomainRelationship]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	public class AttributePropertyHasPropertyType : DslModeling::ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// AttributePropertyHasPropertyType domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xc25142b0, 0xf1c9, 0x4c51, 0x85, 0xc8, 0xaf, 0x4a, 0x7c, 0xfe, 0x88, 0x0e);

		/// <summary>
		/// AttributePropertyHasPropertyType domain relationship id / AttributeProperty domain role id.
		/// </summary>
		public static readonly global::System.Guid AttributePropertyDomainRoleId = new global::System.Guid(0xe5be287f, 0x4389, 0x4f6e, 0x9a, 0x78, 0x8d, 0xef, 0x9c, 0xf6, 0x1d, 0xc4);

		/// <summary>
		/// AttributePropertyHasPropertyType domain relationship id / TypeDefinition domain role id.
		/// </summary>
		public static readonly global::System.Guid TypeDefinitionDomainRoleId = new global::System.Guid(0x29c0c89f, 0xa0f9, 0x4d95, 0x96, 0x41, 0x31, 0x33, 0xa7, 0x61, 0x3f, 0x2e);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		public AttributePropertyHasPropertyType(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		/// <param name="propertyAssignments">List of properties assignments to set on the new link.</param>
		public AttributePropertyHasPropertyType(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region AttributeProperty domain role code

		/// <summary>
		/// AttributeProperty domain role, opposite domain role Type.
		/// </summary>
		[DslModeling::DomainObjectId("e5be287f-4389-4f6e-9a78-8def9cf61dc4")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName = "Type", PropertyDisplayNameKey = "ConfigurationSectionDesigner.AttributePropertyHasPropertyType/AttributeProperty.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.One)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.AttributePropertyHasPropertyType/AttributeProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.AttributePropertyHasPropertyType/AttributeProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.AttributeProperty AttributeProperty
		{
			// Like every role accessor here, this is stepped over in the debugger because it only
			// forwards to DomainRoleInfo.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Resolves the Source role player by AttributePropertyDomainRoleId, and the direct
				// cast throws if that player is not an AttributeProperty. The serializer's
				// ReadTargetRolePlayer passes this value as the source role player when it
				// resolves the type moniker.
				return (global::ConfigurationSectionDesigner.AttributeProperty)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.AttributePropertyDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves the link to another property. Because the Source role has Multiplicity
				// One, the new property should not already have a type link, or GetLinkToType on
				// it will find two.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.AttributePropertyDomainRoleId, value);
			}
		}
		#endregion
		#region TypeDefinition domain role code

		/// <summary>
		/// TypeDefinition domain role, opposite domain role ReferringAttributeProperties.
		/// </summary>
		[DslModeling::DomainObjectId("29c0c89f-a0f9-4d95-9641-3133a7613f2e")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName = "ReferringAttributeProperties", PropertyDisplayNameKey = "ConfigurationSectionDesigner.AttributePropertyHasPropertyType/TypeDefinition.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.ZeroMany)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.AttributePropertyHasPropertyType/TypeDefinition.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.AttributePropertyHasPropertyType/TypeDefinition.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.TypeDefinition TypeDefinition
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the type the property refers to, and a player that is not a
				// TypeDefinition throws at the cast. Several links may return the same
				// TypeDefinition, because that side is ZeroMany.
				return (global::ConfigurationSectionDesigner.TypeDefinition)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.TypeDefinitionDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Retargets the property to a different type without touching the property element
				// itself. The previous type simply stops being a role player of this link.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.TypeDefinitionDomainRoleId, value);
			}
		}
		#endregion
		#region Type role accessors

		/// <summary>
		/// Gets the link to Type, or null when there is none.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType GetLinkToType(global::ConfigurationSectionDesigner.AttributeProperty attributePropertyInstance)
		{
			// Gathers every link in which attributePropertyInstance plays the Source role. The
			// AttributeProperty role id is used because the lookup starts from the property, not
			// from the type.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType> links = DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType>(attributePropertyInstance, global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.AttributePropertyDomainRoleId);
			// Checked only in debug builds. In a release build two links would pass silently, and
			// the first would be returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of AttributeProperty not obeyed.");
			// A property that has not yet been given a type has Count 0, so the method returns
			// null; callers must handle that case.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// With exactly one link, as the model requires, links[0] is that link. For
				// example, a property typed as one TypeDefinition gives Count 1, and the method
				// returns the link whose TypeDefinition is that type.
				return links[0];
			}
		}
		#endregion
	}
	#endregion // AttributePropertyHasPropertyType domain relationship
}
