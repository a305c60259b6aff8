using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Relationship: ConfigurationElementHasElementProperties
	/// </summary>
	[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("12ffa767-778b-486d-a9a6-10d49f2fa642")]
	[DomainRelationship(
		IsEmbedding = true)]
	[System.CLSCompliant(true)]
	public class ConfigurationElementHasElementProperties : ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ConfigurationElementHasElementProperties relationship between ConfigurationElement (source) and ElementProperty (target).
		/// Constructor. 
		/// </summary>
		/// <param name="source">ConfigurationElement that plays the role of the source in ConfigurationElementHasElementProperties.</param>
		/// <param name="target">ElementProperty that plays the role of the target in ConfigurationElementHasElementProperties.</param>
		public ConfigurationElementHasElementProperties(ConfigurationElement source, ElementProperty target)
			: base(source!=null?source.Partition:null,
				new RoleAssignment[] {
					new RoleAssignment(ConfigurationElementDomainRoleId, source),
					new RoleAssignment(ElementPropertyDomainRoleId, target)
				},
				(PropertyAssignment[])null
			)
		{
		}

		/// <summary>
		/// Constructor. Populates all domain properties and relationship roles using explicit RoleAssignment instances.
		/// </summary>
		/// <param name="store">Store in which to create this instance</param>
		/// <param name="roleAssignments">Explicit RoleAssignment instances. Can be null or empty.</param>
		public ConfigurationElementHasElementProperties(Store store, params RoleAssignment[] roleAssignments)
			: base(store!=null?store.DefaultPartition:null,	roleAssignments, (PropertyAssignment[])null)
		{
		}

		/// <summary>
		/// Constructor. Populates all domain properties and relationship roles using explicit RoleAssignment and PropertyAssignment instances.
		/// </summary>
		/// <param name="store">Store in which to create this instance</param>
		/// <param name="roleAssignments">Explicit RoleAssignment instances. Can be null or empty if 'propertyAssignments' populates all necessary relationship roles.</param>
		/// <param name="propertyAssignments">Explicit PropertyAssignment instances. Can be null or empty if 'roleAssignments' populates all necessary role references.</param>
		public ConfigurationElementHasElementProperties(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(store!=null?store.DefaultPartition:null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor. Populates all domain properties and relationship roles using explicit RoleAssignment instances.
		/// </summary>
		/// <param name="partition">Partition in which to create this instance</param>
		/// <param name="roleAssignments">Explicit RoleAssignment instances. Can be null or empty.</param>
		public ConfigurationElementHasElementProperties(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, (PropertyAssignment[])null)
		{
		}

		/// <summary>
		/// Constructor. Populates all domain properties and relationship roles using explicit RoleAssignment and PropertyAssignment instances.
		/// </summary>
		/// <param name="partition">Partition in which to create this instance</param>
		/// <param name="roleAssignments">Explicit RoleAssignment instances. Can be null or empty if 'propertyAssignments' populates all necessary relationship roles.</param>
		/// <param name="propertyAssignments">Explicit PropertyAssignment instances. Can be null or empty if 'roleAssignments' populates all necessary role references.</param>
		public ConfigurationElementHasElementProperties(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Gets ConfigurationElementHasElementProperties's DomainClass id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x12ffa767, 0x778b, 0x486d, 0xa9, 0xa6, 0x10, 0xd4, 0x9f, 0x2f, 0xa6, 0x42);

		#endregion

		#region Role properties
		/// <summary>
		/// Gets or sets the ConfigurationElement that plays the source role of this link.
		/// </summary>
		[DomainRole(DomainRoleOrder.Source,
			PropertyName = "ElementProperties",
			PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationElementHasElementProperties/ConfigurationElement.PropertyDisplayName",
			PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer,
			Multiplicity = Multiplicity.ZeroMany
		)]
		[DomainObjectId("dd6504ef-77ca-4e58-80cd-35ce1245bcfd")]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementHasElementProperties/ConfigurationElement.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementHasElementProperties/ConfigurationElement.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual ConfigurationElement ConfigurationElement
		{
			[DebuggerStepThrough]
			get
			{
				// The cast assumes the store holds a ConfigurationElement in this role; it returns
				// null when the role is not yet assigned.
				return (ConfigurationElement)DomainRoleInfo.GetRolePlayer(this, ConfigurationElementDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Assigning a new player moves this link to another owner inside the current store
				// transaction; assigning outside a transaction fails in the modeling store.
				DomainRoleInfo.SetRolePlayer(this, ConfigurationElementDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the ElementProperties (0..many) of the given ConfigurationElement.
		/// </summary>
		[DebuggerStepThrough]
		public static LinkedElementCollection<ElementProperty> GetElementProperties(ConfigurationElement element)
		{
			// The collection is a live view over the links where this element plays the owning
			// role, so adding to it creates an embedding link and removing from it deletes that
			// link, which with PropagatesDelete also deletes the removed property.
			return new LinkedElementCollection<ElementProperty>(element, ConfigurationElementDomainRoleId);
		}

		/// <summary>
		/// Role ConfigurationElement.
		/// </summary>
		public static readonly Guid ConfigurationElementDomainRoleId = new Guid(0xdd6504ef, 0x77ca, 0x4e58, 0x80, 0xcd, 0x35, 0xce, 0x12, 0x45, 0xbc, 0xfd);

		/// <summary>
		/// Provides the ConfigurationElementHasElementProperties links whose source is the given ConfigurationElement
		/// </summary>
		/// <param name="configurationElementInstance">ConfigurationElement instance whose links to retrieve</param>
		/// <returns>List of links</returns>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ConfigurationElementHasElementProperties> GetLinksToElementProperties(ConfigurationElement configurationElementInstance)
		{
			// The returned collection is a snapshot of the links; deleting links while iterating
			// it does not change its contents.
			return DomainRoleInfo.GetElementLinks<ConfigurationElementHasElementProperties>(configurationElementInstance, ConfigurationElementDomainRoleId);
		}

		/// <summary>
		/// Gets the ConfigurationElementHasElementProperties link of the given ElementProperty, or null if there is none.
		/// </summary>
		[DebuggerStepThrough]
		public static ConfigurationElementHasElementProperties GetLinkToConfigurationElement(ElementProperty elementPropertyInstance)
		{
			IList<ConfigurationElementHasElementProperties> links = DomainRoleInfo.GetElementLinks<ConfigurationElementHasElementProperties>(elementPropertyInstance, ElementPropertyDomainRoleId);
			// The target role has multiplicity One, so a property in a consistent model has
			// exactly one owning link; zero links occurs for a property not yet embedded or during
			// a transaction, and then null is returned rather than throwing.
			return (links.Count == 0) ? null : links[0];
		}

		/// <summary>
		/// Provides links to ConfigurationElementHasElementProperties instances that relate 'ConfigurationElement' and 'ElementProperty'
		/// </summary>
		/// <param name="source">ConfigurationElement instance that plays the role of the source in ConfigurationElementHasElementProperties</param>
		/// <param name="target">ElementProperty instance that plays the role of the target in ConfigurationElementHasElementProperties</param>
		/// <returns>List of links</returns>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ConfigurationElementHasElementProperties> GetLinks(ConfigurationElement source, ElementProperty target)
		{
			// A fresh list is built so the caller gets a read-only copy that is unaffected by
			// later link changes in the store.
			List<ConfigurationElementHasElementProperties> ret = new List<ConfigurationElementHasElementProperties>();
			IList<ConfigurationElementHasElementProperties> all = DomainRoleInfo.GetElementLinks<ConfigurationElementHasElementProperties>(source, ConfigurationElementDomainRoleId);
			foreach (ConfigurationElementHasElementProperties linkInstance in all)
			{
				// Equals is called on target, so a null target throws NullReferenceException here,
				// but only when the source has at least one link to compare against; with no links
				// the result is empty.
				if (target.Equals(linkInstance.ElementProperty))
				{
					ret.Add(linkInstance);
				}
			}

			// An empty collection, not null, is returned when no link joins the two elements; with
			// a One-multiplicity target there is at most one match in a consistent model.
			return ret.AsReadOnly();
		}
		/// <summary>
		/// Get the first instance of ConfigurationElementHasElementProperties that relates the two specified model elements, or null if there is none.
		/// </summary>
		/// <param name="source">ConfigurationElement instance that plays the role of the source in ConfigurationElementHasElementProperties</param>
		/// <param name="target">ElementProperty instance that plays the role of the target in ConfigurationElementHasElementProperties</param>
		[DebuggerStepThrough]
		public static ConfigurationElementHasElementProperties GetLink(ConfigurationElement source, ElementProperty target)
		{
			IList<ConfigurationElementHasElementProperties> links = DomainRoleInfo.GetElementLinks<ConfigurationElementHasElementProperties>(source, ConfigurationElementDomainRoleId);
			foreach (ConfigurationElementHasElementProperties linkInstance in links)
			{
				// As in GetLinks, target is dereferenced rather than compared with ==, so passing
				// null throws once any link exists instead of returning null.
				if (target.Equals(linkInstance.ElementProperty))
				{
					return linkInstance;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets or sets the ElementProperty that plays the target role of this link.
		/// </summary>
		[DomainRole(DomainRoleOrder.Target,
			PropertyName = "ConfigurationElement",
			PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationElementHasElementProperties/ElementProperty.PropertyDisplayName",
			PropagatesDelete = true,
			PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy,
			Multiplicity = Multiplicity.One
		)]
		[DomainObjectId("b31a7e8b-3522-45d9-9f7c-346dbaa52f7f")]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementHasElementProperties/ElementProperty.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementHasElementProperties/ElementProperty.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual ElementProperty ElementProperty
		{
			[DebuggerStepThrough]
			get
			{
				// Returns null until the target role has been assigned, for example on a link
				// built from partial role assignments.
				return (ElementProperty)DomainRoleInfo.GetRolePlayer(this, ElementPropertyDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Reassigning the target makes another property the embedded child; the previous
				// child loses its owner, which the One multiplicity on this role forbids in a
				// valid model.
				DomainRoleInfo.SetRolePlayer(this, ElementPropertyDomainRoleId, value);
			}
		}

		/// <summary>
		/// Role ElementProperty.
		/// </summary>
		public static readonly Guid ElementPropertyDomainRoleId = new Guid(0xb31a7e8b, 0x3522, 0x45d9, 0x9f, 0x7c, 0x34, 0x6d, 0xba, 0xa5, 0x2f, 0x7f);

		#endregion

	#region Role navigation methods
		/// <summary>
		/// Gets the ConfigurationElement that owns the given ElementProperty.
		/// </summary>
		[DebuggerStepThrough]
		public static ConfigurationElement GetConfigurationElement(ElementProperty element)
		{
			// The as cast yields null both when the property has no owner and when the linked
			// element is of another type, so callers cannot tell those two cases apart.
			return DomainRoleInfo.GetLinkedElement(element, ElementPropertyDomainRoleId) as ConfigurationElement;
		}

		/// <summary>
		/// Sets the ConfigurationElement that owns the given ElementProperty.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetConfigurationElement(ElementProperty element, ConfigurationElement newConfigurationElement)
		{
			// SetLinkedElement replaces the single owning link for a One-multiplicity role;
			// because the relationship is an embedding, this moves the property to the new element
			// rather than sharing it.
			DomainRoleInfo.SetLinkedElement(element, ElementPropertyDomainRoleId, newConfigurationElement);
		}

	#endregion
	}
}
