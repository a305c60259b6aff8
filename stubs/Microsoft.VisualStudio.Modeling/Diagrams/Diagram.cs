// Stand-in for the Visual Studio Modeling SDK: the diagram. It decides which shapes its model elements get
// (ShouldAddShapeForElement, CreateChildShape, OnChildConfiguring, asked by the FixUpDiagram rule), finishes
// the shapes read from a file (PostDeserialization) and finds the orphaned ones. It has no view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>The root shape of a diagram; its subject is the model's root element.</summary>
	[DomainObjectId("7f3bb52a-37ef-474a-b8cc-41d0026fa8d8")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class Diagram : NodeShape
	{
		protected Diagram(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
			// Reading the shape fields wires the diagram's decorator maps (InitializeShapeFields of the
			// derived diagram) before any of its shapes builds its decorators.
			IList<ShapeField> fields = ShapeFields;
		}

		#region Shape mapping

		/// <summary>Whether the element gets a shape on this diagram; the base adds every element.</summary>
		protected virtual bool ShouldAddShapeForElement(ModelElement element)
		{
			return true;
		}

		/// <summary>Creates the shape or connector for an element; the base maps none (null).</summary>
		protected virtual ShapeElement CreateChildShape(ModelElement element)
		{
			return null;
		}

		/// <summary>
		/// Called once a new child is parented and presents its element. The base connects a connector to the
		/// shapes, on this diagram, of its link's source and target role players.
		/// </summary>
		protected virtual void OnChildConfiguring(ShapeElement child, bool createdDuringViewFixup)
		{
			BinaryLinkShape connector = child as BinaryLinkShape;
			if (connector != null)
			{
				connector.Connect(FindNodeShape(GetSourceRolePlayerForLinkMappedByConnector(connector)), FindNodeShape(GetTargetRolePlayerForLinkMappedByConnector(connector)));
			}
		}

		/// <summary>The element at the source end of the connector's link; the base returns the link's source.</summary>
		protected virtual ModelElement GetSourceRolePlayerForLinkMappedByConnector(BinaryLinkShape connector)
		{
			if (connector == null) throw new ArgumentNullException("connector");
			ElementLink link = connector.ModelElement as ElementLink;
			return link != null ? link.LinkedElements[0] : null;
		}

		/// <summary>The element at the target end of the connector's link; the base returns the link's target.</summary>
		protected virtual ModelElement GetTargetRolePlayerForLinkMappedByConnector(BinaryLinkShape connector)
		{
			if (connector == null) throw new ArgumentNullException("connector");
			ElementLink link = connector.ModelElement as ElementLink;
			return link != null ? link.LinkedElements[1] : null;
		}

		internal bool ShouldAddShape(ModelElement element)
		{
			return ShouldAddShapeForElement(element);
		}

		internal ShapeElement CreateShape(ModelElement element)
		{
			return CreateChildShape(element);
		}

		internal void ConfigureChild(ShapeElement child, bool createdDuringViewFixup)
		{
			OnChildConfiguring(child, createdDuringViewFixup);
		}

		/// <summary>The first node shape on this diagram that presents the element (compartments and the diagram aside).</summary>
		internal NodeShape FindNodeShape(ModelElement element)
		{
			if (element == null) return null;
			return PresentationViewsSubject.GetPresentation(element).OfType<NodeShape>()
				.FirstOrDefault(shape => !(shape is Diagram) && !(shape is Compartment) && !shape.IsDeleted && shape.Diagram == this);
		}

		#endregion

		#region View

		/// <summary>Whether new child shapes are placed automatically; the base places none.</summary>
		public virtual bool ShouldAutoPlaceChildShapes
		{
			get { return false; }
		}

		/// <summary>The toolbox filters of the diagram (ToolboxItemFilterAttribute); the base has none.</summary>
		public virtual ICollection TargetToolboxItemFilterAttributes
		{
			get { return new object[0]; }
		}

		/// <summary>The view showing the diagram: none without a user interface.</summary>
		public DiagramView ActiveDiagramView
		{
			get { return null; }
		}

		/// <summary>The shape under a point. With no geometry kept for drawing, that is the diagram itself.</summary>
		public void DoHitTest(PointD point, DiagramHitTestInfo hitTestInfo)
		{
			if (hitTestInfo == null) throw new ArgumentNullException("hitTestInfo");
			hitTestInfo.HitDiagramItem = new DiagramItem(this);
		}

		#endregion

		#region Loading

		/// <summary>
		/// Called when a diagram has been read and linked to its model root. With succeeded, it resolves the
		/// elements the shapes present, finds the link of each connector whose file names none (from its ends),
		/// connects the connectors whose ends were not read, and fills the compartments.
		/// </summary>
		public virtual void PostDeserialization(bool succeeded)
		{
			if (!succeeded) return;
			List<ShapeElement> shapes = AllShapes();
			foreach (ShapeElement shape in shapes)
			{
				if (shape.SubjectMoniker != null && shape.ModelElement == null)
				{
					ModelElement subject = DiagramMonikers.Resolve(shape.SubjectMoniker);
					if (subject != null)
					{
						shape.ModelElement = subject;
						shape.SubjectMoniker = null;
					}
				}
			}
			foreach (BinaryLinkShape connector in shapes.OfType<BinaryLinkShape>())
			{
				if (connector.ModelElement == null && connector.SubjectMoniker == null)
				{
					DiagramFixUp.FindLinkForConnector(this, connector);
				}
			}
			foreach (BinaryLinkShape connector in shapes.OfType<BinaryLinkShape>())
			{
				if (connector.ModelElement != null && (connector.FromShape == null || connector.ToShape == null))
				{
					OnChildConfiguring(connector, true);
				}
			}
			foreach (ShapeElement shape in shapes)
			{
				if (!shape.IsDeleted) shape.InitializeShape();
			}
		}

		/// <summary>Calls the iterator for every shape under the diagram (nested and relative, connectors included).</summary>
		public void IterateShapes(IShapeIterator iterator)
		{
			if (iterator == null) throw new ArgumentNullException("iterator");
			foreach (ShapeElement shape in AllShapes())
			{
				iterator.OnShape(shape);
			}
		}

		/// <summary>Whether the shape should present an element and has none (or a deleted one).</summary>
		public bool IsOrphaned(ShapeElement shape)
		{
			if (shape == null) throw new ArgumentNullException("shape");
			if (shape is Diagram || shape is Compartment) return false;
			ModelElement subject = shape.ModelElement;
			return subject == null || subject.IsDeleted;
		}

		private List<ShapeElement> AllShapes()
		{
			List<ShapeElement> shapes = new List<ShapeElement>();
			AddChildShapes(this, shapes);
			return shapes;
		}

		private static void AddChildShapes(ShapeElement parent, List<ShapeElement> shapes)
		{
			foreach (ShapeElement child in parent.NestedChildShapes.Concat(parent.RelativeChildShapes))
			{
				shapes.Add(child);
				AddChildShapes(child, shapes);
			}
		}

		#endregion

		#region Dispose

		/// <summary>Releases what the diagram holds; the base holds nothing.</summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		#endregion
	}
}
