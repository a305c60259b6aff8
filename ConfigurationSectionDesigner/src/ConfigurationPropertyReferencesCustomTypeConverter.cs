/*
 * Defines the link type in the modeling store that connects a ConfigurationProperty, the source,
 * to the CustomTypeConverter it references. Each property may hold at most one converter, and a
 * converter may be shared by any number of properties. The three Guid fields identify the
 * relationship and its two roles. Every accessor hands one of the role ids to DomainRoleInfo or
 * GetRoleCollection, naming the role that the passed element or this link plays, so the library
 * returns whatever sits at the other end. Instance properties read or move one end of an existing
 * link; static helpers navigate from either element without holding a link.
 */
namespace ConfigurationSectionDesigner

{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Validation;
	

	/// <summary>
	/// DomainRelationship ConfigurationPropertyReferencesCustomTypeConverter.
	/// </summary>
	[DescriptionResource(@"ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DisplayNameResource(@"ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("d77d39bf-afcb-4612-923c-f7513617f76e")]
	[DomainRelationship]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationPropertyReferencesCustomTypeConverter : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, domain class id

		/// <summary>
		/// ConfigurationPropertyReferencesCustomTypeConverter domain class id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xd77d39bf, 0xafcb, 0x4612, 0x92, 0x3c, 0xf7, 0x51, 0x36, 0x17, 0xf7, 0x6e);

		/// <summary>
		/// ConfigurationPropertyReferencesCustomTypeConverter domain relationship id / ConfigurationProperty domain role id.
		/// </summary>
		public static readonly System.Guid ConfigurationPropertyDomainRoleId = new System.Guid(0xaebf2438, 0xfdc3, 0x4318, 0x89, 0x44, 0x88, 0xe5, 0x0d, 0x51, 0xf3, 0x7e);

		/// <summary>
		/// ConfigurationPropertyReferencesCustomTypeConverter domain relationship id / CustomTypeConverter domain role id.
		/// </summary>
		public static readonly System.Guid CustomTypeConverterDomainRoleId = new System.Guid(0xa07d8f5c, 0x248e, 0x434a, 0xba, 0xb4, 0x20, 0xe5, 0x16, 0x27, 0xc1, 0x7d);

		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationPropertyReferencesCustomTypeConverter(global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.CustomTypeConverter target)
			: base((source != null ? source.Partition : null),
			new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId, source)
			,
			new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.CustomTypeConverterDomainRoleId, target)
			)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationPropertyReferencesCustomTypeConverter(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(ConfigurationPropertyReferencesCustomTypeConverter.DomainClassId) : null, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationPropertyReferencesCustomTypeConverter(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(ConfigurationPropertyReferencesCustomTypeConverter.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationPropertyReferencesCustomTypeConverter(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationPropertyReferencesCustomTypeConverter(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Domain roles
		/// <summary>
		/// Domain role ConfigurationProperty, opposite domain role CustomTypeConverter.
		/// </summary>
		[DomainObjectId("aebf2438-fdc3-4318-8944-88e50d51f37e")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="CustomTypeConverter", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter/ConfigurationProperty.PropertyDisplayName", Multiplicity=Multiplicity.ZeroOne, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy)]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter/ConfigurationProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter/ConfigurationProperty.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter/ConfigurationProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification="The class name does not match the role name as intentional.")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationProperty ConfigurationProperty
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it;
			// every accessor and helper in this class carries the same attribute.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Asks the store for the element playing the ConfigurationProperty role on this
				// link. The cast is a direct cast, not `as`, so a player of another type would
				// throw InvalidCastException instead of yielding null.
				return (global::ConfigurationSectionDesigner.ConfigurationProperty)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Repoints the source end of this existing link to value. The link keeps its
				// identity and its CustomTypeConverter end; no second link is created.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// GetCollection wrapper for ConfigurationProperty
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationProperty> GetConfigurationProperties(global::ConfigurationSectionDesigner.CustomTypeConverter element
			)
		{
			// The role id passed is the one the converter itself plays, the target role.
			// GetRoleCollection therefore returns the ConfigurationProperty elements at the
			// opposite end, one for each link that references this converter.
			return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationProperty>, global::ConfigurationSectionDesigner.ConfigurationProperty>(
			element, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.CustomTypeConverterDomainRoleId);

		}
		/// <summary>
		/// Domain role CustomTypeConverter, opposite domain role ConfigurationProperties.
		/// </summary>
		[DomainObjectId("a07d8f5c-248e-434a-bab4-20e51627c17d")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="ConfigurationProperties", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter/CustomTypeConverter.PropertyDisplayName", Multiplicity=Multiplicity.ZeroMany, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy)]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter/CustomTypeConverter.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter/CustomTypeConverter.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification="The class name does not match the role name as intentional.")]
		public virtual global::ConfigurationSectionDesigner.CustomTypeConverter CustomTypeConverter
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Mirrors the ConfigurationProperty getter, but reads the target end through the
				// CustomTypeConverter role id. It uses the same direct cast.
				return (global::ConfigurationSectionDesigner.CustomTypeConverter)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.CustomTypeConverterDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves only the target end, so the property on this link then references value
				// instead of its previous converter.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.CustomTypeConverterDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the <see cref="CustomTypeConverter"/> associated with this <see cref="ConfigurationProperty"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.CustomTypeConverter GetCustomTypeConverter (global::ConfigurationSectionDesigner.ConfigurationProperty element)
		{
			// The role id is the one the property plays, so the library looks across to the
			// opposite end. The `as` turns an element of any other type into null, which means
			// callers must expect null from this helper.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId) as global::ConfigurationSectionDesigner.CustomTypeConverter;
		}

		/// <summary>
		/// Sets the specified <see cref="CustomTypeConverter"/> to this <see cref="ConfigurationProperty"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetCustomTypeConverter (global::ConfigurationSectionDesigner.ConfigurationProperty element, global::ConfigurationSectionDesigner.CustomTypeConverter newCustomTypeConverter)
		{
			// Works from the property's side through the source role, which is declared ZeroOne. A
			// property therefore ends up with at most one converter rather than gaining an
			// additional link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId, newCustomTypeConverter);
		}
		/// <summary>
		/// GetLink wrapper for CustomTypeConverter.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter GetLinkToCustomTypeConverter(global::ConfigurationSectionDesigner.ConfigurationProperty configurationPropertyInstance
			)
		{
			// Collects every link in which this property plays the source role. The ZeroOne
			// multiplicity means the list should hold zero or one entries.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter>(configurationPropertyInstance, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId);
			// Debug.Assert is compiled only when DEBUG is defined. In other builds a list of two
			// or more links passes without notice, and the first link wins.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, @"Multiplicity of ConfigurationProperty not obeyed.");
			// An empty list means the property references no converter.
			if (links.Count == 0)
			{
				// Null here means no converter; there is no separate error path.
				return null;
			}
			else
			{
				// In a model that keeps the multiplicity, this is the only link.
				return links[0];
			}
		}
		
		/// <summary>
		/// GetLinks wrapper for ConfigurationProperties.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter> GetLinksToConfigurationProperties(global::ConfigurationSectionDesigner.CustomTypeConverter customTypeConverterInstance
			)
		{
			// Returns every link whose target end is this converter. For example, a converter
			// referenced by three properties yields three links, and an unreferenced one yields an
			// empty collection.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter>(customTypeConverterInstance, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.CustomTypeConverterDomainRoleId);
		}

		/// <summary>
		/// Gets the collection of links between the specified <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter> GetLinks(
			global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.CustomTypeConverter target)
		{
			// Matches are gathered here and handed back read-only, so callers cannot add links to
			// the result.
			System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter> result = new System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter>();
			// The search starts only from the source side: all of the property's links are fetched
			// first, then filtered by their target end.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter>(source, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId);
			// Each link's CustomTypeConverter getter reads its target end for the comparison
			// below.
			foreach (global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter link in links)
			{
				// Equals is called on target, so a null target throws NullReferenceException as
				// soon as the property has at least one link. A property with no links returns an
				// empty result without ever touching target.
				if (target.Equals(link.CustomTypeConverter))
				{
					// Duplicates are not filtered out; every matching link is added in the order
					// the store lists them.
					result.Add(link);
				}
			}
			// Because the source role is ZeroOne, the result normally holds zero or one link.
			// AsReadOnly wraps the list rather than copying it.
			return result.AsReadOnly();
		}

		/// <summary>
		/// Gets a <see cref="ConfigurationPropertyReferencesCustomTypeConverter"/> between the specified <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter GetLink(
			global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.CustomTypeConverter target)
		{
			// Runs the same scan as GetLinks, but returns at the first match instead of collecting
			// all of them.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter>(source, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter link in links)
			{
				// The same null rule as GetLinks applies: a null target fails only when the
				// property has links to compare.
				if (target.Equals(link.CustomTypeConverter))
				{
					// The first matching link is returned, and any later matches are ignored.
					return link;
				}
			}
			// Null means source has no link to target, which includes the case where source has no
			// links at all.
			return null;
		}
		#endregion
	}
}
