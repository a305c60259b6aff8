/*
 * Defines the element link that joins a configuration type, in the source role, to its base class,
 * in the target role, inside the modeling store. The source role is ZeroOne and appears on the
 * derived type as BaseClass. The target role is ZeroMany and appears on the base as
 * DerivedClasses, so a base can have many derived types while each type has at most one base.
 * BaseConfigurationType passes the role ids declared here to DomainRoleInfo for its BaseClass and
 * DerivedClasses accessors. Both static helpers start from the source side: GetLinkToBaseClass
 * returns the single link or null, and GetLinks keeps only the links whose target matches. Copying
 * an element is not propagated over either role.
 */
using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region BaseConfigurationTypeHasBaseClass domain relationship

	/// <summary>
	/// DomainRelationship BaseConfigurationTypeHasBaseClass.
	/// Reference from a configuration type to its base class. A type has at most one base class.
	/// </summary>
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("358cd670-47bb-42a3-b883-9d92943bb690")]
	[DslModeling::DomainRelationship]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	public class BaseConfigurationTypeHasBaseClass : DslModeling::ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// BaseConfigurationTypeHasBaseClass domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x358cd670, 0x47bb, 0x42a3, 0xb8, 0x83, 0x9d, 0x92, 0x94, 0x3b, 0xb6, 0x90);

		/// <summary>
		/// BaseConfigurationTypeHasBaseClass domain relationship id / SourceBaseConfigurationType domain role id.
		/// </summary>
		public static readonly global::System.Guid SourceBaseConfigurationTypeDomainRoleId = new global::System.Guid(0xe2748907, 0xe58a, 0x47b5, 0xb6, 0x6b, 0x8a, 0xd8, 0x55, 0x2e, 0x1a, 0x67);

		/// <summary>
		/// BaseConfigurationTypeHasBaseClass domain relationship id / TargetBaseConfigurationType domain role id.
		/// </summary>
		public static readonly global::System.Guid TargetBaseConfigurationTypeDomainRoleId = new global::System.Guid(0x4667d8ed, 0xab6a, 0x45e9, 0x85, 0xc0, 0xb3, 0x78, 0xa0, 0x9a, 0xc7, 0x55);

		/// <summary>
		/// Constructor
		/// Creates a BaseConfigurationTypeHasBaseClass link in the same Partition as the given BaseConfigurationType
		/// </summary>
		/// <param name="source">BaseConfigurationType to use as the source of the relationship.</param>
		/// <param name="target">BaseConfigurationType to use as the target of the relationship.</param>
		public BaseConfigurationTypeHasBaseClass(global::ConfigurationSectionDesigner.BaseConfigurationType source, global::ConfigurationSectionDesigner.BaseConfigurationType target)
			: base((source != null ? source.Partition : null), new DslModeling::RoleAssignment[]{new DslModeling::RoleAssignment(global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId, source), new DslModeling::RoleAssignment(global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.TargetBaseConfigurationTypeDomainRoleId, target)}, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		public BaseConfigurationTypeHasBaseClass(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		/// <param name="propertyAssignments">List of properties assignments to set on the new link.</param>
		public BaseConfigurationTypeHasBaseClass(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region SourceBaseConfigurationType domain role code

		/// <summary>
		/// SourceBaseConfigurationType domain role, opposite domain role BaseClass.
		/// </summary>
		[DslModeling::DomainObjectId("e2748907-e58a-47b5-b66b-8ad8552e1a67")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName = "BaseClass", PropertyDisplayNameKey = "ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass/SourceBaseConfigurationType.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.ZeroOne)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass/SourceBaseConfigurationType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass/SourceBaseConfigurationType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.BaseConfigurationType SourceBaseConfigurationType
		{
			// DebuggerStepThrough makes the debugger step over this accessor rather than into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The source player is the derived type, the element whose BaseClass points
				// through this link. The direct cast, unlike the `as` used in
				// BaseConfigurationType, throws InvalidCastException rather than returning null if
				// the player is not a BaseConfigurationType.
				return (global::ConfigurationSectionDesigner.BaseConfigurationType)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves the link's starting end to another type while keeping the link itself and
				// its target, so a different type becomes the one deriving from the same base.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId, value);
			}
		}
		#endregion
		#region TargetBaseConfigurationType domain role code

		/// <summary>
		/// TargetBaseConfigurationType domain role, opposite domain role DerivedClasses.
		/// </summary>
		[DslModeling::DomainObjectId("4667d8ed-ab6a-45e9-85c0-b378a09ac755")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName = "DerivedClasses", PropertyDisplayNameKey = "ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass/TargetBaseConfigurationType.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.ZeroMany)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass/TargetBaseConfigurationType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass/TargetBaseConfigurationType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.BaseConfigurationType TargetBaseConfigurationType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The target player is the base class, the element that lists the source among its
				// DerivedClasses.
				return (global::ConfigurationSectionDesigner.BaseConfigurationType)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.TargetBaseConfigurationTypeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Repoints the derived type at another base through the same link instead of
				// deleting it and creating a new one.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.TargetBaseConfigurationTypeDomainRoleId, value);
			}
		}
		#endregion
		#region BaseClass role accessors

		/// <summary>
		/// Gets the link to BaseClass, or null when there is none.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass GetLinkToBaseClass(global::ConfigurationSectionDesigner.BaseConfigurationType baseConfigurationTypeInstance)
		{
			// Asks for the links in which the instance plays the source role, which gives the
			// instance's own link up to its base. Links from types that derive from the instance
			// are in the target role and are not included.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass> links = DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass>(baseConfigurationTypeInstance, global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId);
			// The ZeroOne multiplicity of the source role allows at most one link. Debug.Assert is
			// active only in debug builds, so in a release build a second link goes unreported and
			// only the first is returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SourceBaseConfigurationType not obeyed.");
			// A type with no base class has no source link, so the empty case returns null instead
			// of indexing into an empty list.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// Example: if type A derives from B, A has exactly one source link, and
				// GetLinkToBaseClass(A) returns the A-to-B link. GetLinkToBaseClass(B) returns
				// null unless B has a base of its own.
				return links[0];
			}
		}
		#endregion
		#region Source-target link accessors

		/// <summary>
		/// Gets the links between the specified <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass> GetLinks(global::ConfigurationSectionDesigner.BaseConfigurationType source, global::ConfigurationSectionDesigner.BaseConfigurationType target)
		{
			// A new list is built on every call, so the collection returned to the caller does not
			// change when links are later added or removed.
			global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass> outLinks = new global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass>();
			// Only links that leave the source are scanned. Because the source role is ZeroOne, a
			// valid model gives at most one candidate, so the result holds zero links or one.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass> links = DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass>(source, global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId);
			// Example: with A deriving from B, GetLinks(A, B) scans A's single link and keeps it.
			// GetLinks(B, A) scans B's own base links, finds none that point to A, and returns an
			// empty collection.
			foreach (global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass link in links)
			{
				// The comparison calls Equals on target for each candidate link, so a null target
				// throws NullReferenceException when source has a base link. When source has no
				// base link, the loop body never runs and the result is empty.
				if (target.Equals(link.TargetBaseConfigurationType))
				{
					outLinks.Add(link);
				}
			}
			// AsReadOnly wraps the list, so callers cannot add or remove entries through the
			// returned collection.
			return outLinks.AsReadOnly();
		}
		#endregion
	}
	#endregion // BaseConfigurationTypeHasBaseClass domain relationship
}
