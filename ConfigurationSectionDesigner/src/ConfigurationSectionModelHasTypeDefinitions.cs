/*
 * Defines the embedding link that places each type definition under one configuration section
 * model. The model is the source role, which may hold any number of definitions, and the
 * definition is the target role, which has exactly one owning model. The role Guids declared here
 * serve as keys: the two role properties read and write the link's ends through DomainRoleInfo
 * with them, and the serializer passes them in RoleAssignment values when it rebuilds links from
 * XML. When it saves, the serializer enumerates the model's links of this class under the
 * "typeDefinitions" group.
 */
using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionModelHasTypeDefinitions domain relationship

	/// <summary>
	/// DomainRelationship ConfigurationSectionModelHasTypeDefinitions.
	/// Embeds the type definitions (external and enumerated types) in the model.
	/// </summary>
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("c4fd48f8-4c7c-403b-9807-5be4be131e32")]
	[DslModeling::DomainRelationship(IsEmbedding = true)]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	public class ConfigurationSectionModelHasTypeDefinitions : DslModeling::ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSectionModelHasTypeDefinitions domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xc4fd48f8, 0x4c7c, 0x403b, 0x98, 0x07, 0x5b, 0xe4, 0xbe, 0x13, 0x1e, 0x32);

		/// <summary>
		/// ConfigurationSectionModelHasTypeDefinitions domain relationship id / ConfigurationSectionModel domain role id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionModelDomainRoleId = new global::System.Guid(0x244f2f8e, 0x5fad, 0x4c35, 0x98, 0x3c, 0x48, 0xf9, 0xd6, 0xdd, 0x7b, 0x74);

		/// <summary>
		/// ConfigurationSectionModelHasTypeDefinitions domain relationship id / TypeDefinition domain role id.
		/// </summary>
		public static readonly global::System.Guid TypeDefinitionDomainRoleId = new global::System.Guid(0xe85c66f9, 0xf1a9, 0x4933, 0xb0, 0x2a, 0x84, 0x6e, 0x1a, 0xa3, 0x6e, 0xa8);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		public ConfigurationSectionModelHasTypeDefinitions(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		/// <param name="propertyAssignments">List of properties assignments to set on the new link.</param>
		public ConfigurationSectionModelHasTypeDefinitions(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionModel domain role code

		/// <summary>
		/// ConfigurationSectionModel domain role, opposite domain role TypeDefinitions.
		/// </summary>
		[DslModeling::DomainObjectId("244f2f8e-5fad-4c35-983c-48f9d6dd7b74")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName = "TypeDefinitions", PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions/ConfigurationSectionModel.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = DslModeling::Multiplicity.ZeroMany)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions/ConfigurationSectionModel.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions/ConfigurationSectionModel.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			// DebuggerStepThrough lets the debugger step over this accessor, which only forwards
			// to the store.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The store finds the element playing the source role on this link by its role
				// Guid. The cast holds because that role is declared on ConfigurationSectionModel.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionModel)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a different model moves this link's source end, so the same type
				// definition becomes embedded under that model instead.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId, value);
			}
		}
		#endregion
		#region TypeDefinition domain role code

		/// <summary>
		/// TypeDefinition domain role, opposite domain role ConfigurationSectionModel.
		/// </summary>
		[DslModeling::DomainObjectId("e85c66f9-f1a9-4933-b02a-846e1aa36ea8")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName = "ConfigurationSectionModel", PropertyDisplayNameKey = "ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions/TypeDefinition.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.One)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions/TypeDefinition.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions/TypeDefinition.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.TypeDefinition TypeDefinition
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the embedded child of this link, found by the target role Guid in the
				// same way as the model getter.
				return (global::ConfigurationSectionDesigner.TypeDefinition)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces which type definition this link embeds; the owning model is left
				// unchanged.
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId, value);
			}
		}
		#endregion
		#region Source-target link accessors

		/// <summary>
		/// Gets the links between the specified <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions> GetLinks(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.TypeDefinition target)
		{
			// Matches are collected here; when nothing matches, the caller gets an empty
			// collection, never null.
			global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions> outLinks = new global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions>();
			// These are all the links in which source plays the model role, one for each type
			// definition the model embeds.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions> links = DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions>(source, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
			// The scan is linear in the number of definitions the model holds.
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions link in links)
			{
				// The call is made on target, so target must not be null whenever source has at
				// least one link. Because a definition has exactly one owning model, a consistent
				// store yields at most one match. For example, a model embedding A, B and C gives
				// one link for GetLinks(model, B) after three comparisons.
				if (target.Equals(link.TypeDefinition))
				{
					outLinks.Add(link);
				}
			}
			// The list is wrapped read-only, so callers cannot add or remove entries in the
			// result.
			return outLinks.AsReadOnly();
		}
		#endregion
	}
	#endregion // ConfigurationSectionModelHasTypeDefinitions domain relationship
}
