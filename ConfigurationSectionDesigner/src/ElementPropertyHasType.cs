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
	/// Relationship: ElementPropertyHasType
	/// </summary>
	[DisplayNameResource("ConfigurationSectionDesigner.ElementPropertyHasType.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.ElementPropertyHasType.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("817738b5-f315-4a74-9d4f-6ec5e726ddef")]
	[DomainRelationship]
	[System.CLSCompliant(true)]
	public class ElementPropertyHasType : ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ElementPropertyHasType relationship between ElementProperty (source) and ConfigurationElement (target).
		/// Constructor. 
		/// </summary>
		/// <param name="source">ElementProperty that plays the role of the source in ElementPropertyHasType.</param>
		/// <param name="target">ConfigurationElement that plays the role of the target in ElementPropertyHasType.</param>
		public ElementPropertyHasType(ElementProperty source, ConfigurationElement target)
			: base(source!=null?source.Partition:null,
				new RoleAssignment[] {
					new RoleAssignment(ElementPropertyDomainRoleId, source),
					new RoleAssignment(ConfigurationElementDomainRoleId, target)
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
		public ElementPropertyHasType(Store store, params RoleAssignment[] roleAssignments)
			: base(store!=null?store.DefaultPartition:null,	roleAssignments, (PropertyAssignment[])null)
		{
		}

		/// <summary>
		/// Constructor. Populates all domain properties and relationship roles using explicit RoleAssignment and PropertyAssignment instances.
		/// </summary>
		/// <param name="store">Store in which to create this instance</param>
		/// <param name="roleAssignments">Explicit RoleAssignment instances. Can be null or empty if 'propertyAssignments' populates all necessary relationship roles.</param>
		/// <param name="propertyAssignments">Explicit PropertyAssignment instances. Can be null or empty if 'roleAssignments' populates all necessary role references.</param>
		public ElementPropertyHasType(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(store!=null?store.DefaultPartition:null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor. Populates all domain properties and relationship roles using explicit RoleAssignment instances.
		/// </summary>
		/// <param name="partition">Partition in which to create this instance</param>
		/// <param name="roleAssignments">Explicit RoleAssignment instances. Can be null or empty.</param>
		public ElementPropertyHasType(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, (PropertyAssignment[])null)
		{
		}

		/// <summary>
		/// Constructor. Populates all domain properties and relationship roles using explicit RoleAssignment and PropertyAssignment instances.
		/// </summary>
		/// <param name="partition">Partition in which to create this instance</param>
		/// <param name="roleAssignments">Explicit RoleAssignment instances. Can be null or empty if 'propertyAssignments' populates all necessary relationship roles.</param>
		/// <param name="propertyAssignments">Explicit PropertyAssignment instances. Can be null or empty if 'roleAssignments' populates all necessary role references.</param>
		public ElementPropertyHasType(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Gets ElementPropertyHasType's DomainClass id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x817738b5, 0xf315, 0x4a74, 0x9d, 0x4f, 0x6e, 0xc5, 0xe7, 0x26, 0xdd, 0xef);

		#endregion

		#region Role properties
		/// <summary>
		/// Gets or sets the ElementProperty that plays the source role of this link.
		/// </summary>
		[DomainRole(DomainRoleOrder.Source,
			PropertyName = "Type",
			PropertyDisplayNameKey = "ConfigurationSectionDesigner.ElementPropertyHasType/ElementProperty.PropertyDisplayName",
			Multiplicity = Multiplicity.One
		)]
		[DomainObjectId("3627555c-ddc1-4630-9fe2-6f8cbebaa348")]
		[CategoryResource("ConfigurationSectionDesigner.ElementPropertyHasType/ElementProperty.Category", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("ConfigurationSectionDesigner.ElementPropertyHasType/ElementProperty.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ElementPropertyHasType/ElementProperty.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual ElementProperty ElementProperty
		{
			[DebuggerStepThrough]
			get
			{
				// The cast returns null when the source role has not yet been assigned on this
				// link.
				return (ElementProperty)DomainRoleInfo.GetRolePlayer(this, ElementPropertyDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Changing the source moves this type reference to another property inside the
				// active transaction; that property then has two type links unless its old one is
				// removed.
				DomainRoleInfo.SetRolePlayer(this, ElementPropertyDomainRoleId, value);
			}
		}

		/// <summary>
		/// Role ElementProperty.
		/// </summary>
		public static readonly Guid ElementPropertyDomainRoleId = new Guid(0x3627555c, 0xddc1, 0x4630, 0x9f, 0xe2, 0x6f, 0x8c, 0xbe, 0xba, 0xa3, 0x48);

		/// <summary>
		/// Gets or sets the ConfigurationElement that plays the target role of this link.
		/// </summary>
		[DomainRole(DomainRoleOrder.Target,
			PropertyName = "ReferringElements",
			PropertyDisplayNameKey = "ConfigurationSectionDesigner.ElementPropertyHasType/ConfigurationElement.PropertyDisplayName",
			Multiplicity = Multiplicity.ZeroMany
		)]
		[DomainObjectId("ddf49bab-a5fb-499f-9799-8651da650592")]
		[DisplayNameResource("ConfigurationSectionDesigner.ElementPropertyHasType/ConfigurationElement.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ElementPropertyHasType/ConfigurationElement.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual ConfigurationElement ConfigurationElement
		{
			[DebuggerStepThrough]
			get
			{
				// The target element stays in the model when this link is deleted, since the
				// relationship does not propagate delete.
				return (ConfigurationElement)DomainRoleInfo.GetRolePlayer(this, ConfigurationElementDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Retargeting changes which element the property uses as its type; the old type
				// element is not removed.
				DomainRoleInfo.SetRolePlayer(this, ConfigurationElementDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the ReferringElements (0..many) that use the given ConfigurationElement as their type.
		/// </summary>
		[DebuggerStepThrough]
		public static LinkedElementCollection<ElementProperty> GetReferringElements(ConfigurationElement element)
		{
			// The collection is a live view over the links that target this element; removing an
			// item deletes only the link, and the referring property itself stays in the model.
			return new LinkedElementCollection<ElementProperty>(element, ConfigurationElementDomainRoleId);
		}

		/// <summary>
		/// Role ConfigurationElement.
		/// </summary>
		public static readonly Guid ConfigurationElementDomainRoleId = new Guid(0xddf49bab, 0xa5fb, 0x499f, 0x97, 0x99, 0x86, 0x51, 0xda, 0x65, 0x05, 0x92);

	#endregion

	#region Role navigation methods
		/// <summary>
		/// Gets the Type of the given ElementProperty.
		/// </summary>
		[DebuggerStepThrough]
		public static ConfigurationElement GetType(ElementProperty element)
		{
			// Null is returned when the property has no type link yet, even though the source role
			// is declared with multiplicity One, so callers must handle a missing type.
			return DomainRoleInfo.GetLinkedElement(element, ElementPropertyDomainRoleId) as ConfigurationElement;
		}

		/// <summary>
		/// Sets the Type of the given ElementProperty.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetType(ElementProperty element, ConfigurationElement newConfigurationElement)
		{
			// Because this is a reference relationship, not an embedding, replacing the type only
			// swaps the link; the previous type element is left in the model and is not deleted.
			DomainRoleInfo.SetLinkedElement(element, ElementPropertyDomainRoleId, newConfigurationElement);
		}

		/// <summary>
		/// Provides the ElementPropertyHasType links whose target is the given ConfigurationElement
		/// </summary>
		/// <param name="configurationElementInstance">ConfigurationElement instance targeted by links to retrieve</param>
		/// <returns>List of links</returns>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ElementPropertyHasType> GetLinksToReferringElements(ConfigurationElement configurationElementInstance)
		{
			// The returned collection is a snapshot of the links at call time; links added or
			// deleted afterwards are not reflected in it.
			return DomainRoleInfo.GetElementLinks<ElementPropertyHasType>(configurationElementInstance, ConfigurationElementDomainRoleId);
		}

		/// <summary>
		/// Gets the ElementPropertyHasType link of the given ElementProperty, or null if there is none.
		/// </summary>
		[DebuggerStepThrough]
		public static ElementPropertyHasType GetLinkToType(ElementProperty elementPropertyInstance)
		{
			IList<ElementPropertyHasType> links = DomainRoleInfo.GetElementLinks<ElementPropertyHasType>(elementPropertyInstance, ElementPropertyDomainRoleId);
			// The source role has multiplicity One, so at most the first link is meaningful; an
			// unset type yields null instead of an exception.
			return (links.Count == 0) ? null : links[0];
		}
		/// <summary>
		/// Provides links to ElementPropertyHasType instances that relate 'ElementProperty' and 'ConfigurationElement'
		/// </summary>
		/// <param name="source">ElementProperty instance that plays the role of the source in ElementPropertyHasType</param>
		/// <param name="target">ConfigurationElement instance that plays the role of the target in ElementPropertyHasType</param>
		/// <returns>List of links</returns>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<ElementPropertyHasType> GetLinks(ElementProperty source, ConfigurationElement target)
		{
			// A separate list is filled so the read-only result stays stable while the store
			// changes.
			List<ElementPropertyHasType> ret = new List<ElementPropertyHasType>();
			IList<ElementPropertyHasType> all = DomainRoleInfo.GetElementLinks<ElementPropertyHasType>(source, ElementPropertyDomainRoleId);
			foreach (ElementPropertyHasType linkInstance in all)
			{
				// Equals is called on target, so a null target throws NullReferenceException once
				// the source has any type link; with no links an empty collection is returned.
				if (target.Equals(linkInstance.ConfigurationElement))
				{
					ret.Add(linkInstance);
				}
			}

			// An empty collection, not null, is returned when no link relates the two elements.
			return ret.AsReadOnly();
		}
		/// <summary>
		/// Get the first instance of ElementPropertyHasType that relates the two specified model elements, or null if there is none.
		/// </summary>
		/// <param name="source">ElementProperty instance that plays the role of the source in ElementPropertyHasType</param>
		/// <param name="target">ConfigurationElement instance that plays the role of the target in ElementPropertyHasType</param>
		[DebuggerStepThrough]
		public static ElementPropertyHasType GetLink(ElementProperty source, ConfigurationElement target)
		{
			IList<ElementPropertyHasType> links = DomainRoleInfo.GetElementLinks<ElementPropertyHasType>(source, ElementPropertyDomainRoleId);
			foreach (ElementPropertyHasType linkInstance in links)
			{
				// Null target throws here once the source has a type link, rather than returning
				// null.
				if (target.Equals(linkInstance.ConfigurationElement))
				{
					return linkInstance;
				}
			}
			return null;
		}
	#endregion
	}
}
