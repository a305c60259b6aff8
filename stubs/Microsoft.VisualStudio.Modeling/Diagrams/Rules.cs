// Stand-in for the Visual Studio Modeling SDK: the design surface rules that keep diagrams in step with their
// models. FixUpDiagram gives new model elements and links their shapes and connectors, as the diagram decides.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>
	/// When a link is added under a diagram's subject, gives the new element (an embedding link's target) its shape,
	/// or the new link its connector: the diagram is asked ShouldAddShapeForElement and CreateChildShape, the new
	/// shape is parented and linked to its element, then OnChildConfiguring connects it. It fires when the
	/// transaction that made the change commits; changes made while a file is read (a serializing transaction)
	/// are left alone, so a loaded diagram stays as read from its file.
	/// </summary>
	[RuleOn(typeof(ElementLink), FireTime = TimeToFire.LocalCommit)]
	public sealed class FixUpDiagram : AddRule
	{
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			if (e == null) throw new ArgumentNullException("e");
			ElementLink link = e.ModelElement as ElementLink;
			if (link == null || link.IsDeleted) return;
			Store store = link.Store;
			if (store.InUndoRedoOrRollback || store.InSerializationTransaction) return;
			DiagramFixUp.LinkAdded(link);
		}
	}

	/// <summary>
	/// Follows a change of a domain property that a decorator shows. Nothing is painted, so no shape holds a
	/// stale value; the rule has nothing to fire on, and is kept so that domain models can register, enable and
	/// disable it.
	/// </summary>
	public sealed class DecoratorPropertyChanged : ChangeRule
	{
	}

	/// <summary>When a link presented by connectors gets a new role player, moves and reconnects its connectors.</summary>
	[RuleOn(typeof(ElementLink), FireTime = TimeToFire.LocalCommit)]
	public sealed class ConnectorRolePlayerChanged : RolePlayerChangeRule
	{
		public override void RolePlayerChanged(RolePlayerChangedEventArgs e)
		{
			if (e == null) throw new ArgumentNullException("e");
			ElementLink link = e.ElementLink;
			if (link == null || link.IsDeleted) return;
			Store store = link.Store;
			if (store.InUndoRedoOrRollback || store.InSerializationTransaction) return;
			DiagramFixUp.LinkRolePlayerChanged(link);
		}
	}

	/// <summary>The fix-up of diagrams after model changes.</summary>
	internal static class DiagramFixUp
	{
		/// <summary>Whether the link belongs to the design surface itself (nesting, presentation, connector ends).</summary>
		private static bool IsPresentationLink(ElementLink link)
		{
			return link.LinkedElements.Any(player => player is PresentationElement);
		}

		internal static void LinkAdded(ElementLink link)
		{
			if (IsPresentationLink(link)) return;
			ModelElement source = link.LinkedElements[0];
			ModelElement target = link.LinkedElements[1];
			if (source == null || target == null || source.IsDeleted || target.IsDeleted) return;
			if (link.GetDomainRelationship().IsEmbedding)
			{
				AddShapes(target, source);
			}
			else
			{
				AddConnectors(link);
			}
		}

		/// <summary>The places where a child of the parent element is shown: the diagrams of which it is the subject, and its node shapes.</summary>
		private static IEnumerable<KeyValuePair<ShapeElement, Diagram>> ParentShapes(ModelElement parent)
		{
			foreach (PresentationElement presentation in PresentationViewsSubject.GetPresentation(parent).ToList())
			{
				Diagram diagram = presentation as Diagram;
				if (diagram != null)
				{
					yield return new KeyValuePair<ShapeElement, Diagram>(diagram, diagram);
					continue;
				}
				NodeShape shape = presentation as NodeShape;
				if (shape != null && !(shape is Compartment) && !shape.IsDeleted && shape.Diagram != null)
				{
					yield return new KeyValuePair<ShapeElement, Diagram>(shape, shape.Diagram);
				}
			}
		}

		/// <summary>Gives the child a shape under each shape of its parent, then does the same for the child's own children and links.</summary>
		private static void AddShapes(ModelElement child, ModelElement parent)
		{
			foreach (KeyValuePair<ShapeElement, Diagram> place in ParentShapes(parent).ToList())
			{
				ShapeElement parentShape = place.Key;
				Diagram diagram = place.Value;
				if (diagram.FindNodeShape(child) != null || !diagram.ShouldAddShape(child)) continue;
				ShapeElement shape = diagram.CreateShape(child);
				if (shape == null) continue;
				parentShape.NestedChildShapes.Add(shape);
				shape.ModelElement = child;
				diagram.ConfigureChild(shape, false);
				shape.InitializeShape();
				foreach (ModelElement grandChild in EmbeddedChildren(child))
				{
					AddShapes(grandChild, child);
				}
				AddConnectorsOf(child);
			}
		}

		private static IEnumerable<ModelElement> EmbeddedChildren(ModelElement element)
		{
			return element.GetDomainClass().AllDomainRolesPlayed
				.Where(role => role.IsEmbedding)
				.SelectMany(role => role.GetLinkedElements(element))
				.Where(child => child != null && !child.IsDeleted)
				.ToList();
		}

		/// <summary>Gives a connector to each reference link of the element and of its embedded descendants that has none yet.</summary>
		private static void AddConnectorsOf(ModelElement element)
		{
			foreach (DomainRoleInfo role in element.GetDomainClass().AllDomainRolesPlayed.Where(r => !r.DomainRelationship.IsEmbedding).ToList())
			{
				foreach (ElementLink link in role.GetElementLinks(element).ToList())
				{
					if (!link.IsDeleted && !IsPresentationLink(link)) AddConnectors(link);
				}
			}
			foreach (ModelElement child in EmbeddedChildren(element))
			{
				AddConnectorsOf(child);
			}
		}

		/// <summary>
		/// Where a connector of a link from the source is hosted: on the diagram of each node shape of the source,
		/// or, for a source that has no shape (a compartment item), under the node shape of its nearest embedding
		/// ancestor that has one.
		/// </summary>
		private static List<KeyValuePair<ShapeElement, Diagram>> ConnectorHosts(ModelElement source)
		{
			List<KeyValuePair<ShapeElement, Diagram>> hosts = new List<KeyValuePair<ShapeElement, Diagram>>();
			for (ModelElement element = source; element != null && hosts.Count == 0; element = DomainClassInfo.FindEmbeddingElement(element))
			{
				foreach (NodeShape shape in PresentationViewsSubject.GetPresentation(element).OfType<NodeShape>())
				{
					if (shape is Diagram || shape is Compartment || shape.IsDeleted || shape.Diagram == null) continue;
					hosts.Add(new KeyValuePair<ShapeElement, Diagram>(element == source ? (ShapeElement)shape.Diagram : shape, shape.Diagram));
				}
			}
			return hosts;
		}

		/// <summary>Gives the link a connector on each diagram that shows both of its ends and has none for it.</summary>
		private static void AddConnectors(ElementLink link)
		{
			ModelElement source = link.LinkedElements[0];
			ModelElement target = link.LinkedElements[1];
			if (source == null || target == null) return;
			foreach (KeyValuePair<ShapeElement, Diagram> host in ConnectorHosts(source))
			{
				Diagram diagram = host.Value;
				if (diagram.FindNodeShape(target) == null) continue;
				if (PresentationViewsSubject.GetPresentation(link).Any(p => p is ShapeElement && ((ShapeElement)p).Diagram == diagram)) continue;
				if (!diagram.ShouldAddShape(link)) continue;
				ShapeElement connector = diagram.CreateShape(link);
				if (connector == null) continue;
				host.Key.NestedChildShapes.Add(connector);
				connector.ModelElement = link;
				diagram.ConfigureChild(connector, false);
				connector.InitializeShape();
			}
		}

		/// <summary>Moves each connector of the link to its new host and connects it again; a link without a connector may now get one.</summary>
		internal static void LinkRolePlayerChanged(ElementLink link)
		{
			if (IsPresentationLink(link) || link.GetDomainRelationship().IsEmbedding) return;
			List<BinaryLinkShape> connectors = PresentationViewsSubject.GetPresentation(link).OfType<BinaryLinkShape>().Where(c => !c.IsDeleted).ToList();
			foreach (BinaryLinkShape connector in connectors)
			{
				Diagram diagram = connector.Diagram;
				if (diagram == null) continue;
				ModelElement source = link.LinkedElements[0];
				KeyValuePair<ShapeElement, Diagram> host = source != null ? ConnectorHosts(source).FirstOrDefault(h => h.Value == diagram) : default(KeyValuePair<ShapeElement, Diagram>);
				if (host.Key == null || diagram.FindNodeShape(link.LinkedElements[1]) == null)
				{
					// An end no longer shown on the diagram leaves nothing to connect.
					connector.Delete();
					continue;
				}
				if (connector.ParentShape != host.Key)
				{
					foreach (ParentShapeContainsNestedChildShapes nesting in DomainRoleInfo.GetElementLinks<ParentShapeContainsNestedChildShapes>(connector, ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId).ToList())
					{
						nesting.Delete(ParentShapeContainsNestedChildShapes.ParentShapeDomainRoleId, ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId);
					}
					host.Key.NestedChildShapes.Add(connector);
				}
				diagram.ConfigureChild(connector, false);
			}
			AddConnectors(link);
		}

		/// <summary>
		/// Finds the link a connector read from a file presents, when the file names none: a link between the
		/// elements of the connector's ends (for a connector hosted in its source shape, from an element embedded
		/// in that shape's element) that has no connector on the diagram yet and for which the diagram would
		/// create a connector of this class.
		/// </summary>
		internal static void FindLinkForConnector(Diagram diagram, BinaryLinkShape connector)
		{
			NodeShape fromShape = connector.FromShape;
			NodeShape toShape = connector.ToShape;
			ModelElement fromElement = fromShape != null ? fromShape.ModelElement : null;
			ModelElement toElement = toShape != null ? toShape.ModelElement : null;
			if (fromElement == null || toElement == null) return;
			bool hostedInSource = connector.ParentShape == fromShape;
			foreach (DomainRoleInfo role in toElement.GetDomainClass().AllDomainRolesPlayed.Where(r => !r.IsSource && !r.DomainRelationship.IsEmbedding).ToList())
			{
				foreach (ElementLink link in role.GetElementLinks(toElement))
				{
					if (link.IsDeleted || IsPresentationLink(link)) continue;
					ModelElement source = link.LinkedElements[0];
					if (source == null) continue;
					if (hostedInSource ? !IsEmbeddedIn(source, fromElement) : source != fromElement) continue;
					if (PresentationViewsSubject.GetPresentation(link).Any(p => p is ShapeElement && ((ShapeElement)p).Diagram == diagram)) continue;
					if (ConnectorClassFor(diagram, link) != connector.GetType()) continue;
					connector.ModelElement = link;
					return;
				}
			}
		}

		private static bool IsEmbeddedIn(ModelElement element, ModelElement ancestor)
		{
			for (ModelElement parent = DomainClassInfo.FindEmbeddingElement(element); parent != null; parent = DomainClassInfo.FindEmbeddingElement(parent))
			{
				if (parent == ancestor) return true;
			}
			return false;
		}

		/// <summary>The class of the connector the diagram creates for the link, asked in a transaction that is rolled back.</summary>
		private static Type ConnectorClassFor(Diagram diagram, ElementLink link)
		{
			using (Transaction probe = diagram.Store.TransactionManager.BeginTransaction("Find connector class"))
			{
				ShapeElement shape = diagram.ShouldAddShape(link) ? diagram.CreateShape(link) : null;
				Type connectorClass = shape != null ? shape.GetType() : null;
				probe.Rollback();
				return connectorClass;
			}
		}
	}
}
