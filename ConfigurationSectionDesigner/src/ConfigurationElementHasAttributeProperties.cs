/*
 * Defines the embedding relationship in the Visual Studio modeling store through which a
 * ConfigurationElement owns its AttributeProperty children, and turns off the missing-XML-comment
 * warning (CS1591) for the rest of the file. Each link records its two ends in role slots keyed by
 * the role GUIDs declared in the second partial part. The instance properties read and write those
 * slots on a single link. The static helpers begin at one role player and reach the links or the
 * elements across from it through DomainRoleInfo. One ConfigurationElement may have many
 * AttributeProperties, but each AttributeProperty has at most one owning ConfigurationElement, and
 * the lookups rely on that.
 */
#pragma warning disable 1591

using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationElementHasAttributeProperties domain relationship

	/// <summary>
	/// Links a ConfigurationElement with its AttributeProperties.
	/// </summary>
	[DomainObjectId("5770271a-b8f0-4768-9598-e0025796fa76")]
	[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainRelationship(IsEmbedding = true)]
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public partial class ConfigurationElementHasAttributeProperties : ElementLink
	{

		#region Constructors

		/// <summary>
		/// Builds the link straight from its two ends and places it in the source element's
		/// partition. When source is null the partition passed to the base is null. The target is
		/// not checked here.
		/// </summary>
		public ConfigurationElementHasAttributeProperties(global::ConfigurationSectionDesigner.ConfigurationElement source, global::ConfigurationSectionDesigner.AttributeProperty target)
		  :
			base(source != null ? source.Partition : null, new RoleAssignment(ConfigurationElementDomainRoleId, source), new RoleAssignment(AttributePropertyDomainRoleId, target))
		{
		}

		/// <summary>
		/// Takes the partition from the store, using the default partition registered for this
		/// relationship's DomainClassId. A null store gives the base a null partition. The role
		/// assignments have to name ConfigurationElementDomainRoleId and
		/// AttributePropertyDomainRoleId to fill both ends.
		/// </summary>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
		  :
			base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments)
		{
		}

		/// <summary>
		/// Same as the store overload above, but it also applies property assignments to the new
		/// link.
		/// </summary>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
		  :
			base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Used when the caller already holds a partition, such as one that is not the store
		/// default. The roles are filled only from the assignments given.
		/// </summary>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
		  :
			base(partition, roleAssignments)
		{
		}

		/// <summary>
		/// Partition overload that also takes property assignments for the new link.
		/// </summary>
		public ConfigurationElementHasAttributeProperties(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
		  :
			base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass id for ConfigurationElementHasAttributeProperties.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x5770271a, 0xb8f0, 0x4768, 0x95, 0x98, 0xe0, 0x02, 0x57, 0x96, 0xfa, 0x76);

		#endregion

		#region Domain Roles
		/// <summary>
		/// DomainRole ConfigurationElement accessor.
		/// </summary>
		[DomainRole(DomainRoleOrder.Source, PropertyName = "AttributeProperties", PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/ConfigurationElement.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = Multiplicity.ZeroMany)]
		[DomainObjectId("d531d4e7-5eef-4bd6-a989-37da3aa0ef57")]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/ConfigurationElement.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/ConfigurationElement.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationElement ConfigurationElement
		{
			// The step-through attribute makes the debugger skip into this accessor instead of
			// stopping in it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the source slot of this link. The direct cast throws if the stored player
				// is not a ConfigurationElement, unlike the static getter below, which uses as.
				return (global::ConfigurationSectionDesigner.ConfigurationElement)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ConfigurationElementDomainRoleId);
			}
			// Same step-through behaviour for the setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changes the source end of this existing link, so the AttributeProperty moves
				// under a different ConfigurationElement without a new link being made.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ConfigurationElementDomainRoleId, value);
			}
		}
		/// <summary>
		/// Accessor for the ConfigurationElement role
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationElement GetConfigurationElement(global::ConfigurationSectionDesigner.AttributeProperty element)
		{
			// Starts at the child and follows the link across to its owner. The as cast gives null
			// when the result is not a ConfigurationElement, so callers must handle null.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, AttributePropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationElement;
		}
		/// <summary>
		/// Accessor for the ConfigurationElement role
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConfigurationElement(global::ConfigurationSectionDesigner.AttributeProperty element, global::ConfigurationSectionDesigner.ConfigurationElement newConfigurationElement)
		{
			// Works from the AttributeProperty side. That end allows zero or one link, so this
			// call changes which ConfigurationElement owns the element rather than adding a second
			// owner.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, AttributePropertyDomainRoleId, newConfigurationElement);
		}
		/// <summary>
		/// DomainRole AttributeProperty accessor.
		/// </summary>
		[DomainRole(DomainRoleOrder.Target, PropertyName = "ConfigurationElement", PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/AttributeProperty.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Multiplicity.ZeroOne)]
		[DomainObjectId("e0a7c246-6b21-47e4-b537-a23bfef86401")]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/AttributeProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties/AttributeProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.AttributeProperty AttributeProperty
		{
			// Lets the debugger step over the target getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target slot. As with the source getter, the direct cast throws on a
				// player of the wrong type.
				return (global::ConfigurationSectionDesigner.AttributeProperty)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, AttributePropertyDomainRoleId);
			}
			// Lets the debugger step over the target setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Points this link at a different AttributeProperty. The old child stays in the
				// store but is no longer attached through this link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, AttributePropertyDomainRoleId, value);
			}
		}
		/// <summary>
		/// Accessor for the AttributeProperties role
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.AttributeProperty> GetAttributeProperties(global::ConfigurationSectionDesigner.ConfigurationElement element)
		{
			// Returns the owner's collection of AttributeProperty children. It is keyed by the
			// source role because the ConfigurationElement plays that role. The collection is tied
			// to the store, so changes to it create or remove links instead of working on a
			// detached copy.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.AttributeProperty>, global::ConfigurationSectionDesigner.AttributeProperty>(element, ConfigurationElementDomainRoleId);
		}
		/// <summary>
		/// Enumerates instances in the ConfigurationElement AttributeProperties role.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> GetLinksToAttributeProperties(global::ConfigurationSectionDesigner.ConfigurationElement configurationElementInstance)
		{
			// Returns the link objects themselves, not the children. Use this when the link is
			// needed, for example to delete it or read its own properties.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties>(configurationElementInstance, ConfigurationElementDomainRoleId);
		}
		/// <summary>
		/// Enumerates instances in the AttributeProperty ConfigurationElement role.
		/// Should only have zero or one values in this enumeration for a given instance; this is checked with Debug.Assert.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties GetLinkToConfigurationElement(global::ConfigurationSectionDesigner.AttributeProperty attributePropertyInstance)
		{
			// Looks up the links from the child's side. Because of the zero-or-one multiplicity,
			// this list should hold no more than one link.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties>(attributePropertyInstance, AttributePropertyDomainRoleId);
			// The Debug.Assert runs only in debug builds. In a release build, two links would pass
			// silently and the first one would be returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of AttributeProperty not obeyed.");
			// An element with no owner yields null, not an exception. For example, a list of one
			// link returns that link and an empty list returns null.
			return links.Count == 0 ? null : links[0];
		}
		#endregion

		#region Static helper methods
		/// <summary>
		/// Returns a list of all links of type ConfigurationElementHasAttributeProperties between a ConfigurationElement and an AttributeProperty
		/// </summary>
		/// <param name="source">ConfigurationElement</param>
		/// <param name="target">AttributeProperty</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> GetLinks(global::ConfigurationSectionDesigner.ConfigurationElement source, global::ConfigurationSectionDesigner.AttributeProperty target)
		{
			// Collects the matches in a fresh list, so the result is not the store's own list and
			// is handed back read-only.
			global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> links = new global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties>();
			// Walks only the links leaving source, so the cost grows with that owner's child
			// count, not with the size of the store.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> tempLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties>(source, ConfigurationElementDomainRoleId);
			// Results keep the order in which GetElementLinks returns them.
			foreach (global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties tempLink in tempLinks)
			{
				// Calls Equals on target, so target must not be null or a NullReferenceException
				// is thrown. Source is passed straight to the store lookup above.
				if (target.Equals(tempLink.AttributeProperty))
				{
					// If source has three links and two of them point at target, both are added.
					// As long as the target's zero-or-one multiplicity holds, the list ends up
					// with at most one entry.
					links.Add(tempLink);
				}
			}
			// If nothing matches, the result is an empty read-only collection, never null.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Returns the link of type ConfigurationElementHasAttributeProperties between the specified ConfigurationElement and the AttributeProperty, or null if there is no such link.
		/// </summary>
		/// <param name="source">ConfigurationElement</param>
		/// <param name="target">AttributeProperty</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties GetLink(global::ConfigurationSectionDesigner.ConfigurationElement source, global::ConfigurationSectionDesigner.AttributeProperty target)
		{
			// Uses the same source-side scan as GetLinks, but it stops at the first match.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties> tempLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties>(source, ConfigurationElementDomainRoleId);
			// Each link from source is checked in turn until one points at target.
			foreach (global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties tempLink in tempLinks)
			{
				// As in GetLinks, a null target throws here.
				if (target.Equals(tempLink.AttributeProperty))
				{
					// Returns the first matching link. Any later duplicates are not seen.
					return tempLink;
				}
			}
			// Null means source does not own target through this relationship, including when
			// source has no children at all.
			return null;
		}
		#endregion
	}

	#region Domain Role ids for ConfigurationElementHasAttributeProperties


	public partial class ConfigurationElementHasAttributeProperties
	{
		/// <summary>
		/// DomainRole id for ConfigurationElementHasAttributeProperties.ConfigurationElement - use the Id to get a strongly-typed handle to the role, including its domain class and properties.
		/// </summary>
		public static readonly global::System.Guid ConfigurationElementDomainRoleId = new global::System.Guid(0xd531d4e7, 0x5eef, 0x4bd6, 0xa9, 0x89, 0x37, 0xda, 0x3a, 0xa0, 0xef, 0x57);
		/// <summary>
		/// DomainRole id for ConfigurationElementHasAttributeProperties.AttributeProperty - use the Id to get a strongly-typed handle to the role, including its domain class and properties.
		/// </summary>
		public static readonly global::System.Guid AttributePropertyDomainRoleId = new global::System.Guid(0xe0a7c246, 0x6b21, 0x47e4, 0xb5, 0x37, 0xa2, 0x3b, 0xfe, 0xf8, 0x64, 0x01);
	}

	#endregion


	#endregion

}
#pragma warning restore 1591
