// Stand-in for the Visual Studio Modeling SDK: the relationships of the design surface. Shape nesting, the link
// from a shape to the element it presents, and a connector's two ends are ordinary links in the store.
using System;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	#region PresentationViewsSubject

	/// <summary>
	/// Links a shape or connector (the presentation) to the model element it shows (the subject). Deleting the
	/// subject deletes its presentations.
	/// </summary>
	[DomainObjectId("9cc631c2-3ff5-4cc5-9e1e-387a21e714cc")]
	[DomainRelationship(IsEmbedding = false)]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public sealed class PresentationViewsSubject : ElementLink
	{
		public static readonly Guid DomainClassId = new Guid("9cc631c2-3ff5-4cc5-9e1e-387a21e714cc");
		public static readonly Guid SubjectDomainRoleId = new Guid("4e074e7e-f588-45f1-8833-e863af690e6b");
		public static readonly Guid PresentationDomainRoleId = new Guid("da3d98e9-278f-49dc-9a07-031e9bc39a02");

		/// <summary>Links the presentation to its subject, in the presentation's partition.</summary>
		public PresentationViewsSubject(ModelElement subject, PresentationElement presentation)
			: base(presentation != null ? presentation.Partition : null, new RoleAssignment(SubjectDomainRoleId, subject), new RoleAssignment(PresentationDomainRoleId, presentation))
		{
		}

		[DomainObjectId("4e074e7e-f588-45f1-8833-e863af690e6b")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "Presentation", Multiplicity = Multiplicity.ZeroMany)]
		public ModelElement Subject
		{
			get { return DomainRoleInfo.GetRolePlayer(this, SubjectDomainRoleId); }
		}

		[DomainObjectId("da3d98e9-278f-49dc-9a07-031e9bc39a02")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "Subject", Multiplicity = Multiplicity.ZeroOne, PropagatesDelete = true)]
		public PresentationElement Presentation
		{
			get { return (PresentationElement)DomainRoleInfo.GetRolePlayer(this, PresentationDomainRoleId); }
		}

		/// <summary>Every shape or connector that presents the subject, on every diagram.</summary>
		public static LinkedElementCollection<PresentationElement> GetPresentation(ModelElement subject)
		{
			if (subject == null) throw new ArgumentNullException("subject");
			return new LinkedElementCollection<PresentationElement>(subject, SubjectDomainRoleId);
		}

		/// <summary>The element the presentation shows, or null.</summary>
		public static ModelElement GetSubject(PresentationElement presentation)
		{
			if (presentation == null) throw new ArgumentNullException("presentation");
			return DomainRoleInfo.GetLinkedElement(presentation, PresentationDomainRoleId);
		}

		/// <summary>
		/// Replaces the presentation's subject. The old link is deleted without propagation, so the presentation
		/// itself stays.
		/// </summary>
		public static void SetSubject(PresentationElement presentation, ModelElement subject)
		{
			if (presentation == null) throw new ArgumentNullException("presentation");
			foreach (PresentationViewsSubject link in DomainRoleInfo.GetElementLinks<PresentationViewsSubject>(presentation, PresentationDomainRoleId).ToList())
			{
				if (link.Subject == subject) return;
				link.Delete(SubjectDomainRoleId, PresentationDomainRoleId);
			}
			if (subject != null) new PresentationViewsSubject(subject, presentation);
		}
	}

	#endregion

	#region ParentShapeContainsNestedChildShapes

	/// <summary>Embeds a shape in its parent shape (or diagram); deleting the parent deletes the nested shapes.</summary>
	[DomainObjectId("b07ac677-7cb7-4d3f-9add-40b8d2468c4b")]
	[DomainRelationship(IsEmbedding = true)]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public sealed class ParentShapeContainsNestedChildShapes : ElementLink
	{
		public static readonly Guid DomainClassId = new Guid("b07ac677-7cb7-4d3f-9add-40b8d2468c4b");
		public static readonly Guid ParentShapeDomainRoleId = new Guid("7ed8029b-0530-49c5-84d8-e9881c000cbd");
		public static readonly Guid NestedChildShapesDomainRoleId = new Guid("f3970c09-c3e9-4ff9-84c3-d86396fd512c");

		public ParentShapeContainsNestedChildShapes(ShapeElement parentShape, ShapeElement nestedChildShape)
			: base(parentShape != null ? parentShape.Partition : null, new RoleAssignment(ParentShapeDomainRoleId, parentShape), new RoleAssignment(NestedChildShapesDomainRoleId, nestedChildShape))
		{
		}

		public ParentShapeContainsNestedChildShapes(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		[DomainObjectId("7ed8029b-0530-49c5-84d8-e9881c000cbd")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "NestedChildShapes", Multiplicity = Multiplicity.ZeroMany)]
		public ShapeElement ParentShape
		{
			get { return (ShapeElement)DomainRoleInfo.GetRolePlayer(this, ParentShapeDomainRoleId); }
		}

		[DomainObjectId("f3970c09-c3e9-4ff9-84c3-d86396fd512c")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "ParentShape", Multiplicity = Multiplicity.ZeroOne)]
		public ShapeElement NestedChildShape
		{
			get { return (ShapeElement)DomainRoleInfo.GetRolePlayer(this, NestedChildShapesDomainRoleId); }
		}
	}

	#endregion

	#region ParentShapeHasRelativeChildShapes

	/// <summary>Embeds a shape that is placed relative to its parent (a label, say) rather than inside it.</summary>
	[DomainObjectId("76c36b73-0398-481b-9437-b9be390e9757")]
	[DomainRelationship(IsEmbedding = true)]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public sealed class ParentShapeHasRelativeChildShapes : ElementLink
	{
		public static readonly Guid DomainClassId = new Guid("76c36b73-0398-481b-9437-b9be390e9757");
		public static readonly Guid ParentShapeDomainRoleId = new Guid("a5720c25-fed6-47ab-b716-3e4b940eaff9");
		public static readonly Guid RelativeChildShapesDomainRoleId = new Guid("9b67fd51-ae2f-4b59-a413-08f24e81f7dc");

		public ParentShapeHasRelativeChildShapes(ShapeElement parentShape, ShapeElement relativeChildShape)
			: base(parentShape != null ? parentShape.Partition : null, new RoleAssignment(ParentShapeDomainRoleId, parentShape), new RoleAssignment(RelativeChildShapesDomainRoleId, relativeChildShape))
		{
		}

		[DomainObjectId("a5720c25-fed6-47ab-b716-3e4b940eaff9")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "RelativeChildShapes", Multiplicity = Multiplicity.ZeroMany)]
		public ShapeElement ParentShape
		{
			get { return (ShapeElement)DomainRoleInfo.GetRolePlayer(this, ParentShapeDomainRoleId); }
		}

		[DomainObjectId("9b67fd51-ae2f-4b59-a413-08f24e81f7dc")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "ParentShape", Multiplicity = Multiplicity.ZeroOne)]
		public ShapeElement RelativeChildShape
		{
			get { return (ShapeElement)DomainRoleInfo.GetRolePlayer(this, RelativeChildShapesDomainRoleId); }
		}
	}

	#endregion

	#region FromLinkConnectsToNode, ToLinkConnectsToNode

	/// <summary>The node shape at a connector's source end. Deleting the node deletes its connectors.</summary>
	[DomainObjectId("6d171e3c-1de3-4d1a-be62-c92d3f1ed852")]
	[DomainRelationship(IsEmbedding = false)]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public sealed class FromLinkConnectsToNode : ElementLink
	{
		public static readonly Guid DomainClassId = new Guid("6d171e3c-1de3-4d1a-be62-c92d3f1ed852");
		public static readonly Guid LinkDomainRoleId = new Guid("81df6afa-9d04-4ea7-8ce1-cc6aeebafb88");
		public static readonly Guid NodeDomainRoleId = new Guid("3ed79344-5c61-4420-be86-a0eeaa54bfb3");

		public FromLinkConnectsToNode(BinaryLinkShape link, NodeShape node)
			: base(link != null ? link.Partition : null, new RoleAssignment(LinkDomainRoleId, link), new RoleAssignment(NodeDomainRoleId, node))
		{
		}

		public FromLinkConnectsToNode(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		[DomainObjectId("81df6afa-9d04-4ea7-8ce1-cc6aeebafb88")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "FromShape", Multiplicity = Multiplicity.ZeroOne, PropagatesDelete = true)]
		public BinaryLinkShape Link
		{
			get { return (BinaryLinkShape)DomainRoleInfo.GetRolePlayer(this, LinkDomainRoleId); }
		}

		[DomainObjectId("3ed79344-5c61-4420-be86-a0eeaa54bfb3")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "FromLinks", Multiplicity = Multiplicity.ZeroMany)]
		public NodeShape Node
		{
			get { return (NodeShape)DomainRoleInfo.GetRolePlayer(this, NodeDomainRoleId); }
		}
	}

	/// <summary>The node shape at a connector's target end. Deleting the node deletes its connectors.</summary>
	[DomainObjectId("ff620102-0c3c-4940-a7fa-4ffb38eb8cde")]
	[DomainRelationship(IsEmbedding = false)]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public sealed class ToLinkConnectsToNode : ElementLink
	{
		public static readonly Guid DomainClassId = new Guid("ff620102-0c3c-4940-a7fa-4ffb38eb8cde");
		public static readonly Guid LinkDomainRoleId = new Guid("adb03879-3949-4dc7-94e8-ccfa498e87d4");
		public static readonly Guid NodeDomainRoleId = new Guid("b88ca210-dfde-4d23-955f-67fa1edc3c65");

		public ToLinkConnectsToNode(BinaryLinkShape link, NodeShape node)
			: base(link != null ? link.Partition : null, new RoleAssignment(LinkDomainRoleId, link), new RoleAssignment(NodeDomainRoleId, node))
		{
		}

		public ToLinkConnectsToNode(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		[DomainObjectId("adb03879-3949-4dc7-94e8-ccfa498e87d4")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "ToShape", Multiplicity = Multiplicity.ZeroOne, PropagatesDelete = true)]
		public BinaryLinkShape Link
		{
			get { return (BinaryLinkShape)DomainRoleInfo.GetRolePlayer(this, LinkDomainRoleId); }
		}

		[DomainObjectId("b88ca210-dfde-4d23-955f-67fa1edc3c65")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "ToLinks", Multiplicity = Multiplicity.ZeroMany)]
		public NodeShape Node
		{
			get { return (NodeShape)DomainRoleInfo.GetRolePlayer(this, NodeDomainRoleId); }
		}
	}

	#endregion
}
