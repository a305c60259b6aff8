/*
 * Defines the embedding relationship that makes each AttributeParameter a child of one Attribute,
 * with one Guid for the relationship and one for each of its two roles. Attribute.Parameters and
 * AttributeParameter.Attribute pass these role Guids to the modeling library's DomainRoleInfo and
 * GetRoleCollection, and neither class keeps a field of its own for the pairing. The Source role
 * allows any number of parameters per attribute and copies them along when the attribute is
 * copied. The Target role requires exactly one owning attribute and is not copied on its own. The
 * two role accessors read and rewire a single link, while GetLinksToParameters goes from an
 * attribute to all of its links.
 */
using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region AttributeHasParameters domain relationship

	/// <summary>
	/// DomainRelationship AttributeHasParameters.
	/// Embeds the parameters of a custom attribute.
	/// </summary>
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.AttributeHasParameters.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.AttributeHasParameters.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("0eb5492a-7a98-42d0-8bb2-e85ce98953c5")]
	[DslModeling::DomainRelationship(IsEmbedding = true)]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	public class AttributeHasParameters : DslModeling::ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// AttributeHasParameters domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x0eb5492a, 0x7a98, 0x42d0, 0x8b, 0xb2, 0xe8, 0x5c, 0xe9, 0x89, 0x53, 0xc5);

		/// <summary>
		/// AttributeHasParameters domain relationship id / Attribute domain role id.
		/// </summary>
		public static readonly global::System.Guid AttributeDomainRoleId = new global::System.Guid(0x42e5f505, 0x5c59, 0x40a5, 0x8a, 0x5a, 0x0d, 0xfb, 0x5d, 0xba, 0xc1, 0xba);

		/// <summary>
		/// AttributeHasParameters domain relationship id / AttributeParameter domain role id.
		/// </summary>
		public static readonly global::System.Guid AttributeParameterDomainRoleId = new global::System.Guid(0xdc896686, 0x83c0, 0x436f, 0xa6, 0x54, 0xfb, 0xf7, 0xf4, 0x1f, 0xe7, 0xbf);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		public AttributeHasParameters(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		/// <param name="propertyAssignments">List of properties assignments to set on the new link.</param>
		public AttributeHasParameters(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Attribute domain role code

		/// <summary>
		/// Attribute domain role, opposite domain role Parameters.
		/// </summary>
		[DslModeling::DomainObjectId("42e5f505-5c59-40a5-8a5a-0dfb5dbac1ba")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName = "Parameters", PropertyDisplayNameKey = "ConfigurationSectionDesigner.AttributeHasParameters/Attribute.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = DslModeling::Multiplicity.ZeroMany)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.AttributeHasParameters/Attribute.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.AttributeHasParameters/Attribute.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.Attribute Attribute
		{
			// Every role accessor here is marked to be stepped over in the debugger, because its
			// body only forwards to the modeling library.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Looks up the element playing the Source role by AttributeDomainRoleId. The
				// direct cast means a role player of another type throws InvalidCastException,
				// whereas AttributeParameter.Attribute uses 'as' and would yield null instead.
				return (global::ConfigurationSectionDesigner.Attribute)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.AttributeHasParameters.AttributeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reattaches this link to another Attribute. Because the relationship embeds, the
				// same parameter element, with its Name and Value unchanged, then belongs to the
				// new attribute.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.AttributeHasParameters.AttributeDomainRoleId, value);
			}
		}
		#endregion
		#region AttributeParameter domain role code

		/// <summary>
		/// AttributeParameter domain role, opposite domain role Attribute.
		/// </summary>
		[DslModeling::DomainObjectId("dc896686-83c0-436f-a654-fbf7f41fe7bf")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName = "Attribute", PropertyDisplayNameKey = "ConfigurationSectionDesigner.AttributeHasParameters/AttributeParameter.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.One)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.AttributeHasParameters/AttributeParameter.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.AttributeHasParameters/AttributeParameter.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.AttributeParameter AttributeParameter
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the Target role player, which is the parameter this link owns. As with
				// the Attribute role, a player of the wrong type fails at the cast rather than
				// returning null.
				return (global::ConfigurationSectionDesigner.AttributeParameter)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.AttributeHasParameters.AttributeParameterDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Swaps which parameter the link owns. The role is marked PropagatesDelete, so
				// deleting this link also deletes whichever parameter is attached at that moment.
				// Its Multiplicity One expects every parameter to sit under exactly one such link.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.AttributeHasParameters.AttributeParameterDomainRoleId, value);
			}
		}
		#endregion
		#region Parameters role accessors

		/// <summary>
		/// Gets the links to Parameters.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.AttributeHasParameters> GetLinksToParameters(global::ConfigurationSectionDesigner.Attribute attributeInstance)
		{
			// Returns the links, not the parameters, whose Source role is played by
			// attributeInstance, one link per parameter. For an attribute with two parameters the
			// collection holds two links, and their AttributeParameter properties give the two
			// parameters. Use this when the link itself must be inspected or removed;
			// Attribute.Parameters gives the parameters directly.
			return DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.AttributeHasParameters>(attributeInstance, global::ConfigurationSectionDesigner.AttributeHasParameters.AttributeDomainRoleId);
		}
		#endregion
	}
	#endregion // AttributeHasParameters domain relationship
}
