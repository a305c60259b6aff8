// Stand-in for the Visual Studio Modeling SDK: connectors. A binary connector's two ends are links to node shapes.
using System;
using System.Linq;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>A connector between node shapes.</summary>
	[DomainObjectId("273dd5ac-13a8-4a1e-93e9-ae69d94570ac")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class LinkShape : ShapeElement
	{
		protected LinkShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>How the connector's line is routed (recorded only).</summary>
		protected virtual VGRoutingStyle DefaultRoutingStyle
		{
			get { return VGRoutingStyle.VGRS_Rectilinear; }
		}
	}

	/// <summary>A connector with a source (from) and a target (to) node shape.</summary>
	[DomainObjectId("1b253ea3-18ad-47bf-a6e6-87a9581463a9")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class BinaryLinkShape : LinkShape
	{
		protected BinaryLinkShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>The node shape at the source end, or null.</summary>
		public NodeShape FromShape
		{
			get { return (NodeShape)DomainRoleInfo.GetLinkedElement(this, FromLinkConnectsToNode.LinkDomainRoleId); }
			set
			{
				foreach (FromLinkConnectsToNode link in DomainRoleInfo.GetElementLinks<FromLinkConnectsToNode>(this, FromLinkConnectsToNode.LinkDomainRoleId).ToList())
				{
					if (link.Node == value) return;
					link.Delete(FromLinkConnectsToNode.LinkDomainRoleId, FromLinkConnectsToNode.NodeDomainRoleId);
				}
				if (value != null) new FromLinkConnectsToNode(this, value);
			}
		}

		/// <summary>The node shape at the target end, or null.</summary>
		public NodeShape ToShape
		{
			get { return (NodeShape)DomainRoleInfo.GetLinkedElement(this, ToLinkConnectsToNode.LinkDomainRoleId); }
			set
			{
				foreach (ToLinkConnectsToNode link in DomainRoleInfo.GetElementLinks<ToLinkConnectsToNode>(this, ToLinkConnectsToNode.LinkDomainRoleId).ToList())
				{
					if (link.Node == value) return;
					link.Delete(ToLinkConnectsToNode.LinkDomainRoleId, ToLinkConnectsToNode.NodeDomainRoleId);
				}
				if (value != null) new ToLinkConnectsToNode(this, value);
			}
		}

		/// <summary>Attaches the connector's ends; an end given as null is left unattached.</summary>
		public void Connect(NodeShape fromShape, NodeShape toShape)
		{
			FromShape = fromShape;
			ToShape = toShape;
		}
	}
}
