/*
 * Defines the element link in the modeling store that ties a ConfigurationSectionProperty, on the
 * source end, to the ConfigurationSection it holds, on the target end.
 * ConfigurationSectionProperty.ContainedConfigurationSection finds its section by passing
 * ConfigurationSectionPropertyDomainRoleId to DomainRoleInfo, and the calculated
 * ConfigurationSectionName reads that section's Name. The source role is declared with
 * multiplicity One and the target role with ZeroOne, which matches the single-valued accessors
 * ContainedConfigurationSection and ReferringConfigurationSectionProperty. When a property is
 * copied, the copy reaches this link but not the section at its target end; copying a section does
 * not reach the link at all.
 */
using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionPropertyHasConfigurationSection domain relationship

	/// <summary>
	/// DomainRelationship ConfigurationSectionPropertyHasConfigurationSection.
	/// Reference from a configuration section property to the configuration section it holds.
	/// </summary>
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("bee80aaf-bf62-4055-8f01-8e1a79091cc3")]
	[DslModeling::DomainRelationship]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	public class ConfigurationSectionPropertyHasConfigurationSection : DslModeling::ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSectionPropertyHasConfigurationSection domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xbee80aaf, 0xbf62, 0x4055, 0x8f, 0x01, 0x8e, 0x1a, 0x79, 0x09, 0x1c, 0xc3);

		/// <summary>
		/// ConfigurationSectionPropertyHasConfigurationSection domain relationship id / ConfigurationSectionProperty domain role id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionPropertyDomainRoleId = new global::System.Guid(0x16ff17eb, 0xafa8, 0x4fdb, 0xad, 0xde, 0x4c, 0x01, 0xcb, 0xd0, 0x8b, 0xad);

		/// <summary>
		/// ConfigurationSectionPropertyHasConfigurationSection domain relationship id / ConfigurationSection domain role id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionDomainRoleId = new global::System.Guid(0x8cc90bdf, 0xdee3, 0x4abd, 0x80, 0x32, 0x1c, 0x80, 0x07, 0x31, 0x51, 0x03);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		public ConfigurationSectionPropertyHasConfigurationSection(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		/// <param name="propertyAssignments">List of properties assignments to set on the new link.</param>
		public ConfigurationSectionPropertyHasConfigurationSection(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionProperty domain role code

		/// <summary>
		/// ConfigurationSectionProperty domain role, opposite domain role ContainedConfigurationSection.
		/// </summary>
		[DslModeling::DomainObjectId("16ff17eb-afa8-4fdb-adde-4c01cbd08bad")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName = "ContainedConfigurationSection", PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection/ConfigurationSectionProperty.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.PropagateCopyToLinkOnly, Multiplicity = DslModeling::Multiplicity.One)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection/ConfigurationSectionProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection/ConfigurationSectionProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionProperty ConfigurationSectionProperty
		{
			// DebuggerStepThrough makes the debugger step over this one-line accessor instead of
			// stopping inside it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role id picks the source end of this link. The direct cast throws if that
				// end holds some other element type. The element-side accessor in
				// ConfigurationSectionProperty uses "as" instead, so there a mismatch gives null.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionProperty)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId);
			}
			// Same step-over behaviour as the getter, so stepping through a role change stays in
			// the caller.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves this existing link's source end to another property instead of creating a
				// new link. After the move, the new property's ContainedConfigurationSection
				// returns this link's section. The old property no longer reaches that section
				// through this link, so its ConfigurationSectionName falls back to an empty string
				// unless another link gives it a section.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region ConfigurationSection domain role code

		/// <summary>
		/// ConfigurationSection domain role, opposite domain role ReferringConfigurationSectionProperty.
		/// </summary>
		[DslModeling::DomainObjectId("8cc90bdf-dee3-4abd-8032-1c8007315103")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName = "ReferringConfigurationSectionProperty", PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection/ConfigurationSection.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.ZeroOne)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection/ConfigurationSection.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection/ConfigurationSection.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSection ConfigurationSection
		{
			// DebuggerStepThrough keeps the debugger out of this accessor, as on the source role.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target end, the section being held, through
				// ConfigurationSectionDomainRoleId. As with the source role, the direct cast
				// throws if the target end holds something other than a ConfigurationSection.
				return (global::ConfigurationSectionDesigner.ConfigurationSection)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId);
			}
			// Same step-over behaviour on the setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Points this link at a different section. The property at the source end then
				// reports that section's Name as its ConfigurationSectionName. For example,
				// retargeting from a section named "a" to one named "b" changes the returned value
				// from "a" to "b", because the value is computed on each read and never stored.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion // ConfigurationSectionPropertyHasConfigurationSection domain relationship
}
