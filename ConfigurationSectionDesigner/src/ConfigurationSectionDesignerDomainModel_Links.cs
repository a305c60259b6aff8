using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionGroupHasConfigurationSectionGroupProperties : ElementLink
	/// <summary>
	/// DomainRelationship ConfigurationSectionGroupHasConfigurationSectionGroupProperties.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[DomainObjectId("61e3af3d-d9c2-4bcb-a602-0a1c8b938c39")]
	[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	public class ConfigurationSectionGroupHasConfigurationSectionGroupProperties : ElementLink
	{
		#region Constructor, domain properties
		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionGroupProperties domain class id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x61e3af3d, 0xd9c2, 0x4bcb, 0xa6, 0x02, 0x0a, 0x1c, 0x8b, 0x93, 0x8c, 0x39);
		#region Constructor
		/// <summary>
		/// Creates link between objects of ConfigurationSectionGroup and ConfigurationSectionGroupProperty type in the same Partition.
		/// </summary>
		/// <param name="source">Link source.</param>
		/// <param name="target">Link target.</param>
		public ConfigurationSectionGroupHasConfigurationSectionGroupProperties(global::ConfigurationSectionDesigner.ConfigurationSectionGroup source, global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty target) :
				base((source != null ? source.Partition : null), new RoleAssignment[] {
					new RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId, source), 
					new RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId, target)}, null) 
		{
		}
		/// <summary>
		/// Creates link between source and target objects in the store partition.
		/// </summary>
		/// <param name="store">Store.</param>
		/// <param name="roleAssignments">Role assignments (source + target).</param>
		public ConfigurationSectionGroupHasConfigurationSectionGroupProperties(Store store, params RoleAssignment[] roleAssignments) :
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, null)
		{
		}
		/// <summary> 
		/// Creates link between source and target objects in the store partition with property assignments.
		/// </summary>
		/// <param name="store"> New instance is attached to this Store.</param>
		/// <param name="roleAssignments"> Role assignments for this relationship (source + target).</param>
		/// <param name="propertyAssignments"> Property assignments for new instance.</param>
		public ConfigurationSectionGroupHasConfigurationSectionGroupProperties(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments) :
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Creates link between source and target objects in the <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="roleAssignments">Role assignments (source + target).</param>
		public ConfigurationSectionGroupHasConfigurationSectionGroupProperties(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary> 
		/// Creates link between source and target objects in the <paramref name="partition"/> Partition with property assignments.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="roleAssignments">Role assignments for this relationship (source + target).</param>
		/// <param name="propertyAssignments">Property assignments for new instance.</param>
		public ConfigurationSectionGroupHasConfigurationSectionGroupProperties(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionGroup : ConfigurationSectionGroup
		/// <summary>
		/// The DomainRole that plays the role of the source in a ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationship.
		/// The ConfigurationSectionGroupProperties are the target of these links.
		/// </summary>
		public static readonly Guid ConfigurationSectionGroupDomainRoleId = new Guid(0xbde62e92, 0xe0ea, 0x483b, 0xbe, 0x95, 0x4f, 0xd0, 0x2c, 0x91, 0x0e, 0x5b);
		/// <summary>
		/// The ConfigurationSectionGroup instance that is the source of ConfigurationSectionGroupProperties links.
		/// </summary>
		[DomainObjectId("bde62e92-e0ea-483b-be95-4fd02c910e5b")]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties/ConfigurationSectionGroup.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties/ConfigurationSectionGroup.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="ConfigurationSectionGroupProperties", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties/ConfigurationSectionGroup.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = Multiplicity.ZeroMany)]
		public virtual ConfigurationSectionGroup ConfigurationSectionGroup
		{
			// This is the embedding parent role. ZeroMany lets a group own any number of
			// properties. Copying a group also copies each of these links and the property at the
			// other end.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role is declared on ConfigurationSectionGroup, so the player stored for it
				// is cast back to that type.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionGroup)DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a new player moves this existing link to another group instead of
				// creating a new link. Like every store change, it must run inside an open store
				// transaction.
				DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId, value);
			}
		}
		
		#endregion
		#region ConfigurationSectionGroupProperty : ConfigurationSectionGroupProperty
		/// <summary>
		/// The DomainRole that plays the role of the target in a ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationship.
		/// The ConfigurationSectionGroup is the source of these links.
		/// </summary>
		public static readonly Guid ConfigurationSectionGroupPropertyDomainRoleId = new Guid(0xa75ab573, 0x5a61, 0x45bc, 0xa0, 0x94, 0x96, 0xe1, 0xa4, 0x17, 0x1c, 0x6f);
		/// <summary>
		/// The ConfigurationSectionGroupProperty instance that is the target of ConfigurationSectionGroupProperties links.
		/// </summary>
		[DomainObjectId("a75ab573-5a61-45bc-a094-96e1a4171c6f")]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties/ConfigurationSectionGroupProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties/ConfigurationSectionGroupProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="ConfigurationSectionGroup", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties/ConfigurationSectionGroupProperty.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Multiplicity.One)]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty ConfigurationSectionGroupProperty
		{
			// Deleting a link of this relationship also deletes this property, because its role
			// propagates delete. Copying a property on its own copies neither its owning link nor
			// its group.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role is declared on ConfigurationSectionGroupProperty, so the player stored
				// for it is cast back to that type.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty)DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigning this end moves the link to a different property and leaves the group
				// end as it is.
				DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region ConfigurationSectionGroup instances
		/// <summary>
		/// Get the LinkedElementCollection&lt;ConfigurationSectionGroupProperty&gt; representing the ConfigurationSectionGroupProperty that are targets related to <paramref name="element"/> via a ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationship.
		/// </summary>
		/// <param name="element">ConfigurationSectionGroup instance that is the source of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty> GetConfigurationSectionGroupProperties(global::ConfigurationSectionDesigner.ConfigurationSectionGroup element)
		{
			// The returned collection is live. It reflects later link changes, and adding or
			// removing items creates or deletes links of this relationship. Like any store change,
			// that must happen inside a store transaction.
			return ModelElement.GetRoleCollection<LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty>, global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty>(element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId);
		}
		
		/// <summary>
		/// Get the read-only list of links related to <paramref name="configurationSectionGroupInstance"/> via a ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationship.
		/// </summary>
		/// <param name="configurationSectionGroupInstance">ConfigurationSectionGroup instance that is the source of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties> GetLinksToConfigurationSectionGroupProperties(global::ConfigurationSectionDesigner.ConfigurationSectionGroup configurationSectionGroupInstance)
		{
			// Unlike the collection above, this returns the link objects themselves in read-only
			// form. Callers can inspect each link without changing the set of links.
			return DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties>(configurationSectionGroupInstance, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId);
		}
		#endregion
		#region ConfigurationSectionGroupProperty instances
		/// <summary>
		/// Get the ConfigurationSectionGroup related to <paramref name="element"/> via a ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationship.
		/// </summary>
		/// <param name="element">ConfigurationSectionGroupProperty instance that is the target of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionGroup GetConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty element)
		{
			// The property plays the target role, so the opposite player is its owning group. The
			// as cast gives null when the property has no owning link.
			return DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionGroup;
		}
		
		/// <summary>
		/// Set the ConfigurationSectionGroup related to <paramref name="element"/> via a ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationship.
		/// </summary>
		/// <param name="element">ConfigurationSectionGroupProperty instance that is the target of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		/// <param name="newConfigurationSectionGroup">ConfigurationSectionGroup instance that is the source of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty element, global::ConfigurationSectionDesigner.ConfigurationSectionGroup newConfigurationSectionGroup)
		{
			// A property can have only one owning group, so this replaces the property's current
			// owning link rather than adding a second one.
			DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId, newConfigurationSectionGroup);
		}
		
		/// <summary>
		/// Get the link related to <paramref name="configurationSectionGroupPropertyInstance"/> via a ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationship.
		/// </summary>
		/// <param name="configurationSectionGroupPropertyInstance">ConfigurationSectionGroupProperty instance that is the target of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties GetLinkToConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty configurationSectionGroupPropertyInstance)
		{
			// The links are read from the property's side, where the property plays the target
			// role of the owning relationship.
			IList<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties> links = DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties>(configurationSectionGroupPropertyInstance, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId);
			// The property role has multiplicity One, so a property belongs to at most one group
			// through this relationship. Only debug builds run this check. A release build that
			// finds several links returns the first one without warning.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ConfigurationSectionGroupProperty not obeyed.");
			// Zero links is a valid state, for example after the owning link has been deleted, so
			// callers must handle a null result.
			return links.Count > 0 ? links[0] : null;
		}
		#endregion
		#region ConfigurationSectionGroup/ConfigurationSectionGroupProperty pairs
		/// <summary>
		/// Get the read-only list of ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationships between <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		/// <param name="source">ConfigurationSectionGroup instance that is the source of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		/// <param name="target">ConfigurationSectionGroupProperty instance that is the target of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties> GetLinks(global::ConfigurationSectionDesigner.ConfigurationSectionGroup source, global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty target)
		{
			// A new list is built on every call, so the result is a snapshot. Links added to or
			// removed from the store afterwards do not show up in it.
			List<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties> pairedLinks = new List<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties>();
			// Only links where source plays the group role are read, one for each property the
			// group owns.
			IList<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties> links = DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties>(source, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties link in links)
			{
				// The target is dereferenced for every link, so callers pass a non-null target.
				// Matching uses Equals on the property at the far end of each link, not on the
				// link itself.
				if (target.Equals(link.ConfigurationSectionGroupProperty))
				{
					pairedLinks.Add(link);
				}
			}
			// The result is empty when no link joins the pair. It holds more than one entry only
			// if the store holds several links between the same group and property.
			return pairedLinks.AsReadOnly();
		}
		/// <summary>
		/// Gets the link related to <paramref name="source"/> and <paramref name="target"/> via the ConfigurationSectionGroupHasConfigurationSectionGroupProperties relationship.
		/// </summary>
		/// <param name="source">ConfigurationSectionGroup instance that is the source of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		/// <param name="target">ConfigurationSectionGroupProperty instance that is the target of ConfigurationSectionGroupHasConfigurationSectionGroupProperties links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties GetLink(global::ConfigurationSectionDesigner.ConfigurationSectionGroup source, global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty target)
		{
			// Only links where source plays the group role are searched. The scan stops at the
			// first link whose property equals target.
			IList<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties> links = DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties>(source, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties link in links)
			{
				if (target.Equals(link.ConfigurationSectionGroupProperty))
				{
					return link;
				}
			}
			// Null means the two elements are not joined by this relationship.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion
	#region ConfigurationSectionGroupPropertyHasConfigurationSectionGroup : ElementLink
	/// <summary>
	/// DomainRelationship ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute]
	[CLSCompliant(true)]
	[DomainObjectId("b168b5ae-d730-494c-90a0-ef7e06bcb125")]
	[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationSectionGroupPropertyHasConfigurationSectionGroup : ElementLink
	{
		#region Constructor, domain properties
		/// <summary>
		/// ConfigurationSectionGroupPropertyHasConfigurationSectionGroup domain class id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xb168b5ae, 0xd730, 0x494c, 0x90, 0xa0, 0xef, 0x7e, 0x06, 0xbc, 0xb1, 0x25);
		#region Constructor
		/// <summary>
		/// Creates link between objects of ConfigurationSectionGroupProperty and ConfigurationSectionGroup type in the same Partition.
		/// </summary>
		/// <param name="source">Link source.</param>
		/// <param name="target">Link target.</param>
		public ConfigurationSectionGroupPropertyHasConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty source, global::ConfigurationSectionDesigner.ConfigurationSectionGroup target) :
				base((source != null ? source.Partition : null), new RoleAssignment[] {
					new RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId, source), 
					new RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId, target)}, null) 
		{
		}
		/// <summary>
		/// Creates link between source and target objects in the store partition.
		/// </summary>
		/// <param name="store">Store.</param>
		/// <param name="roleAssignments">Role assignments (source + target).</param>
		public ConfigurationSectionGroupPropertyHasConfigurationSectionGroup(Store store, params RoleAssignment[] roleAssignments) :
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, null)
		{
		}
		/// <summary> 
		/// Creates link between source and target objects in the store partition with property assignments.
		/// </summary>
		/// <param name="store"> New instance is attached to this Store.</param>
		/// <param name="roleAssignments"> Role assignments for this relationship (source + target).</param>
		/// <param name="propertyAssignments"> Property assignments for new instance.</param>
		public ConfigurationSectionGroupPropertyHasConfigurationSectionGroup(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments) :
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Creates link between source and target objects in the <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="roleAssignments">Role assignments (source + target).</param>
		public ConfigurationSectionGroupPropertyHasConfigurationSectionGroup(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary> 
		/// Creates link between source and target objects in the <paramref name="partition"/> Partition with property assignments.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="roleAssignments">Role assignments for this relationship (source + target).</param>
		/// <param name="propertyAssignments">Property assignments for new instance.</param>
		public ConfigurationSectionGroupPropertyHasConfigurationSectionGroup(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionGroupProperty : ConfigurationSectionGroupProperty
		/// <summary>
		/// The DomainRole that plays the role of the source in a ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// The ConfigurationSectionGroup is the target of these links.
		/// </summary>
		public static readonly Guid ConfigurationSectionGroupPropertyDomainRoleId = new Guid(0x39cde385, 0xa63e, 0x424e, 0xaf, 0x55, 0x2e, 0x70, 0xdf, 0x24, 0xd7, 0xa2);
		/// <summary>
		/// The ConfigurationSectionGroupProperty instance that is the source of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.
		/// </summary>
		[CategoryResource("ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup/ConfigurationSectionGroupProperty.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("39cde385-a63e-424e-af55-2e70df24d7a2")]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup/ConfigurationSectionGroupProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup/ConfigurationSectionGroupProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="ContainedConfigurationSectionGroup", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup/ConfigurationSectionGroupProperty.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagateCopyToLinkOnly, Multiplicity = Multiplicity.One)]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty ConfigurationSectionGroupProperty
		{
			// The source role has multiplicity One and propagates copy to the link only. Copying a
			// property copies this link but not the group at its other end.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Both relationships declare role ids with the same names but different values.
				// Each access is therefore qualified with the relationship class, and an id from
				// one relationship must never be passed for the other.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty)DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a new property moves this link to that property, and the group end
				// stays as it is. Like every store change, it must run inside a store transaction.
				DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId, value);
			}
		}

		#endregion
		#region ConfigurationSectionGroup : ConfigurationSectionGroup
		/// <summary>
		/// The DomainRole that plays the role of the target in a ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// The ConfigurationSectionGroupProperty is the source of these links.
		/// </summary>
		public static readonly Guid ConfigurationSectionGroupDomainRoleId = new Guid(0x4667c6a9, 0xf024, 0x4a0f, 0xb1, 0x14, 0x8d, 0x4e, 0x29, 0x6c, 0x05, 0xc6);
		/// <summary>
		/// The ConfigurationSectionGroup instance that is the target of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.
		/// </summary>
		[DomainObjectId("4667c6a9-f024-4a0f-b114-8d4e296c05c6")]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup/ConfigurationSectionGroup.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup/ConfigurationSectionGroup.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="ReferringConfigurationSectionGroup", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup/ConfigurationSectionGroup.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Multiplicity.ZeroOne)]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionGroup ConfigurationSectionGroup
		{
			// This relationship is not embedding, and neither role propagates delete, so removing
			// a link leaves both the property and the group in the model. ZeroOne means a group is
			// referred to by at most one property.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role is declared on ConfigurationSectionGroup, so the player stored for it
				// is cast back to that type.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionGroup)DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a new group moves this link to that group. Because a group accepts at
				// most one referring property, the new group must not already have a link of this
				// relationship.
				DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId, value);
			}
		}
		
		#endregion
		#region ConfigurationSectionGroupProperty instances
		/// <summary>
		/// Get the ConfigurationSectionGroup related to <paramref name="element"/> via a ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// </summary>
		/// <param name="element">ConfigurationSectionGroupProperty instance that is the source of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionGroup GetContainedConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty element)
		{
			// The first argument is the role the element plays, not the role being asked for. The
			// property plays the source role here, so the call returns the group at the target
			// end, or null when there is no link.
			return DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionGroup;
		}
		
		/// <summary>
		/// Set the ConfigurationSectionGroup related to <paramref name="element"/> via a ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// </summary>
		/// <param name="element">ConfigurationSectionGroupProperty instance that is the source of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		/// <param name="newConfigurationSectionGroup">ConfigurationSectionGroup instance that is the target of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetContainedConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty element, global::ConfigurationSectionDesigner.ConfigurationSectionGroup newConfigurationSectionGroup)
		{
			// The property's role has multiplicity One, so this replaces the property's current
			// contained group link rather than adding a second one.
			DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId, newConfigurationSectionGroup);
		}
		
		/// <summary>
		/// Get the link related to <paramref name="configurationSectionGroupPropertyInstance"/> via a ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// </summary>
		/// <param name="configurationSectionGroupPropertyInstance">ConfigurationSectionGroupProperty instance that is the source of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup GetLinkToContainedConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty configurationSectionGroupPropertyInstance)
		{
			IList<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup> links = DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup>(configurationSectionGroupPropertyInstance, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId);
			// The source role is declared One, yet this lookup still returns null when the
			// property has no link. The assertion catches a second link in debug builds only.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ConfigurationSectionGroupProperty not obeyed.");
			// With exactly one link, that link is returned. With none, the result is null.
			return links.Count > 0 ? links[0] : null;
		}
		#endregion
		#region ConfigurationSectionGroup instances
		/// <summary>
		/// Get the ConfigurationSectionGroupProperty related to <paramref name="element"/> via a ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// </summary>
		/// <param name="element">ConfigurationSectionGroup instance that is the target of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty GetReferringConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroup element)
		{
			// Returns the ConfigurationSectionGroupProperty whose link targets element, or null
			// when no property refers to it.
			return DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty;
		}
		
		/// <summary>
		/// Set the ConfigurationSectionGroupProperty related to <paramref name="element"/> via a ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// </summary>
		/// <param name="element">ConfigurationSectionGroup instance that is the target of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		/// <param name="newConfigurationSectionGroupProperty">ConfigurationSectionGroupProperty instance that is the source of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetReferringConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroup element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty newConfigurationSectionGroupProperty)
		{
			// A group can be referred to by at most one property, so this replaces the group's
			// current link rather than adding another one.
			DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId, newConfigurationSectionGroupProperty);
		}
		
		/// <summary>
		/// Get the link related to <paramref name="configurationSectionGroupInstance"/> via a ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// </summary>
		/// <param name="configurationSectionGroupInstance">ConfigurationSectionGroup instance that is the target of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup GetLinkToReferringConfigurationSectionGroup(global::ConfigurationSectionDesigner.ConfigurationSectionGroup configurationSectionGroupInstance)
		{
			// The links are read from the group's side, where the group plays the target role of
			// this relationship.
			IList<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup> links = DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup>(configurationSectionGroupInstance, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId);
			// The group role is ZeroOne, so a second link breaks the declared multiplicity. Only
			// debug builds check this. Release builds return the first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ConfigurationSectionGroup not obeyed.");
			// A null result means no property refers to this group.
			return links.Count > 0 ? links[0] : null;
		}
		#endregion
		#region ConfigurationSectionGroupProperty/ConfigurationSectionGroup pairs
		/// <summary>
		/// Get the read-only list of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationships between <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		/// <param name="source">ConfigurationSectionGroupProperty instance that is the source of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		/// <param name="target">ConfigurationSectionGroup instance that is the target of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup> GetLinks(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty source, global::ConfigurationSectionDesigner.ConfigurationSectionGroup target)
		{
			List<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup> pairedLinks = new List<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup>();
			// Links are taken from the property's side. Because that role is One, this list has at
			// most one entry when the model keeps its multiplicity.
			IList<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup> links = DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup>(source, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup link in links)
			{
				// The same non-null rule for target applies here. The comparison is against the
				// group at the target end of each link.
				if (target.Equals(link.ConfigurationSectionGroup))
				{
					pairedLinks.Add(link);
				}
			}
			// The result is empty when the property does not contain target. It is a snapshot and
			// does not follow later store changes.
			return pairedLinks.AsReadOnly();
		}
		
		/// <summary>
		/// Gets the link related to <paramref name="source"/> and <paramref name="target"/> via the ConfigurationSectionGroupPropertyHasConfigurationSectionGroup relationship.
		/// </summary>
		/// <param name="source">ConfigurationSectionGroupProperty instance that is the source of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		/// <param name="target">ConfigurationSectionGroup instance that is the target of ConfigurationSectionGroupPropertyHasConfigurationSectionGroup links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup GetLink(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty source, global::ConfigurationSectionDesigner.ConfigurationSectionGroup target)
		{
			// As in GetLinks, the search starts from the property's side, so at most one link is
			// expected to be examined.
			IList<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup> links = DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup>(source, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup link in links)
			{
				if (target.Equals(link.ConfigurationSectionGroup))
				{
					return link;
				}
			}
			// Null means the property does not contain this group through this relationship.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion
}
