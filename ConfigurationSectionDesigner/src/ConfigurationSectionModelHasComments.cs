using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainModel ConfigurationSectionDesignerDomainModel
	/// Relationship ConfigurationSectionModelHasComments
	/// </summary>
	[DomainObjectId("04d566c5-f5da-4d61-be32-d91f4ad5b1e7")]
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	[DomainRelationship(IsEmbedding = true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasComments.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasComments.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	public class ConfigurationSectionModelHasComments : ElementLink
	{
		#region DomainClass Id
		/// <summary>
		/// ConfigurationSectionModelHasComments domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid("04d566c5-f5da-4d61-be32-d91f4ad5b1e7");
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="source">Source role player. Will be stored in partition of Source through constructor chains.</param>
		/// <param name="target">Target role player. Will be stored in partition of source through constructor chains.</param>
		public ConfigurationSectionModelHasComments(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.Comment target) : 
				base((source != null) ? source.Partition : null, new RoleAssignment[] { new RoleAssignment(ConfigurationSectionModelDomainRoleId, source), new RoleAssignment(CommentDomainRoleId, target) }, null)
		{
		}
		/// <summary>
		/// Internal constructor for deserialization
		/// </summary>
		/// <param name="store">Store where instance is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ConfigurationSectionModelHasComments(Store store, params RoleAssignment[] roleAssignments)
			: 
				base((store == null) ? null : store.DefaultPartitionForClass(DomainClassId), roleAssignments, null)
		{
		}
		/// <summary>
		/// Internal constructor for deserialization
		/// </summary>
		/// <param name="store">Store where instance is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments to initialize for the new link.</param>
		/// <param name="propertyAssignments">List of domain property assignments to initialize for the new link.</param>
		public ConfigurationSectionModelHasComments(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
				base((store == null) ? null : store.DefaultPartitionForClass(DomainClassId), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Partition constructor.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ConfigurationSectionModelHasComments(Partition partition, params RoleAssignment[] roleAssignments)
			: 
				base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Partition constructor.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments to initialize for the new link.</param>
		/// <param name="propertyAssignments">List of domain property assignments to initialize for the new link.</param>
		public ConfigurationSectionModelHasComments(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		#region ConfigurationSectionModel
		/// <summary>
		/// ConfigurationSectionModel domain role Id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionModelDomainRoleId = new global::System.Guid("82dd23e8-ec76-4558-a51e-f1b31c02de6d");

		/// <summary>
		/// Source domain role ConfigurationSectionModel.
		/// </summary>
		[DomainObjectId("82dd23e8-ec76-4558-a51e-f1b31c02de6d")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "Comments", PropertyDisplayNameKey=@"ConfigurationSectionDesigner.ConfigurationSectionModelHasComments/ConfigurationSectionModel.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasComments/ConfigurationSectionModel.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasComments/ConfigurationSectionModel.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast is a direct cast, not "as", so a role player of another type would
				// throw InvalidCastException. The source role is declared for
				// ConfigurationSectionModel, so the player should always be that type.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionModel)DomainRoleInfo.GetRolePlayer(this, ConfigurationSectionModelDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning this moves the source end of this one link to another model. The
				// Comment stays embedded, but under a different owner.
				DomainRoleInfo.SetRolePlayer(this, ConfigurationSectionModelDomainRoleId, value);
			}
		}
		#endregion
		#region Comment
		/// <summary>
		/// Comment domain role Id.
		/// </summary>
		public static readonly global::System.Guid CommentDomainRoleId = new global::System.Guid("4bfffecc-bd39-4d9c-b22d-ffd0522d9c15");

		/// <summary>
		/// Gets the embedded role Comment.
		/// </summary>
		[DomainObjectId("4bfffecc-bd39-4d9c-b22d-ffd0522d9c15")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "ConfigurationSectionModel", PropertyDisplayNameKey=@"ConfigurationSectionDesigner.ConfigurationSectionModelHasComments/Comment.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Multiplicity.One)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasComments/Comment.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasComments/Comment.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.Comment Comment
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the embedded end of the link. This is the Comment that is deleted along
				// with its owner, because this role propagates delete.
				return (global::ConfigurationSectionDesigner.Comment)DomainRoleInfo.GetRolePlayer(this, CommentDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning this changes which Comment this link embeds. The replaced Comment no
				// longer has this owning link, and since its role has multiplicity One, it is left
				// with no owner.
				DomainRoleInfo.SetRolePlayer(this, CommentDomainRoleId, value);
			}
		}
		#endregion
		#endregion
		#region Static Methods
		#region GetConfigurationSectionModel
		/// <summary>
		/// Get the linked element for the ConfigurationSectionModel domain role.
		/// </summary>
		/// <param name="element">Element participating in the relationship</param>
		/// <returns>ConfigurationSectionModel</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionModel GetConfigurationSectionModel(global::ConfigurationSectionDesigner.Comment element)
		{
			// The lookup starts from the Comment's own role (CommentDomainRoleId) and returns the
			// player at the opposite end. The "as" cast gives null when the Comment has no owning
			// link, rather than throwing.
			return DomainRoleInfo.GetLinkedElement(element, CommentDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
		}
		/// <summary>
		/// Set the linked element for the ConfigurationSectionModel domain role.
		/// </summary>
		/// <param name="element">Element participating in the relationship</param>
		/// <param name="newConfigurationSectionModel">The new linked element for ConfigurationSectionModel.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConfigurationSectionModel(global::ConfigurationSectionDesigner.Comment element, global::ConfigurationSectionDesigner.ConfigurationSectionModel newConfigurationSectionModel)
		{
			// This passes the Comment's own role id, not the model's, so the Comment is linked to
			// newConfigurationSectionModel through this relationship. Because the Comment role has
			// multiplicity One, a Comment can hold only one such link.
			DomainRoleInfo.SetLinkedElement(element, CommentDomainRoleId, newConfigurationSectionModel);
		}
		#endregion
		#region GetComments
		/// <summary>
		/// Get the linked element(s) for the Comments domain role.
		/// </summary>
		/// <param name="element">Element participating in the relationship</param>
		/// <returns>LinkedElementCollection<Comment></returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static LinkedElementCollection<global::ConfigurationSectionDesigner.Comment> GetComments(global::ConfigurationSectionDesigner.ConfigurationSectionModel element)
		{
			// The collection is read through the model's source role. It holds every Comment the
			// model embeds, since the model role allows zero to many, and it is empty when there
			// are none.
			return GetRoleCollection<LinkedElementCollection<global::ConfigurationSectionDesigner.Comment>, global::ConfigurationSectionDesigner.Comment>(element, ConfigurationSectionModelDomainRoleId);
		}
		#endregion
		#region GetLinksToComments
		/// <summary>
		/// Returns a ReadOnlyCollection containing all links of type
		/// <see cref="ConfigurationSectionModelHasComments"/>
		/// where the source of the relationship
		/// is the specified <see cref="ConfigurationSectionModel"/>.
		/// </summary>
		/// <param name="configurationSectionModelInstance">The endpoint instance of the link.</param>
		/// <returns>A read-only list of links.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<ConfigurationSectionModelHasComments> GetLinksToComments(global::ConfigurationSectionDesigner.ConfigurationSectionModel configurationSectionModelInstance)
		{
			// Returns the link objects rather than the Comments, so callers can reach or delete
			// the links themselves. Deleting such a link also deletes its Comment, because the
			// Comment role propagates delete.
			return DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasComments>(configurationSectionModelInstance, ConfigurationSectionModelDomainRoleId);
		}
		#endregion
		#region GetLinkToConfigurationSectionModel
		/// <summary>
		/// Return the link of type
		/// <see cref="ConfigurationSectionModelHasComments"/>
		/// for which the specified
		/// <see cref="global::ConfigurationSectionDesigner.Comment"/>
		/// is the target.
		/// </summary>
		/// <param name="commentInstance">The endpoint instance of the link.</param>
		/// <returns>The link if found, otherwise <see langword="null"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ConfigurationSectionModelHasComments GetLinkToConfigurationSectionModel(global::ConfigurationSectionDesigner.Comment commentInstance)
		{
			// The query is keyed by the Comment's role, so only links where this Comment is the
			// embedded target are counted.
			System.Collections.Generic.IList<ConfigurationSectionModelHasComments> links = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasComments>(commentInstance, CommentDomainRoleId);
			// A Comment plays the target role with multiplicity One, so it can be embedded by at
			// most one model. More than one link here means the store has broken that rule. The
			// assert only checks this in debug builds; release builds go on and return the first
			// link.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Comment not obeyed.");
			// A Comment that no model embeds has no link, and the method then returns null rather
			// than throwing.
			return (links.Count == 0) ? null : links[0];
		}
		#endregion
		#region GetLinks
		/// <summary>
		/// Returns a ReadOnlyCollection containing all links of this
		/// type where the specified <see cref="ConfigurationSectionModel"/>
		/// and <see cref="global::ConfigurationSectionDesigner.Comment"/>
		/// instances are the source and target roles respectively.
		/// </summary>
		/// <param name="source">The source element for the relationship.</param>
		/// <param name="target">The target element for the relationship.</param>
		/// <returns>A read-only list of links.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<ConfigurationSectionModelHasComments> GetLinks(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.Comment target)
		{
			System.Collections.Generic.List<ConfigurationSectionModelHasComments> candidateLinks = new System.Collections.Generic.List<ConfigurationSectionModelHasComments>();
			// Only the model's own links are searched, so the cost grows with the number of
			// comments that model embeds, not with the size of the store.
			System.Collections.Generic.IList<ConfigurationSectionModelHasComments> existingLinks = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasComments>(source, ConfigurationSectionModelDomainRoleId);
			foreach (ConfigurationSectionModelHasComments elementLink in existingLinks)
			{
				// Equals is called on target, so target must not be null or this throws
				// NullReferenceException. Any link whose Comment end is empty simply fails the
				// comparison.
				if (target.Equals(elementLink.Comment))
				{
					candidateLinks.Add(elementLink);
				}
			}
			// The result is empty when the model has no link to target. It is a read-only wrapper
			// over a list built for this call only.
			return candidateLinks.AsReadOnly();
		}
		/// <summary>
		/// Returns a link of this type where the specified
		/// <see cref="ConfigurationSectionModel"/> and
		/// <see cref="global::ConfigurationSectionDesigner.Comment"/> instances
		/// are the source and target roles respectively.
		/// </summary>
		/// <param name="source">The source element for the relationship.</param>
		/// <param name="target">The target element for the relationship.</param>
		/// <returns>A link if found, otherwise <see langword="null"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ConfigurationSectionModelHasComments GetLink(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.Comment target)
		{
			// Like GetLinks, this searches only the links of source. A target that belongs to
			// another model is never found here and gives null.
			System.Collections.Generic.IList<ConfigurationSectionModelHasComments> existingLinks = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasComments>(source, ConfigurationSectionModelDomainRoleId);
			foreach (ConfigurationSectionModelHasComments elementLink in existingLinks)
			{
				// Same rule as in GetLinks: target must not be null. The first matching link is
				// returned. Under the multiplicity One rule on Comment there can be no second
				// match anyway.
				if (target.Equals(elementLink.Comment))
				{
					return elementLink;
				}
			}
			return null;
		}
		#endregion
		#endregion
	}
}
