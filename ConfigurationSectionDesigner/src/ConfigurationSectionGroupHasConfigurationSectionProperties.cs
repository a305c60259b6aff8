/*
 * Defines the embedding link between a configuration section group and each configuration section
 * property it holds. Each link has two ends, and each end is identified by one of the role Id
 * fields. The two role properties read and write the element at an end by passing its Id to
 * DomainRoleInfo. ConfigurationSectionGroup.ConfigurationSectionProperties collects all the
 * properties of a group through the same group-side Id. The role attributes give the group end
 * zero-to-many links and each property exactly one group. They also mark copy as propagating from
 * the group side to the link and the opposite player, and set delete propagation on the property
 * end. The DomainObjectId strings repeat the Guid fields, so a change to one has to be made to
 * both.
 */
using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionGroupHasConfigurationSectionProperties domain relationship

	/// <summary>
	/// DomainRelationship ConfigurationSectionGroupHasConfigurationSectionProperties.
	/// Embeds the configuration section properties of a configuration section group.
	/// </summary>
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("a65abb1e-2222-4a10-80aa-44fbd515f5a4")]
	[DslModeling::DomainRelationship(IsEmbedding = true)]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	public class ConfigurationSectionGroupHasConfigurationSectionProperties : DslModeling::ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionProperties domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xa65abb1e, 0x2222, 0x4a10, 0x80, 0xaa, 0x44, 0xfb, 0xd5, 0x15, 0xf5, 0xa4);

		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionProperties domain relationship id / ConfigurationSectionGroup domain role id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionGroupDomainRoleId = new global::System.Guid(0xe5d30e98, 0x6219, 0x4fb2, 0x9f, 0x8a, 0x1b, 0x2b, 0xcc, 0x66, 0x40, 0x1d);

		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionProperties domain relationship id / ConfigurationSectionProperty domain role id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionPropertyDomainRoleId = new global::System.Guid(0x26c43fb9, 0x46dc, 0x4577, 0xaa, 0xa5, 0xc2, 0xbd, 0x69, 0xa2, 0xd8, 0xca);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		public ConfigurationSectionGroupHasConfigurationSectionProperties(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		/// <param name="propertyAssignments">List of properties assignments to set on the new link.</param>
		public ConfigurationSectionGroupHasConfigurationSectionProperties(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionGroup domain role code

		/// <summary>
		/// ConfigurationSectionGroup domain role, opposite domain role ConfigurationSectionProperties.
		/// </summary>
		[DslModeling::DomainObjectId("e5d30e98-6219-4fb2-9f8a-1b2bcc66401d")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName = "ConfigurationSectionProperties", PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties/ConfigurationSectionGroup.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = DslModeling::Multiplicity.ZeroMany)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties/ConfigurationSectionGroup.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties/ConfigurationSectionGroup.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionGroup ConfigurationSectionGroup
		{
			// DebuggerStepThrough makes the debugger step over this accessor rather than into it,
			// so stepping through code that reads a link skips the role lookup.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Unlike the as-casts in the opposite-role accessors on the domain classes, this
				// explicit cast throws InvalidCastException if the player at the group end is not
				// a ConfigurationSectionGroup. A null player passes through the cast as null.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionGroup)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting the player under the group Id moves this existing link, together with
				// the property it embeds, to another group instead of creating a new link. The
				// property end stays as it was.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId, value);
			}
		}
		#endregion
		#region ConfigurationSectionProperty domain role code

		/// <summary>
		/// ConfigurationSectionProperty domain role, opposite domain role ConfigurationSectionGroup.
		/// </summary>
		[DslModeling::DomainObjectId("26c43fb9-46dc-4577-aaa5-c2bd69a2d8ca")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName = "ConfigurationSectionGroup", PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties/ConfigurationSectionProperty.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.One)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties/ConfigurationSectionProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties/ConfigurationSectionProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionProperty ConfigurationSectionProperty
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is the same lookup as the group end but with the property Id. If the two
				// Ids were swapped between the accessors, each would return the other end, and the
				// cast would throw.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionProperty)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the embedded property on this link while keeping its group. The
				// property Id passed here must belong to the role that the new value plays, or the
				// group end would be overwritten instead.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion // ConfigurationSectionGroupHasConfigurationSectionProperties domain relationship
}
