using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region CommentsReferenceConfigurationItems domain relationship

	/// <summary>
	/// DomainRelationship CommentsReferenceConfigurationItems.
	/// Reference from a comment to the configuration types it is about. A comment may reference
	/// any number of items, and an item may be referenced by any number of comments.
	/// </summary>
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("120cd041-5897-494a-8074-3d66a3172830")]
	[DslModeling::DomainRelationship]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	public class CommentsReferenceConfigurationItems : DslModeling::ElementLink
	{
		#region Constructors, domain class Id

		/// <summary>
		/// CommentsReferenceConfigurationItems domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x120cd041, 0x5897, 0x494a, 0x80, 0x74, 0x3d, 0x66, 0xa3, 0x17, 0x28, 0x30);

		/// <summary>
		/// CommentsReferenceConfigurationItems domain relationship id / Comment domain role id.
		/// </summary>
		public static readonly global::System.Guid CommentDomainRoleId = new global::System.Guid(0x6d8b5e66, 0xaab8, 0x4509, 0xa1, 0xaa, 0x02, 0xd3, 0x13, 0x43, 0xf3, 0x5e);

		/// <summary>
		/// CommentsReferenceConfigurationItems domain relationship id / Subject domain role id.
		/// </summary>
		public static readonly global::System.Guid SubjectDomainRoleId = new global::System.Guid(0xe930a7d8, 0xf46b, 0x45fb, 0x9e, 0xd9, 0x08, 0x8a, 0xbb, 0x9d, 0x1e, 0x5b);

		/// <summary>
		/// Constructor
		/// Creates a CommentsReferenceConfigurationItems link in the same Partition as the given Comment
		/// </summary>
		/// <param name="source">Comment to use as the source of the relationship.</param>
		/// <param name="target">BaseConfigurationType to use as the target of the relationship.</param>
		public CommentsReferenceConfigurationItems(global::ConfigurationSectionDesigner.Comment source, global::ConfigurationSectionDesigner.BaseConfigurationType target)
			: base((source != null ? source.Partition : null), new DslModeling::RoleAssignment[]{new DslModeling::RoleAssignment(global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.CommentDomainRoleId, source), new DslModeling::RoleAssignment(global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.SubjectDomainRoleId, target)}, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		public CommentsReferenceConfigurationItems(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new link is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments.</param>
		/// <param name="propertyAssignments">List of properties assignments to set on the new link.</param>
		public CommentsReferenceConfigurationItems(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Comment domain role code

		/// <summary>
		/// Comment domain role, opposite domain role Subjects.
		/// </summary>
		[DslModeling::DomainObjectId("6d8b5e66-aab8-4509-a1aa-02d31343f35e")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName = "Subjects", PropertyDisplayNameKey = "ConfigurationSectionDesigner.CommentsReferenceConfigurationItems/Comment.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.ZeroMany)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.CommentsReferenceConfigurationItems/Comment.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.CommentsReferenceConfigurationItems/Comment.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.Comment Comment
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::ConfigurationSectionDesigner.Comment)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.CommentDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.CommentDomainRoleId, value);
			}
		}
		#endregion
		#region Subject domain role code

		/// <summary>
		/// Subject domain role, opposite domain role Comments.
		/// </summary>
		[DslModeling::DomainObjectId("e930a7d8-f46b-45fb-9ed9-088abb9d1e5b")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName = "Comments", PropertyDisplayNameKey = "ConfigurationSectionDesigner.CommentsReferenceConfigurationItems/Subject.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.ZeroMany)]
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.CommentsReferenceConfigurationItems/Subject.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.CommentsReferenceConfigurationItems/Subject.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.BaseConfigurationType Subject
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::ConfigurationSectionDesigner.BaseConfigurationType)DslModeling::DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.SubjectDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.SubjectDomainRoleId, value);
			}
		}
		#endregion
		#region Subjects role accessors

		/// <summary>
		/// Gets the links to Subjects.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems> GetLinksToSubjects(global::ConfigurationSectionDesigner.Comment commentInstance)
		{
			return DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems>(commentInstance, global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.CommentDomainRoleId);
		}
		#endregion
		#region Source-target link accessors

		/// <summary>
		/// Gets the links between the specified <paramref name="source"/> and <paramref name="target"/>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems> GetLinks(global::ConfigurationSectionDesigner.Comment source, global::ConfigurationSectionDesigner.BaseConfigurationType target)
		{
			global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems> outLinks = new global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems>();
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems> links = DslModeling::DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems>(source, global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.CommentDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems link in links)
			{
				if (target.Equals(link.Subject))
				{
					outLinks.Add(link);
				}
			}
			return outLinks.AsReadOnly();
		}
		#endregion
	}
	#endregion // CommentsReferenceConfigurationItems domain relationship
}
