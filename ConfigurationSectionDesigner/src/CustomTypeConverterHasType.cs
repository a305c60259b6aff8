/*
 * Defines the link type in the modeling store that gives each CustomTypeConverter its Type, a
 * TypeBase element. The source role is declared with multiplicity One, so each converter should
 * have exactly one type, while a TypeBase may be referred to by any number of converters. The Guid
 * fields name the relationship and its two roles, and each accessor passes the role id of the
 * element or end it starts from so the library returns the opposite end. Instance properties read
 * or repoint the ends of one link; static helpers navigate from a converter or a TypeBase.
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
	/// DomainRelationship CustomTypeConverterHasType.
	/// </summary>
	[DisplayNameResource(@"ConfigurationSectionDesigner.CustomTypeConverterHasType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource(@"ConfigurationSectionDesigner.CustomTypeConverterHasType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), @"ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("8a5af61d-5d76-47b2-9d2c-c625702492c2")]
	[DomainRelationship]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class CustomTypeConverterHasType : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, domain class id

		/// <summary>
		/// CustomTypeConverterHasType domain class id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x8a5af61d, 0x5d76, 0x47b2, 0x9d, 0x2c, 0xc6, 0x25, 0x70, 0x24, 0x92, 0xc2);

		/// <summary>
		/// CustomTypeConverterHasType domain relationship id / CustomTypeConverter domain role id.
		/// </summary>
		public static readonly System.Guid CustomTypeConverterDomainRoleId = new System.Guid(0x7021ddca, 0xb96a, 0x4c47, 0xb2, 0x4a, 0x62, 0x01, 0xff, 0x10, 0x12, 0x72);

		/// <summary>
		/// CustomTypeConverterHasType domain relationship id / TypeBase domain role id.
		/// </summary>
		public static readonly System.Guid TypeBaseDomainRoleId = new System.Guid(0x97181424, 0xd129, 0x4f7d, 0xbe, 0xea, 0x7d, 0xfa, 0x67, 0xd6, 0xdf, 0x35);

		/// <summary>
		/// Constructor.
		/// </summary>
		public CustomTypeConverterHasType(global::ConfigurationSectionDesigner.CustomTypeConverter source, global::ConfigurationSectionDesigner.TypeBase target)
			: base((source != null ? source.Partition : null),
			new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId, source)
			,
			new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.CustomTypeConverterHasType.TypeBaseDomainRoleId, target)
			)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public CustomTypeConverterHasType(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(CustomTypeConverterHasType.DomainClassId) : null, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public CustomTypeConverterHasType(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(CustomTypeConverterHasType.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public CustomTypeConverterHasType(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public CustomTypeConverterHasType(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Domain roles
		/// <summary>
		/// Domain role CustomTypeConverter, opposite domain role Type.
		/// </summary>
		[DomainObjectId("7021ddca-b96a-4c47-b24a-6201ff101272")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="Type", PropertyDisplayNameKey="ConfigurationSectionDesigner.CustomTypeConverterHasType/CustomTypeConverter.PropertyDisplayName", Multiplicity=Multiplicity.One, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy)]
		[DisplayNameResource("ConfigurationSectionDesigner.CustomTypeConverterHasType/CustomTypeConverter.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.CustomTypeConverterHasType/CustomTypeConverter.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification="The class name does not match the role name as intentional.")]
		public virtual global::ConfigurationSectionDesigner.CustomTypeConverter CustomTypeConverter
		{
			// The debugger steps over this accessor, as it does over every accessor and helper in
			// this class.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the source end of this link through the CustomTypeConverter role id. The
				// direct cast throws InvalidCastException if the player has another type.
				return (global::ConfigurationSectionDesigner.CustomTypeConverter)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Repoints the source end of this link to value. The TypeBase end stays the same,
				// and no new link is made.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the <see cref="Type"/> associated with this <see cref="CustomTypeConverter"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.TypeBase GetType (global::ConfigurationSectionDesigner.CustomTypeConverter element)
		{
			// This static overload takes a converter, so it is a different method from the
			// parameterless Object.GetType. The role id is the one the converter plays, and the
			// library returns the TypeBase at the other end. The `as` yields null for a player of
			// any other type.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId) as global::ConfigurationSectionDesigner.TypeBase;
		}

		/// <summary>
		/// Sets the specified <see cref="Type"/> to this <see cref="CustomTypeConverter"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetType (global::ConfigurationSectionDesigner.CustomTypeConverter element, global::ConfigurationSectionDesigner.TypeBase newTypeBase)
		{
			// Works from the converter's side through its single-valued source role, so the
			// converter keeps one type rather than accumulating several.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId, newTypeBase);
		}
		/// <summary>
		/// GetLink wrapper for Type.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.CustomTypeConverterHasType GetLinkToType(global::ConfigurationSectionDesigner.CustomTypeConverter customTypeConverterInstance
			)
		{
			// Collects the links in which this converter plays the source role. Multiplicity One
			// implies the list should hold exactly one entry, but an empty list is still handled
			// below.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.CustomTypeConverterHasType> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.CustomTypeConverterHasType>(customTypeConverterInstance, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId);
			// The assert checks only the upper bound and is compiled only when DEBUG is defined. A
			// count of zero passes the assert even though the role is declared One.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, @"Multiplicity of CustomTypeConverter not obeyed.");
			// Zero links means the converter currently has no type, so callers must handle null
			// even for this One role.
			if (links.Count == 0)
			{
				// Null here means no type; there is no separate error path.
				return null;
			}
			else
			{
				// In a model that keeps the multiplicity, this is the single link.
				return links[0];
			}
		}
		
		/// <summary>
		/// GetLinks wrapper for ReferringCustomTypeConverters.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.CustomTypeConverterHasType> GetLinksToReferringCustomTypeConverters(global::ConfigurationSectionDesigner.TypeBase typeBaseInstance
			)
		{
			// Passes the TypeBase role id because the given element plays the target role. Each
			// returned link is one converter referring to this type, so a type used by two
			// converters yields two links.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.CustomTypeConverterHasType>(typeBaseInstance, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.TypeBaseDomainRoleId);
		}
		/// <summary>
		/// Domain role TypeBase, opposite domain role ReferringCustomTypeConverters.
		/// </summary>
		[DomainObjectId("97181424-d129-4f7d-beea-7dfa67d6df35")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="ReferringCustomTypeConverters", PropertyDisplayNameKey="ConfigurationSectionDesigner.CustomTypeConverterHasType/TypeBase.PropertyDisplayName", Multiplicity=Multiplicity.ZeroMany, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy)]
		[DisplayNameResource("ConfigurationSectionDesigner.CustomTypeConverterHasType/TypeBase.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.CustomTypeConverterHasType/TypeBase.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification="The class name does not match the role name as intentional.")]
		public virtual global::ConfigurationSectionDesigner.TypeBase TypeBase
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target end through the TypeBase role id, using a direct cast with the
				// same InvalidCastException behaviour as the source getter.
				return (global::ConfigurationSectionDesigner.TypeBase)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.TypeBaseDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Repoints only the target end, so this link's converter then refers to value.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.TypeBaseDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// GetCollection wrapper for ReferringCustomTypeConverters 
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.CustomTypeConverter> GetReferringCustomTypeConverters(global::ConfigurationSectionDesigner.TypeBase element
			)
		{
			// Starts from a TypeBase in the target role and returns the converters at the opposite
			// ends. A type that no converter uses yields an empty collection.
			return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.CustomTypeConverter>, global::ConfigurationSectionDesigner.CustomTypeConverter>(
			element, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.TypeBaseDomainRoleId);

		}

		/// <summary>
		/// Gets the collection of links between the specified <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.CustomTypeConverterHasType> GetLinks(
			global::ConfigurationSectionDesigner.CustomTypeConverter source, global::ConfigurationSectionDesigner.TypeBase target)
		{
			// Matches are gathered here and returned read-only, so callers cannot add links to the
			// result.
			System.Collections.Generic.List<global::ConfigurationSectionDesigner.CustomTypeConverterHasType> result = new System.Collections.Generic.List<global::ConfigurationSectionDesigner.CustomTypeConverterHasType>();
			// The search always starts from the converter's links, never from the TypeBase side.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.CustomTypeConverterHasType> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.CustomTypeConverterHasType>(source, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.CustomTypeConverterHasType link in links)
			{
				// Equals is called on target, so a null target throws NullReferenceException as
				// soon as the converter has at least one link. A converter with no links returns
				// an empty result.
				if (target.Equals(link.TypeBase))
				{
					// Every matching link is kept, with no removal of duplicates.
					result.Add(link);
				}
			}
			// Given the One multiplicity, the result normally holds zero or one link. AsReadOnly
			// wraps the list without copying it.
			return result.AsReadOnly();
		}

		/// <summary>
		/// Gets a <see cref="CustomTypeConverterHasType"/> between the specified <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.CustomTypeConverterHasType GetLink(
			global::ConfigurationSectionDesigner.CustomTypeConverter source, global::ConfigurationSectionDesigner.TypeBase target)
		{
			// Runs the same scan as GetLinks, but stops at the first link whose target end
			// matches.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.CustomTypeConverterHasType> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.CustomTypeConverterHasType>(source, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.CustomTypeConverterHasType link in links)
			{
				// The same null rule applies: a null target fails only when there is at least one
				// link to compare.
				if (target.Equals(link.TypeBase))
				{
					// The first match wins, and any later links to the same target are ignored.
					return link;
				}
			}
			// Null means the converter has no link to this target, either because it has none at
			// all or because its type is another element.
			return null;
		}
		#endregion
	}
}
