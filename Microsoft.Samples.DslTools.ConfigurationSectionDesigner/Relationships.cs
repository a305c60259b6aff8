using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.Samples.DslTools.ConfigurationSectionDesigner;
using Microsoft.VisualStudio.Modeling.Validation;
namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	/// <summary>
	/// ConfigurationElement links contain AttributeProperty elements
	/// </summary>
	[DisplayNameResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("5770271a-b8f0-4768-9598-e0025796fa76")]
	[DomainRelationship(IsEmbedding=true)]
	[CLSCompliant(true)]
	public class ConfigurationElementHasAttributeProperties : ElementLink
	{
		#region Constructor
		/// <summary>
		/// ConfigurationElement links contain AttributeProperty elements
		/// ConfigurationElementHasAttributeProperties domain relationship.
		/// </summary>
		/// <param name="source">Instance of ConfigurationElement playing the role of source in a ConfigurationElementHasAttributeProperties relationship.</param>
		/// <param name="target">Instance of AttributeProperty playing the role of target in a ConfigurationElementHasAttributeProperties relationship.</param>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement source, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty target)
			: base(source != null ? source.Partition : null, new RoleAssignment[]{new RoleAssignment(ConfigurationElementDomainRoleId, source), new RoleAssignment(AttributePropertyDomainRoleId, target)}, null)
		{
		}
		
		/// <summary>
		/// ConfigurationElement links contain AttributeProperty elements
		/// ConfigurationElementHasAttributeProperties domain relationship.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartition : null), roleAssignments, null)
		{
		}
		
		/// <summary>
		/// ConfigurationElement links contain AttributeProperty elements
		/// ConfigurationElementHasAttributeProperties domain relationship.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id assignments for the new link.</param>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.VisualStudio.Modeling.Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// ConfigurationElement links contain AttributeProperty elements
		/// ConfigurationElementHasAttributeProperties domain relationship.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.VisualStudio.Modeling.Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// ConfigurationElement links contain AttributeProperty elements
		/// ConfigurationElementHasAttributeProperties domain relationship.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id assignments for the new link.</param>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.VisualStudio.Modeling.Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties
		#region ConfigurationElement domain property code
		/// <summary>
		/// Gets or sets the value of ConfigurationElement property.
		/// </summary>
		[DisplayNameResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/ConfigurationElement.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/ConfigurationElement.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = @"AttributeProperties", PropertyDisplayNameKey = @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/ConfigurationElement.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		[DomainObjectId("d531d4e7-5eef-4bd6-a989-37da3aa0ef57")]
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement ConfigurationElement
		{
			[DebuggerStepThrough]
			get
			{
				// The cast assumes the source role player is a ConfigurationElement. The role id
				// fixes that type, so any other kind of element here would throw
				// InvalidCastException.
				return ((global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement)(DomainRoleInfo.GetRolePlayer(this, ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId)));
			}
			[DebuggerStepThrough]
			set
			{
				// Changing the source role player re-parents the embedded property to another
				// element without deleting and recreating the link.
				DomainRoleInfo.SetRolePlayer(this, ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the value of ConfigurationElement property.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement GetConfigurationElement(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty element)
		{
			// The lookup is keyed on the AttributeProperty role, so it walks from the property
			// back to its owner. The target role has multiplicity One, so at most one element
			// comes back. The "as" cast yields null rather than throwing when there is no owner.
			return DomainRoleInfo.GetLinkedElement(element, ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId) as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement;
		}
		
		/// <summary>
		/// Sets the value of ConfigurationElement property.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetConfigurationElement(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty element, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement newConfigurationElement)
		{
			// Setting by the AttributeProperty role replaces the property's single owning link,
			// because that role has multiplicity One. Since the relationship embeds, this moves
			// the property to the new element rather than giving it a second owner.
			DomainRoleInfo.SetLinkedElement(element, ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId, newConfigurationElement);
		}		
		#endregion
		#region AttributeProperty domain property code
		
		/// <summary>
		/// Gets or sets the value of AttributeProperty property.
		/// </summary>
		[DisplayNameResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/AttributeProperty.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/AttributeProperty.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = @"ConfigurationElement", PropertyDisplayNameKey = @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/AttributeProperty.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = true, Multiplicity = Multiplicity.One)]
		[DomainObjectId("e0a7c246-6b21-47e4-b537-a23bfef86401")]
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty AttributeProperty
		{
			[DebuggerStepThrough]
			get
			{
				// The target role is marked PropagatesDelete and PropagatesCopy. Deleting or
				// copying the owning ConfigurationElement therefore deletes or copies this
				// AttributeProperty along with it.
				return ((global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty)(DomainRoleInfo.GetRolePlayer(this, ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId)));
			}
			[DebuggerStepThrough]
			set
			{
				// Swapping the embedded AttributeProperty on an existing link leaves the previous
				// property without an owner, even though its role requires exactly one.
				DomainRoleInfo.SetRolePlayer(this, ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the collection of relationships where this element is playing the role AttributeProperties.
		/// </summary>
		[DebuggerStepThrough]
		public static LinkedElementCollection<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty> GetAttributeProperties(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement element)
		{
			// The collection is keyed on the ConfigurationElement (source) role, so it lists the
			// element's owned properties in link order. It is live over the store: adding to it
			// creates embedding links, and removing from it deletes those links.
			return new LinkedElementCollection<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty>(element, ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId);
		}
		#endregion
		#endregion
		#region Convenience relationship methods
		#region ConfigurationElementHasAttributeProperties relationship methods
		/// <summary>
		/// Gets the collection of ConfigurationElementHasAttributeProperties links where
		/// ConfigurationElement instance is element.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> GetLinksToAttributeProperties(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement configurationElementInstance)
		{
			// Returns the link objects rather than the properties, so callers can reach the link
			// itself. The collection is empty, not null, when the element has no attribute
			// properties.
			return DomainRoleInfo.GetElementLinks<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties>(configurationElementInstance, ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId);
		}
		/// <summary>
		/// Gets the ConfigurationElementHasAttributeProperties link where
		/// AttributeProperty instance is attributePropertyInstance.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties GetLinkToConfigurationElement(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty attributePropertyInstance)
		{
			// An AttributeProperty has at most one owning link because its role has multiplicity
			// One. Taking the first link is therefore exact, and an empty list means the property
			// is not yet owned by any element.
			IList<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> links = DomainRoleInfo.GetElementLinks<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties>(attributePropertyInstance, AttributePropertyDomainRoleId);
			// Returns null for an unowned property instead of throwing, so callers must check the
			// result before use.
			return links.Count == 0? null : (global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties)links[0];
		}
		
		/// <summary>
		/// Gets collection of links for ConfigurationElementHasAttributeProperties for the specified source and target.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> GetLinks(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement source, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty target)
		{
			// The result is a new list. Links created or deleted after the call do not change it,
			// unlike the live collection returned by GetAttributeProperties.
			List<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> links = new List<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties>();
			IList<ConfigurationElementHasAttributeProperties> elements = DomainRoleInfo.GetElementLinks<ConfigurationElementHasAttributeProperties>(source, ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId);
			foreach (ConfigurationElementHasAttributeProperties link in elements)
			{
				// Calling Equals on target throws NullReferenceException when target is null, even
				// if source has no links at all. The comparison is by the target role player, so
				// only links to this exact property are collected.
				if (target.Equals(link.AttributeProperty))
				{
					links.Add(link);
				};
			}
			// The list is read-only and is empty, not null, when source has no matching link.
			return links.AsReadOnly();
		}
		
		/// <summary>
		/// Gets ConfigurationElementHasAttributeProperties link for the specified source and target.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties GetLink(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement source, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty target)
		{
			IList<ConfigurationElementHasAttributeProperties> elements = DomainRoleInfo.GetElementLinks<ConfigurationElementHasAttributeProperties>(source, ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId);
			foreach (ConfigurationElementHasAttributeProperties link in elements)
			{
				// Stops at the first match and returns null when none exists. Under the
				// multiplicity rules one element cannot own the same property twice, so a single
				// match is expected.
				if (target.Equals(link.AttributeProperty))
				{
					return link;
				}
			}
			return null;
		}
		#endregion
		#endregion
		#region Static descriptor fields
		/// <summary>
		/// The three GUIDs below must match the DomainObjectId values on the class and its two role
		/// properties. The store identifies the relationship and its roles by these ids, so
		/// changing one side alone breaks lookup of links and of role players, including in saved
		/// models.
		/// </summary>
		public readonly static Guid DomainClassId = new Guid("5770271a-b8f0-4768-9598-e0025796fa76");
		public readonly static Guid ConfigurationElementDomainRoleId = new Guid("d531d4e7-5eef-4bd6-a989-37da3aa0ef57");
		public readonly static Guid AttributePropertyDomainRoleId = new Guid("e0a7c246-6b21-47e4-b537-a23bfef86401");
		#endregion
	}
	/// <summary>
	/// ConfigurationElementCollectionHasItemType domain relationship.
	/// </summary>
	[DisplayNameResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("c2b30fd0-a8b8-4b9f-abe5-fd8447c1f53e")]
	[DomainRelationship]
	[CLSCompliant(true)]
	public class ConfigurationElementCollectionHasItemType : ElementLink
	{
		#region Constructor
		/// <summary>
		/// ConfigurationElementCollectionHasItemType domain relationship.
		/// </summary>
		/// <param name="source">Instance of ConfigurationElementCollection playing the role of source in a ConfigurationElementCollectionHasItemType relationship.</param>
		/// <param name="target">Instance of ConfigurationElement playing the role of target in a ConfigurationElementCollectionHasItemType relationship.</param>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection source, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement target)
			: base(source != null ? source.Partition : null, new RoleAssignment[]{new RoleAssignment(ConfigurationElementCollectionDomainRoleId, source), new RoleAssignment(ConfigurationElementDomainRoleId, target)}, null)
		{
		}
		
		/// <summary>
		/// ConfigurationElementCollectionHasItemType domain relationship.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartition : null), roleAssignments, null)
		{
		}
		
		/// <summary>
		/// ConfigurationElementCollectionHasItemType domain relationship.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id assignments for the new link.</param>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.VisualStudio.Modeling.Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// ConfigurationElementCollectionHasItemType domain relationship.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.VisualStudio.Modeling.Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// ConfigurationElementCollectionHasItemType domain relationship.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id assignments for the new link.</param>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.VisualStudio.Modeling.Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties
		#region ConfigurationElementCollection domain property code
		/// <summary>
		/// Gets or sets the value of ConfigurationElementCollection property.
		/// </summary>
		[DisplayNameResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/ConfigurationElementCollection.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/ConfigurationElementCollection.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/ConfigurationElementCollection.Category", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = @"ItemType", PropertyDisplayNameKey = @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/ConfigurationElementCollection.PropertyDisplayName", Multiplicity = Multiplicity.One)]
		[DomainObjectId("fb43fdc5-b8e3-4638-95c8-94f4932bef14")]
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection ConfigurationElementCollection
		{
			[DebuggerStepThrough]
			get
			{
				// The cast assumes the source role player is a ConfigurationElementCollection. No
				// delete propagation is declared on either role, so removing this link deletes
				// neither end.
				return ((global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection)(DomainRoleInfo.GetRolePlayer(this, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId)));
			}
			[DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetRolePlayer(this, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId, value);
			}
		}
		#endregion
		#region ConfigurationElement domain property code
		
		/// <summary>
		/// Gets or sets the value of ConfigurationElement property.
		/// </summary>
		[DisplayNameResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/ConfigurationElement.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource(@"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/ConfigurationElement.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = @"ReferringConfigurationElementCollections", PropertyDisplayNameKey = @"Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/ConfigurationElement.PropertyDisplayName", Multiplicity = Multiplicity.ZeroMany)]
		[DomainObjectId("c3883765-4155-41e5-8118-7b5a79089c3e")]
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement ConfigurationElement
		{
			[DebuggerStepThrough]
			get
			{
				// The target role may be shared by many collections, so changing it on one link
				// leaves the other collections' item types untouched.
				return ((global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement)(DomainRoleInfo.GetRolePlayer(this, ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId)));
			}
			[DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetRolePlayer(this, ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the value of ConfigurationElement property.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement GetItemType(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection element)
		{
			// The lookup is keyed on the collection (source) role, which has multiplicity One, so
			// a collection has a single item type. The result is null when no item type is linked
			// yet.
			return DomainRoleInfo.GetLinkedElement(element, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId) as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement;
		}
		
		/// <summary>
		/// Sets the value of ConfigurationElement property.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetItemType(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection element, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement newConfigurationElement)
		{
			// Because the source role has multiplicity One, this replaces the collection's
			// existing item type link rather than adding a second one. The relationship does not
			// embed and no role propagates delete, so the old ConfigurationElement stays in the
			// model.
			DomainRoleInfo.SetLinkedElement(element, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId, newConfigurationElement);
		}
		
		/// <summary>
		/// Gets the collection of relationships where this element is playing the role ReferringConfigurationElementCollections.
		/// </summary>
		[DebuggerStepThrough]
		public static LinkedElementCollection<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection> GetReferringConfigurationElementCollections(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement element)
		{
			// The ConfigurationElement role has ZeroMany multiplicity, so one element can be the
			// item type of many collections. The collection is live and keyed on that role.
			return new LinkedElementCollection<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection>(element, ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId);
		}		
		#endregion
		#endregion
		#region Convenience relationship methods
		#region ConfigurationElementCollectionHasItemType relationship methods
		/// <summary>
		/// Gets the ConfigurationElementCollectionHasItemType link where
		/// ConfigurationElementCollection instance is configurationElementCollectionInstance.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType GetLinkToItemType(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection configurationElementCollectionInstance)
		{
			// A collection has at most one item type link because its role has multiplicity One.
			// Taking the first link is therefore exact, and null means no item type has been set.
			IList<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> links = DomainRoleInfo.GetElementLinks<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType>(configurationElementCollectionInstance, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId);
			return links.Count == 0? null : (global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType)links[0];
		}
		/// <summary>
		/// Gets the collection of ConfigurationElementCollectionHasItemType links where
		/// ConfigurationElement instance is configurationElementInstance.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> GetLinksToReferringConfigurationElementCollections(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement configurationElementInstance)
		{
			// The collection is empty, not null, when no collection uses this element as its item
			// type.
			return DomainRoleInfo.GetElementLinks<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType>(configurationElementInstance, ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId);
		}
		#endregion
		#region ConfigurationElementCollectionHasItemType(Helpers) methods
		/// <summary>
		/// Gets collection of links for ConfigurationElementCollectionHasItemType for the specified source and target.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> GetLinks(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection source, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement target)
		{
			List<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> links = new List<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType>();
			IList<ConfigurationElementCollectionHasItemType> elements = DomainRoleInfo.GetElementLinks<ConfigurationElementCollectionHasItemType>(source, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId);
			foreach (ConfigurationElementCollectionHasItemType link in elements)
			{
				// Calling Equals on target throws NullReferenceException when target is null.
				// Since each collection has at most one item type link, the result holds no more
				// than one link.
				if (target.Equals(link.ConfigurationElement))
				{
					links.Add(link);
				};
			}
			return links.AsReadOnly();
		}
		
		/// <summary>
		/// Gets ConfigurationElementCollectionHasItemType link for the specified source and target.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType GetLink(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection source, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement target)
		{
			IList<ConfigurationElementCollectionHasItemType> elements = DomainRoleInfo.GetElementLinks<ConfigurationElementCollectionHasItemType>(source, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId);
			foreach (ConfigurationElementCollectionHasItemType link in elements)
			{
				// Returns the single item type link only when it points to this target, and null
				// otherwise, including when no item type is set.
				if (target.Equals(link.ConfigurationElement))
				{
					return link;
				}
			}
			return null;
		}
		#endregion
		#endregion
		#region Static descriptor fields
		/// <summary>
		/// The three GUIDs below must match the DomainObjectId values on the class and its two role
		/// properties. The store identifies the relationship and its roles by these ids, so
		/// changing one side alone breaks lookup of links and of role players, including in saved
		/// models.
		/// </summary>
		public readonly static Guid DomainClassId = new Guid("c2b30fd0-a8b8-4b9f-abe5-fd8447c1f53e");
		public readonly static Guid ConfigurationElementCollectionDomainRoleId = new Guid("fb43fdc5-b8e3-4638-95c8-94f4932bef14");
		public readonly static Guid ConfigurationElementDomainRoleId = new Guid("c3883765-4155-41e5-8118-7b5a79089c3e");
		#endregion
	}
}
