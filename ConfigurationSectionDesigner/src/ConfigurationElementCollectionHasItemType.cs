#pragma warning disable 1591

namespace ConfigurationSectionDesigner
{
	#region ConfigurationElementCollectionHasItemType
	/// <summary>
	/// There are no comments for ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType, ConfigurationSectionDesigner in the schema.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c2b30fd0-a8b8-4b9f-abe5-fd8447c1f53e")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]


	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationElementCollectionHasItemType : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Please use ConfigurationElementCollectionHasItemType.CreateLink() to instantiate types if possible as it's more convenient.
		/// In two-phase reads or when overriding the OnInitialize() method, calls to CreateLink() should be replaced by CreateLinkUnique().
		/// </summary>
		public ConfigurationElementCollectionHasItemType(global::ConfigurationSectionDesigner.ConfigurationElementCollection source, global::ConfigurationSectionDesigner.ConfigurationElement target) : base(source == null ? null : source.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId, target) }, null)

		{
		}

		/// <summary>
		/// Please use ConfigurationElementCollectionHasItemType.CreateLink() to instantiate types if possible as it's more convenient.
		/// </summary>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : base(store == null ? null : store.DefaultPartitionForClass(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.DomainClassId), roleAssignments, null)

		{
		}

		/// <summary>
		/// Please use ConfigurationElementCollectionHasItemType.CreateLink() to instantiate types if possible as it's more convenient.
		/// </summary>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : base(store == null ? null : store.DefaultPartitionForClass(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.DomainClassId), roleAssignments, propertyAssignments)

		{
		}

		/// <summary>
		/// Please use ConfigurationElementCollectionHasItemType.CreateLink() to instantiate types if possible as it's more convenient.
		/// In two-phase reads or when overriding the OnInitialize() method, calls to CreateLink() should be replaced by CreateLinkUnique().
		/// </summary>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : base(partition, roleAssignments, null)

		{
		}

		/// <summary>
		/// Please use ConfigurationElementCollectionHasItemType.CreateLink() to instantiate types if possible as it's more convenient.
		/// In two-phase reads or when overriding the OnInitialize() method, calls to CreateLink() should be replaced by CreateLinkUnique().
		/// </summary>
		public ConfigurationElementCollectionHasItemType(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : base(partition, roleAssignments, propertyAssignments)

		{
		}

		/// <summary>
		/// The domain class identifier associated with this class.
		/// This member supports the .NET Modeling Framework infrastructure and is not intended to be used directly from your code.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xc2b30fd0, 0xa8b8, 0x4b9f, 0xab, 0xe5, 0xfd, 0x84, 0x47, 0xc1, 0xf5, 0x3e);

		#endregion
		#region Role instance
		#region Role GUIDs
		/// <summary>
		/// The role identifier associated with the provided role type.
		/// This member supports the .NET Modeling Framework infrastructure and is not intended to be used directly from your code.
		/// </summary>
		public static readonly global::System.Guid ConfigurationElementCollectionDomainRoleId = new global::System.Guid(0xfb43fdc5, 0xb8e3, 0x4638, 0x95, 0xc8, 0x94, 0xf4, 0x93, 0x2b, 0xef, 0x14);

		/// <summary>
		/// The role identifier associated with the provided role type.
		/// This member supports the .NET Modeling Framework infrastructure and is not intended to be used directly from your code.
		/// </summary>
		public static readonly global::System.Guid ConfigurationElementDomainRoleId = new global::System.Guid(0xc3883765, 0x4155, 0x41e5, 0x81, 0x18, 0x7b, 0x5a, 0x79, 0x08, 0x9c, 0x3e);

		#endregion

		/// <summary>
		/// There are no comments for ConfigurationElementCollection in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="ItemType", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/Configurati" +
			"onElementCollection.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]


		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("fb43fdc5-b8e3-4638-95c8-94f4932bef14")]

		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/Configurati" +
			"onElementCollection.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]

		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/Configurati" +
			"onElementCollection.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/Configurati" +
			"onElementCollection.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationElementCollection ConfigurationElementCollection
		{
			// The debugger steps over these accessors, which only forward to the role player
			// lookup.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Copying a collection also copies this link and the item-type element, per the
				// PropagatesCopy option on this role; the element's role does not propagate
				// copies. The explicit cast throws InvalidCastException if the player at this role
				// is of another type.
				return (global::ConfigurationSectionDesigner.ConfigurationElementCollection)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This moves the link's source end to another collection, which then falls under
				// the ZeroOne rule for its item type.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId, value);
			}
		}

		/// <summary>
		/// Returns a LinkedElementCollection(ConfigurationElementCollection) containing elements related to
		/// element through the ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElement
		/// domain role. This method provides a role-based way to access relationships
		/// and should be preferred over direct use of the GetLinksToReferringConfigurationElementCollections(...) method.<br/><br/>
		/// There are no comments for ReferringConfigurationElementCollections in the schema.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationElementCollection> GetReferringConfigurationElementCollections(global::ConfigurationSectionDesigner.ConfigurationElement element)
		{
			// The role id passed is the element's own role, and the result holds the players at
			// the other end, which are the collections using this element as their item type. That
			// role is ZeroMany, so any number of collections may share one element, and the result
			// is empty when none use it.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationElementCollection>, global::ConfigurationSectionDesigner.ConfigurationElementCollection>(element, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId);
		}
		/// <summary>
		/// There are no comments for ReferringConfigurationElementCollections in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="ReferringConfigurationElementCollections", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/Configurati" +
			"onElement.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/Configurati" +
			"onElement.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType/Configurati" +
			"onElement.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c3883765-4155-41e5-8118-7b5a79089c3e")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationElement ConfigurationElement
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The explicit cast throws InvalidCastException if the player at this role is of
				// another type.
				return (global::ConfigurationSectionDesigner.ConfigurationElement)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This repoints the link at another element. The element side is ZeroMany, so that
				// element may already be the item type of other collections.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId, value);
			}
		}

		/// <summary>
		/// There are no comments for Property ItemType in the schema.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationElement GetItemType(global::ConfigurationSectionDesigner.ConfigurationElementCollection element)
		{
			// This reads from the collection side, so the result is the element at the opposite
			// end. The as cast yields null both when no link exists and when the linked player is
			// not a ConfigurationElement, so callers cannot tell those cases apart.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationElement;
		}
		/// <summary>
		/// There are no comments for Property ItemType in the schema.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetItemType(global::ConfigurationSectionDesigner.ConfigurationElementCollection element, global::ConfigurationSectionDesigner.ConfigurationElement newConfigurationElement)
		{
			// This goes through the collection's role, the ZeroOne side, so the collection passed
			// is the one whose single item type is set. The element side may be shared by many
			// collections.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId, newConfigurationElement);
		}
		#endregion
		#region Static methods

		/// <summary>
		/// Navigates from domain model element 'configurationElementCollectionInstance' via domain model relationship
		/// 'ConfigurationElementCollectionHasItemType' to domain model element 'ConfigurationElementCollectionHasItemType'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType GetLinkToItemType(global::ConfigurationSectionDesigner.ConfigurationElementCollection configurationElementCollectionInstance)
		{
			// Links are read from the collection's side, and the ZeroOne role means there should
			// be zero or one.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType>(configurationElementCollectionInstance, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId);
			// The collection role has multiplicity ZeroOne, so a collection should carry at most
			// one item-type link. Debug.Assert runs only in debug builds, so in a release build a
			// second link passes unnoticed and only the first is returned below.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ConfigurationElementCollection not obeyed.");
			// A collection with no item-type link gives null rather than an exception.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// Index 0 is the only link while the multiplicity holds.
				return links[0];
			}
		}

		/// <summary>
		/// Navigates from domain model element 'configurationElementInstance' via domain model relationship
		/// 'ConfigurationElementCollectionHasItemType' to domain model element 'ConfigurationElementCollectionHasItemType'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> GetLinksToReferringConfigurationElementCollections(global::ConfigurationSectionDesigner.ConfigurationElement configurationElementInstance)
		{
			// This returns the link objects rather than the collections, for callers that need the
			// link itself. The result is read-only and empty when no collection uses this element.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType>(configurationElementInstance, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId);
		}

		/// <summary>
		/// Find all instances of the 'ConfigurationElementCollectionHasItemType' relationship that reference model elements 'source' and 'target'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> GetLinks(global::ConfigurationSectionDesigner.ConfigurationElementCollection source, global::ConfigurationSectionDesigner.ConfigurationElement target)
		{
			// A fresh list is built, so the read-only result does not wrap the link list read from
			// source.
			System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> retVal = new System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType>();
			// Only the links of source are scanned and then filtered by target, so the cost
			// follows the number of links on source, which the ZeroOne role keeps to one at most.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType>(source, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType link in links)
			{
				// Equals is called on target, so a null target throws NullReferenceException as
				// soon as source has any link. A link whose element end is unset simply fails to
				// match. With no links the loop never runs and a null target goes unnoticed.
				if (target.Equals(link.ConfigurationElement))
				{
					retVal.Add(link);
				}
			}
			// The result is empty, never null, when nothing matches.
			return retVal.AsReadOnly();
		}

		/// <summary>
		/// Find the 'ConfigurationElementCollectionHasItemType' relationship instance that references model elements 'source' and 'target'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType GetLink(global::ConfigurationSectionDesigner.ConfigurationElementCollection source, global::ConfigurationSectionDesigner.ConfigurationElement target)
		{
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType>(source, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType link in links)
			{
				// Same rule as GetLinks: target must be non-null once source has a link. Only the
				// first match is returned, and because a collection holds at most one item-type
				// link, that is the whole answer while the multiplicity is kept.
				if (target.Equals(link.ConfigurationElement))
				{
					return link;
				}
			}
			// Null when source has no link to target.
			return null;
		}
		#endregion
	}

	#endregion 
}
#pragma warning restore 1591
