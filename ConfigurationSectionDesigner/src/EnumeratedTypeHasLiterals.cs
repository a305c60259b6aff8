/*
 * Models the containment of EnumerationLiteral elements within an EnumeratedType as an embedding
 * ElementLink in the Visual Studio modeling store. A link reaches its two ends through the
 * EnumeratedType and EnumerationLiteral role Guids, and each static helper gives DomainRoleInfo or
 * ModelElement the id of the role its own argument plays. Callers can move from a type to its
 * literals, as a live collection or as link objects, and from a literal back to its single owning
 * type. The search methods scan a type's links for the ones that end at a given literal. The role
 * attributes permit any number of literals per type and exactly one type per literal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainRelationship EnumeratedTypeHasLiterals.
	/// EnumeratedType contains EnumerationLiterals.
	/// </summary>
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[DisplayNameResource("ConfigurationSectionDesigner.EnumeratedTypeHasLiterals.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.EnumeratedTypeHasLiterals.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainObjectId("e2efdbc8-1f56-4d05-b808-22ecad823313")]
	[CLSCompliant(true)]
	[DomainRelationship(IsEmbedding = true)]
	public class EnumeratedTypeHasLiterals : ElementLink
	{
		#region Constructors, domain class Id
		
		/// <summary>
		/// Domain relationship EnumeratedTypeHasLiterals domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xe2efdbc8, 0x1f56, 0x4d05, 0xb8, 0x8, 0x22, 0xec, 0xad, 0x82, 0x33, 0x13);
		
		/// <summary>
		/// EnumeratedTypeHasLiterals domain role EnumeratedType Id.
		/// </summary>
		public static readonly Guid EnumeratedTypeDomainRoleId = new Guid(0xdd223a91, 0x254e, 0x4f9d, 0xa3, 0xc7, 0x56, 0x4c, 0xf1, 0x5a, 0x50, 0x61);
		
		/// <summary>
		/// EnumeratedTypeHasLiterals domain role EnumerationLiteral Id.
		/// </summary>
		public static readonly Guid EnumerationLiteralDomainRoleId = new Guid(0x6f8dffe1, 0xbe1e, 0x4ef0, 0xa7, 0xd2, 0xe3, 0x2f, 0x53, 0x3, 0x33, 0x31);

		/// <summary>
		/// EnumeratedTypeHasLiterals relationship constructor.
		/// </summary>
		public EnumeratedTypeHasLiterals(EnumeratedType source, EnumerationLiteral target)
			: base((source != null ? source.Partition : null), new RoleAssignment(EnumeratedTypeDomainRoleId, source), new RoleAssignment(EnumerationLiteralDomainRoleId, target))
		{
		}

		/// <summary>
		/// EnumeratedTypeHasLiterals relationship constructor.
		/// </summary>
		public EnumeratedTypeHasLiterals(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
			: base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments)
		{
		}

		/// <summary>
		/// EnumeratedTypeHasLiterals relationship constructor.
		/// </summary>
		public EnumeratedTypeHasLiterals(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// EnumeratedTypeHasLiterals relationship constructor.
		/// </summary>
		public EnumeratedTypeHasLiterals(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}

		/// <summary>
		/// EnumeratedTypeHasLiterals relationship constructor.
		/// </summary>
		public EnumeratedTypeHasLiterals(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Role EnumeratedType domain role (source)
		
		/// <summary>
		/// Domain role EnumeratedType.
		/// EnumeratedType contains EnumerationLiterals.
		/// </summary>
		[DomainObjectId("dd223a91-254e-4f9d-a3c7-564cf15a5061")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="Literals", PropertyDisplayNameKey="ConfigurationSectionDesigner.EnumeratedTypeHasLiterals/EnumeratedType.PropertyDisplayName", Multiplicity=Multiplicity.ZeroMany, PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[DisplayNameResource("ConfigurationSectionDesigner.EnumeratedTypeHasLiterals/EnumeratedType.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.EnumeratedTypeHasLiterals/EnumeratedType.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.EnumeratedType EnumeratedType
		{
			// DebuggerStepThrough only keeps the debugger out of these trivial accessors.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Fetches the source-end player of this link; the explicit cast throws
				// InvalidCastException if that player is not an EnumeratedType.
				return (global::ConfigurationSectionDesigner.EnumeratedType)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, EnumeratedTypeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves this existing link to a different owning type; the literal at the other
				// end is kept and no second link is made.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, EnumeratedTypeDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the EnumeratedType connected to an EnumerationLiteral through EnumeratedTypeHasLiterals.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.EnumeratedType GetEnumeratedType(EnumerationLiteral element)
		{
			// The literal plays the target role, so the store returns the element at the source
			// end; the as cast turns a player of the wrong type into null instead of an exception.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, EnumerationLiteralDomainRoleId) as global::ConfigurationSectionDesigner.EnumeratedType;
		}
		
		/// <summary>
		/// Sets the EnumeratedType connected to an EnumerationLiteral through EnumeratedTypeHasLiterals.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetEnumeratedType(EnumerationLiteral element, EnumeratedType newEnumeratedType)
		{
			// Acts on the literal's side, replacing its one owner, which is different from the
			// EnumeratedType property setter that edits one specific link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, EnumerationLiteralDomainRoleId, newEnumeratedType);
		}
		
		/// <summary>
		/// Enumerable containing all EnumeratedTypeHasLiterals links connected through EnumeratedTypeHasLiterals.
		/// </summary>
		/// <param name="enumeratedTypeInstance">EnumeratedType source.</param>
		/// <returns>ReadOnlyCollection of EnumeratedTypeHasLiterals instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<EnumeratedTypeHasLiterals> GetLinksToLiterals(EnumeratedType enumeratedTypeInstance)
		{
			// Same source role id as GetLiterals, but it returns the link objects rather than the
			// literals themselves.
			return DomainRoleInfo.GetElementLinks<EnumeratedTypeHasLiterals>(enumeratedTypeInstance, EnumeratedTypeDomainRoleId);
		}
		#endregion
		#region Role EnumerationLiteral domain role (target)
		
		/// <summary>
		/// Domain role EnumerationLiteral.
		/// EnumeratedType contains EnumerationLiterals.
		/// </summary>
		[DomainObjectId("6f8dffe1-be1e-4ef0-a7d2-e32f53033331")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="EnumeratedType", PropertyDisplayNameKey="ConfigurationSectionDesigner.EnumeratedTypeHasLiterals/EnumerationLiteral.PropertyDisplayName", Multiplicity=Multiplicity.One, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy, PropagatesDelete=true)]
		[DisplayNameResource("ConfigurationSectionDesigner.EnumeratedTypeHasLiterals/EnumerationLiteral.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.EnumeratedTypeHasLiterals/EnumerationLiteral.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.EnumerationLiteral EnumerationLiteral
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Fetches the target-end player; a player that is not an EnumerationLiteral throws
				// on the cast.
				return (global::ConfigurationSectionDesigner.EnumerationLiteral)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, EnumerationLiteralDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-points this link at another literal under the same owning type.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, EnumerationLiteralDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Collection containing all EnumerationLiteral instances connected through EnumeratedTypeHasLiterals.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.EnumerationLiteral> GetLiterals(global::ConfigurationSectionDesigner.EnumeratedType element)
		{
			// The type plays the source role, so its role id yields the literals at the target
			// end; a type with three literals gives a three-item LinkedElementCollection.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.EnumerationLiteral>, global::ConfigurationSectionDesigner.EnumerationLiteral>(element, EnumeratedTypeDomainRoleId);
		}
		
		/// <summary>
		/// Link to EnumeratedTypeHasLiterals that links target EnumerationLiteral to source EnumeratedType.
		/// </summary>
		/// <param name="enumerationLiteralInstance">EnumerationLiteral target.</param>
		/// <returns>EnumeratedTypeHasLiterals instance, or null if EnumerationLiteral is not linked to source EnumeratedType.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static EnumeratedTypeHasLiterals GetLinkToEnumeratedType(EnumerationLiteral enumerationLiteralInstance)
		{
			// Lists the links in which this literal is the contained end, which should be at most
			// one.
			IList<EnumeratedTypeHasLiterals> links = DomainRoleInfo.GetElementLinks<EnumeratedTypeHasLiterals>(enumerationLiteralInstance, EnumerationLiteralDomainRoleId);
			// Enforces the One multiplicity of the literal role only in debug builds; a release
			// build silently takes the first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of EnumerationLiteral not obeyed.");
			// A literal not yet placed in any EnumeratedType gets null rather than an exception.
			if (links.Count == 0) return null;
			return links[0];
		}
		#endregion
		#region Link search methods
		
		/// <summary>
		/// Get readonly collection of links, filtered by endpoints.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<EnumeratedTypeHasLiterals> GetLinks(EnumeratedType source, EnumerationLiteral target)
		{
			// Gathers every match instead of stopping at the first, so duplicate links would all
			// be returned.
			List<EnumeratedTypeHasLiterals> links = new List<EnumeratedTypeHasLiterals>();
			// The search runs over the source's links only, so its cost depends on how many
			// literals the type holds.
			IList<EnumeratedTypeHasLiterals> roleLinks = DomainRoleInfo.GetElementLinks<EnumeratedTypeHasLiterals>(source, EnumeratedTypeDomainRoleId);
			foreach (EnumeratedTypeHasLiterals link in roleLinks)
			{
				// Because Equals is called on target, a null target throws NullReferenceException
				// once any link exists; with literals X, Y and Z and target Z, only the third link
				// is added.
				if (target.Equals(link.EnumerationLiteral)) links.Add(link);
			}
			// The read-only wrapper is over a private list, so the caller gets a snapshot that
			// cannot be modified.
			return links.AsReadOnly();
		}
		
		/// <summary>
		/// Get single link, filtered by endpoints.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static EnumeratedTypeHasLiterals GetLink(EnumeratedType source, EnumerationLiteral target)
		{
			// Scans the same links as GetLinks but returns the earliest match in the source's link
			// order.
			IList<EnumeratedTypeHasLiterals> links = DomainRoleInfo.GetElementLinks<EnumeratedTypeHasLiterals>(source, EnumeratedTypeDomainRoleId);
			foreach (EnumeratedTypeHasLiterals link in links)
			{
			    // Leaves the loop on the first hit, so later links are never checked.
			    if (target.Equals(link.EnumerationLiteral)) return link;
			}
			// Reached when no link from this type ends at target, including when the type has no
			// literals.
			return null;
		}
		#endregion
	}
}
