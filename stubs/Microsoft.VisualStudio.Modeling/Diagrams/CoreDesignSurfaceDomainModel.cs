// Stand-in for the Visual Studio Modeling SDK: the design surface's domain model (shapes, connectors, diagrams,
// their relationships and rules) and its copy and delete closures.
using System;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>
	/// The domain model of the design surface. Loaded before any designer model that depends on it; it also
	/// registers the serializers of its relationships and compartments in the store's serializer directory.
	/// </summary>
	[DependsOnDomainModel(typeof(CoreDomainModel))]
	[DomainObjectId("8e41448a-08fd-43fd-9d79-66e1abb3b98c")]
	public class CoreDesignSurfaceDomainModel : DomainModel
	{
		public static readonly new Guid DomainModelId = new Guid("8e41448a-08fd-43fd-9d79-66e1abb3b98c");

		public CoreDesignSurfaceDomainModel(Store store)
			: base(store, DomainModelId)
		{
			store.SerializerDirectory.AddBehavior(CoreDesignSurfaceSerializationBehavior.Instance);
		}

		/// <summary>
		/// This stub registers only this short list of classes, relationships and rules. The SDK's
		/// design-surface model has more domain classes, for example GeometryShape and ImageShape.
		/// </summary>
		protected override Type[] GetGeneratedDomainModelTypes()
		{
			return new Type[]
			{
				typeof(PresentationElement),
				typeof(ShapeElement),
				typeof(NodeShape),
				typeof(SwimlaneShape),
				typeof(CompartmentShape),
				typeof(Compartment),
				typeof(ElementListCompartment),
				typeof(Diagram),
				typeof(LinkShape),
				typeof(BinaryLinkShape),
				typeof(PresentationViewsSubject),
				typeof(ParentShapeContainsNestedChildShapes),
				typeof(ParentShapeHasRelativeChildShapes),
				typeof(FromLinkConnectsToNode),
				typeof(ToLinkConnectsToNode),
				typeof(FixUpDiagram),
				typeof(DecoratorPropertyChanged),
				typeof(ConnectorRolePlayerChanged)
			};
		}

		/// <summary>
		/// Only two domain properties are declared here: NodeShape.AbsoluteBounds and
		/// Compartment.Name. The SDK also gives shapes and diagrams further domain properties, such
		/// as NodeShape.IsExpanded and a diagram's Name.
		/// </summary>
		protected override DomainMemberInfo[] GetGeneratedDomainProperties()
		{
			return new DomainMemberInfo[]
			{
				new DomainMemberInfo(typeof(NodeShape), "AbsoluteBounds", NodeShape.AbsoluteBoundsDomainPropertyId, typeof(NodeShape.AbsoluteBoundsPropertyHandler)),
				new DomainMemberInfo(typeof(Compartment), "Name", Compartment.NameDomainPropertyId, typeof(Compartment.NamePropertyHandler))
			};
		}

		protected override DomainRolePlayerInfo[] GetGeneratedDomainRoles()
		{
			return new DomainRolePlayerInfo[]
			{
				new DomainRolePlayerInfo(typeof(PresentationViewsSubject), "Subject", PresentationViewsSubject.SubjectDomainRoleId),
				new DomainRolePlayerInfo(typeof(PresentationViewsSubject), "Presentation", PresentationViewsSubject.PresentationDomainRoleId),
				new DomainRolePlayerInfo(typeof(ParentShapeContainsNestedChildShapes), "ParentShape", ParentShapeContainsNestedChildShapes.ParentShapeDomainRoleId),
				new DomainRolePlayerInfo(typeof(ParentShapeContainsNestedChildShapes), "NestedChildShape", ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId),
				new DomainRolePlayerInfo(typeof(ParentShapeHasRelativeChildShapes), "ParentShape", ParentShapeHasRelativeChildShapes.ParentShapeDomainRoleId),
				new DomainRolePlayerInfo(typeof(ParentShapeHasRelativeChildShapes), "RelativeChildShape", ParentShapeHasRelativeChildShapes.RelativeChildShapesDomainRoleId),
				new DomainRolePlayerInfo(typeof(FromLinkConnectsToNode), "Link", FromLinkConnectsToNode.LinkDomainRoleId),
				new DomainRolePlayerInfo(typeof(FromLinkConnectsToNode), "Node", FromLinkConnectsToNode.NodeDomainRoleId),
				new DomainRolePlayerInfo(typeof(ToLinkConnectsToNode), "Link", ToLinkConnectsToNode.LinkDomainRoleId),
				new DomainRolePlayerInfo(typeof(ToLinkConnectsToNode), "Node", ToLinkConnectsToNode.NodeDomainRoleId)
			};
		}
	}

	/// <summary>
	/// Copy closure of the design surface: a copied shape takes its nested and relative child shapes along, and
	/// no walk crosses from a model element to its presentations.
	/// </summary>
	public class CoreDesignSurfaceCopyClosure : IElementVisitorFilter
	{
		public CoreDesignSurfaceCopyClosure()
		{
		}

		public virtual VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			if (domainRelationshipInfo == null) return VisitorFilterResult.DoNotCare;
			if (domainRelationshipInfo.Id == PresentationViewsSubject.DomainClassId) return VisitorFilterResult.Never;
			if (domainRelationshipInfo.Id == ParentShapeContainsNestedChildShapes.DomainClassId || domainRelationshipInfo.Id == ParentShapeHasRelativeChildShapes.DomainClassId)
			{
				return sourceRoleInfo != null && sourceRoleInfo.IsSource ? VisitorFilterResult.Yes : VisitorFilterResult.Never;
			}
			return VisitorFilterResult.DoNotCare;
		}

		public virtual VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			if (targetDomainRole == null) return VisitorFilterResult.DoNotCare;
			if (targetDomainRole.Id == ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId || targetDomainRole.Id == ParentShapeHasRelativeChildShapes.RelativeChildShapesDomainRoleId)
			{
				return VisitorFilterResult.Yes;
			}
			return VisitorFilterResult.DoNotCare;
		}
	}

	/// <summary>
	/// Delete closure of the design surface: deleting a shape deletes its child shapes and its connectors, and
	/// deleting an element deletes its presentations.
	/// </summary>
	public class CoreDesignSurfaceDeleteClosure : IElementVisitorFilter
	{
		public CoreDesignSurfaceDeleteClosure()
		{
		}

		public virtual VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			return VisitorFilterResult.DoNotCare;
		}

		public virtual VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			if (targetDomainRole == null) return VisitorFilterResult.DoNotCare;
			if (targetDomainRole.Id == ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId
				|| targetDomainRole.Id == ParentShapeHasRelativeChildShapes.RelativeChildShapesDomainRoleId
				|| targetDomainRole.Id == PresentationViewsSubject.PresentationDomainRoleId
				|| targetDomainRole.Id == FromLinkConnectsToNode.LinkDomainRoleId
				|| targetDomainRole.Id == ToLinkConnectsToNode.LinkDomainRoleId)
			{
				return VisitorFilterResult.Yes;
			}
			return VisitorFilterResult.DoNotCare;
		}
	}
}
