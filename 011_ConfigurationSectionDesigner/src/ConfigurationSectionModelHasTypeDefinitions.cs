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
		/// Creates a ConfigurationSectionModelHasTypeDefinitions link in the same Partition as the given ConfigurationSectionModel
		/// </summary>
		/// <param name="source">ConfigurationSectionModel to use as the source of the relationship.</param>
		/// <param name="target">TypeDefinition to use as the target of the relationship.</param>
		public ConfigurationSectionModelHasTypeDefinitions(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.TypeDefinition target)
			: base((source != null ? source.Partition : null), new DslModeling::RoleAssignment[]{new DslModeling::RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId, source), new DslModeling::RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId, target)}, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		public ConfigurationSectionModelHasTypeDefinitions(DslModeling::Store store, params DslModeling::RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		/// <param name="propertyAssignments">List of properties assignments to set on the new link.</param>
		public ConfigurationSectionModelHasTypeDefinitions(DslModeling::Store store, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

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
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::ConfigurationSectionDesigner.ConfigurationSectionModel)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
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
				return (global::ConfigurationSectionDesigner.TypeDefinition)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId, value);
			}
		}
		#endregion
		#region TypeDefinitions role accessors

		/// <summary>
		/// Gets a list of TypeDefinitions.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.TypeDefinition> GetTypeDefinitions(global::ConfigurationSectionDesigner.ConfigurationSectionModel element)
		{
			return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.TypeDefinition>, global::ConfigurationSectionDesigner.TypeDefinition>(element, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
		}

		/// <summary>
		/// Gets the links to TypeDefinitions.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions> GetLinksToTypeDefinitions(global::ConfigurationSectionDesigner.ConfigurationSectionModel configurationSectionModelInstance)
		{
			return DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions>(configurationSectionModelInstance, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
		}
		#endregion
		#region ConfigurationSectionModel role accessors

		/// <summary>
		/// Gets ConfigurationSectionModel.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionModel GetConfigurationSectionModel(global::ConfigurationSectionDesigner.TypeDefinition element)
		{
			return DslModeling::DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
		}

		/// <summary>
		/// Sets ConfigurationSectionModel.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConfigurationSectionModel(global::ConfigurationSectionDesigner.TypeDefinition element, global::ConfigurationSectionDesigner.ConfigurationSectionModel newConfigurationSectionModel)
		{
			DslModeling::DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId, newConfigurationSectionModel);
		}

		/// <summary>
		/// Gets the link to ConfigurationSectionModel, or null when there is none.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions GetLinkToConfigurationSectionModel(global::ConfigurationSectionDesigner.TypeDefinition typeDefinitionInstance)
		{
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions> links = DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions>(typeDefinitionInstance, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId);
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of TypeDefinition not obeyed.");
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				return links[0];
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
			global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions> outLinks = new global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions>();
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions> links = DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions>(source, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions link in links)
			{
				if (target.Equals(link.TypeDefinition))
				{
					outLinks.Add(link);
				}
			}
			return outLinks.AsReadOnly();
		}

		/// <summary>
		/// Gets the first link between the specified <paramref name="source"/> and <paramref name="target"/>, or null.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions GetLink(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.TypeDefinition target)
		{
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions> links = DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions>(source, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions link in links)
			{
				if (target.Equals(link.TypeDefinition))
				{
					return link;
				}
			}
			return null;
		}
		#endregion
	}
	#endregion // ConfigurationSectionModelHasTypeDefinitions domain relationship
}
