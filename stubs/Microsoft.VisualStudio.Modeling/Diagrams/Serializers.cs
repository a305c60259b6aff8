// Stand-in for the Visual Studio Modeling SDK: the XML serializer bases of shapes, connectors and diagrams.
// The generated serializers write a shape's tag, Id and own properties; these bases read and write the rest:
//   <shapeTag Id=".." absoluteBounds="x, y, width, height">   (absoluteBounds: node shapes only)
//     <subjectMonikerTag .. />                       the presented element, by its serializer's WriteMoniker
//     <nodes> <fromShapeMonikerTag .. /> <toShapeMonikerTag .. /> </nodes>   (connectors only)
//     <nestedChildShapes> child shapes and connectors </nestedChildShapes>
//     <relativeChildShapes> .. </relativeChildShapes>
//   </shapeTag>
// A diagram writes no subject (it is linked to the model root after loading). A connector whose link has no
// moniker form writes no subject either; PostDeserialization finds the link from its ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	#region Moniker resolution

	/// <summary>Resolves the monikers a diagram file names, through the resolver of the target class's domain model.</summary>
	internal static class DiagramMonikers
	{
		internal static ModelElement Resolve(Moniker moniker)
		{
			Store store = moniker.Store;
			DomainClassInfo target = store.DomainDataDirectory.FindDomainClass(moniker.MonikerKey.DomainClassId);
			IMonikerResolver resolver = (target != null ? store.FindMonikerResolver(target.DomainModel.Id) : null)
				?? store.DomainDataDirectory.DomainModels.Select(model => model.MonikerResolver).FirstOrDefault(r => r != null)
				?? new SimpleMonikerResolver(store, store.SerializerDirectory);
			ModelElement element = resolver.ResolveMoniker(moniker);
			return element != null && !element.IsDeleted ? element : null;
		}
	}

	#endregion

	#region ShapeElementSerializer

	/// <summary>Reads and writes what every shape has: its subject and its nested and relative child shapes.</summary>
	public abstract class ShapeElementSerializer : DomainClassXmlSerializer
	{
		private Dictionary<string, DomainClassXmlSerializer> shapeSerializers;
		private Dictionary<string, DomainClassXmlSerializer> subjectSerializers;

		protected ShapeElementSerializer()
		{
		}

		public override void Reset()
		{
			base.Reset();
			shapeSerializers = null;
			subjectSerializers = null;
		}

		/// <summary>Reads the shape's subject and child shapes; stops at the first element it does not know.</summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			ShapeElement shape = element as ShapeElement;
			if (shape == null) return;
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				if (!ReadShapeData(serializationContext, shape, reader)) return;
			}
		}

		/// <summary>Reads one child element of the shape's tag, if it is one of the shape's; false leaves the reader where it is.</summary>
		internal virtual bool ReadShapeData(SerializationContext serializationContext, ShapeElement shape, XmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "nestedChildShapes":
					ReadChildShapes(serializationContext, shape, reader, true);
					return true;
				case "relativeChildShapes":
					ReadChildShapes(serializationContext, shape, reader, false);
					return true;
			}
			if (shape.ModelElement == null && shape.SubjectMoniker == null)
			{
				DomainClassXmlSerializer subjectSerializer = FindSerializer(ref subjectSerializers, serializationContext, shape.Partition, reader.LocalName, true,
					domainClass => !domainClass.IsDerivedFrom(PresentationElement.DomainClassId), serializer => serializer.MonikerTagName);
				if (subjectSerializer != null)
				{
					shape.SubjectMoniker = subjectSerializer.TryCreateMonikerInstance(serializationContext, reader, shape, PresentationViewsSubject.DomainClassId, shape.Partition);
					SerializationUtilities.Skip(reader);
					return true;
				}
			}
			return false;
		}

		private void ReadChildShapes(SerializationContext serializationContext, ShapeElement shape, XmlReader reader, bool nested)
		{
			if (!reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					DomainClassXmlSerializer childSerializer = FindSerializer(ref shapeSerializers, serializationContext, shape.Partition, reader.LocalName, false,
						domainClass => domainClass.IsDerivedFrom(ShapeElement.DomainClassId), serializer => serializer.XmlTagName);
					ShapeElement child = childSerializer != null ? childSerializer.TryCreateInstance(serializationContext, reader, shape.Partition) as ShapeElement : null;
					if (child != null)
					{
						if (nested) new ParentShapeContainsNestedChildShapes(shape, child);
						else new ParentShapeHasRelativeChildShapes(shape, child);
						serializationContext.Directory.GetSerializer(child.GetDomainClass().Id).Read(serializationContext, child, reader);
					}
					else
					{
						if (!serializationContext.Result.Failed)
						{
							SerializationUtilities.AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "Unexpected XML element '" + reader.LocalName + "': no shape is serialized with this tag.");
						}
						SerializationUtilities.Skip(reader);
					}
				}
			}
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// The serializer, among those of the registered classes that pass the filter (concrete ones only, or
		/// all), whose tag (as given by tagOf) is the one read. Base classes come first, so a tag that a
		/// derived serializer inherits maps to the base class's serializer.
		/// </summary>
		internal static DomainClassXmlSerializer FindSerializer(ref Dictionary<string, DomainClassXmlSerializer> table, SerializationContext serializationContext, Partition partition, string tag,
			bool includeAbstract, Func<DomainClassInfo, bool> filter, Func<DomainClassXmlSerializer, string> tagOf)
		{
			if (table == null)
			{
				table = new Dictionary<string, DomainClassXmlSerializer>(StringComparer.Ordinal);
				foreach (DomainClassInfo domainClass in partition.DomainDataDirectory.DomainClasses.OrderBy(Depth))
				{
					if (!filter(domainClass) || (!includeAbstract && domainClass.ImplementationClass.IsAbstract)) continue;
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					string classTag = serializer != null ? tagOf(serializer) : null;
					if (!string.IsNullOrEmpty(classTag) && !table.ContainsKey(classTag)) table.Add(classTag, serializer);
				}
			}
			DomainClassXmlSerializer found;
			return table.TryGetValue(tag, out found) ? found : null;
		}

		private static int Depth(DomainClassInfo domainClass)
		{
			int depth = 0;
			for (DomainClassInfo info = domainClass.BaseDomainClass; info != null; info = info.BaseDomainClass) depth++;
			return depth;
		}

		/// <summary>Writes the shape's subject and child shapes.</summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			ShapeElement shape = element as ShapeElement;
			if (shape == null) return;
			if (!(shape is Diagram)) WriteSubject(serializationContext, shape, writer);
			WriteShapeData(serializationContext, shape, writer);
			WriteChildShapes(serializationContext, "nestedChildShapes", shape.NestedChildShapes, writer);
			WriteChildShapes(serializationContext, "relativeChildShapes", shape.RelativeChildShapes, writer);
		}

		/// <summary>Writes the data of the shape's kind that comes before its children.</summary>
		internal virtual void WriteShapeData(SerializationContext serializationContext, ShapeElement shape, XmlWriter writer)
		{
		}

		private static void WriteSubject(SerializationContext serializationContext, ShapeElement shape, XmlWriter writer)
		{
			ModelElement subject = shape.ModelElement;
			if (subject == null || serializationContext.Result.Failed) return;
			DomainClassXmlSerializer subjectSerializer = SerializerOf(serializationContext, subject);
			if (subjectSerializer == null || string.IsNullOrEmpty(subjectSerializer.MonikerTagName)) return;
			DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(PresentationViewsSubject.DomainClassId) as DomainRelationshipXmlSerializer;
			subjectSerializer.WriteMoniker(serializationContext, subject, writer, shape, relationshipSerializer);
		}

		private static void WriteChildShapes(SerializationContext serializationContext, string tag, IEnumerable<ShapeElement> children, XmlWriter writer)
		{
			List<ShapeElement> written = children.Where(child => SerializerOf(serializationContext, child) != null).ToList();
			if (written.Count == 0 || serializationContext.Result.Failed) return;
			writer.WriteStartElement(tag);
			foreach (ShapeElement child in written)
			{
				if (serializationContext.Result.Failed) break;
				SerializerOf(serializationContext, child).Write(serializationContext, child, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>The serializer of the element's class, or of its nearest base class that has one.</summary>
		internal static DomainClassXmlSerializer SerializerOf(SerializationContext serializationContext, ModelElement element)
		{
			for (DomainClassInfo info = element.GetDomainClass(); info != null; info = info.BaseDomainClass)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
				if (serializer != null) return serializer;
			}
			return null;
		}
	}

	#endregion

	#region NodeShapeSerializer, CompartmentShapeSerializer, DiagramSerializer

	/// <summary>Reads and writes a node shape's bounds, as the attribute absoluteBounds.</summary>
	public abstract class NodeShapeSerializer : ShapeElementSerializer
	{
		protected NodeShapeSerializer()
		{
		}

		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			NodeShape shape = element as NodeShape;
			if (shape == null || serializationContext.Result.Failed) return;
			string bounds = reader.GetAttribute("absoluteBounds");
			if (bounds == null) return;
			RectangleD value;
			if (RectangleD.TryParse(bounds, out value))
			{
				shape.AbsoluteBounds = value;
			}
			else
			{
				SerializationUtilities.AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
					string.Format(CultureInfo.CurrentCulture, "The value '{0}' of absoluteBounds is not a rectangle (x, y, width, height); it is ignored.", bounds));
			}
		}

		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			NodeShape shape = element as NodeShape;
			if (shape == null || serializationContext.Result.Failed) return;
			writer.WriteAttributeString("absoluteBounds", shape.AbsoluteBounds.ToString());
		}
	}

	/// <summary>Serializer base of compartment shapes: their compartments are nested child shapes.</summary>
	public abstract class CompartmentShapeSerializer : NodeShapeSerializer
	{
		protected CompartmentShapeSerializer()
		{
		}
	}

	/// <summary>
	/// Serializer base of diagrams: the diagram's bounds and all its shapes and connectors. The diagram's subject
	/// is not written; the loader links the diagram to the model root.
	/// </summary>
	public abstract class DiagramSerializer : NodeShapeSerializer
	{
		protected DiagramSerializer()
		{
		}
	}

	/// <summary>Serializer of element list compartments: tag elementListCompartment, with Id, bounds and name.</summary>
	internal sealed class ElementListCompartmentSerializer : NodeShapeSerializer
	{
		private ElementListCompartmentSerializer()
		{
		}

		public override string XmlTagName { get { return "elementListCompartment"; } }

		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			Compartment compartment = element as Compartment;
			string name = reader.GetAttribute("name");
			if (compartment != null && name != null && !serializationContext.Result.Failed) compartment.Name = name;
		}

		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			Compartment compartment = element as Compartment;
			if (compartment != null && !serializationContext.Result.Failed) writer.WriteAttributeString("name", compartment.Name);
		}
	}

	#endregion

	#region BinaryLinkShapeSerializer

	/// <summary>Reads and writes a connector's ends: the monikers of its from and to shapes, in &lt;nodes&gt;.</summary>
	public abstract class BinaryLinkShapeSerializer : ShapeElementSerializer
	{
		private Dictionary<string, DomainClassXmlSerializer> nodeSerializers;

		protected BinaryLinkShapeSerializer()
		{
		}

		public override void Reset()
		{
			base.Reset();
			nodeSerializers = null;
		}

		internal override bool ReadShapeData(SerializationContext serializationContext, ShapeElement shape, XmlReader reader)
		{
			BinaryLinkShape connector = shape as BinaryLinkShape;
			if (connector == null || reader.LocalName != "nodes") return base.ReadShapeData(serializationContext, shape, reader);
			if (!reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				int index = 0;
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					DomainClassXmlSerializer nodeSerializer = index < 2
						? FindSerializer(ref nodeSerializers, serializationContext, shape.Partition, reader.LocalName, true, domainClass => domainClass.IsDerivedFrom(NodeShape.DomainClassId), serializer => serializer.MonikerTagName)
						: null;
					if (nodeSerializer != null)
					{
						ReadEnd(serializationContext, connector, reader, nodeSerializer, index == 0);
					}
					else if (!serializationContext.Result.Failed)
					{
						SerializationUtilities.AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "Unexpected XML element '" + reader.LocalName + "': a connector has two ends.");
					}
					index++;
					SerializationUtilities.Skip(reader);
				}
			}
			SerializationUtilities.Skip(reader);
			return true;
		}

		/// <summary>Links the connector's end to the node shape the moniker names; the load resolves it when it completes.</summary>
		private static void ReadEnd(SerializationContext serializationContext, BinaryLinkShape connector, XmlReader reader, DomainClassXmlSerializer nodeSerializer, bool from)
		{
			Partition partition = connector.Partition;
			Moniker moniker = nodeSerializer.TryCreateMonikerInstance(serializationContext, reader, connector, from ? FromLinkConnectsToNode.DomainClassId : ToLinkConnectsToNode.DomainClassId, partition);
			if (moniker == null) return;
			if (from)
			{
				new FromLinkConnectsToNode(partition, new RoleAssignment[] { new RoleAssignment(FromLinkConnectsToNode.LinkDomainRoleId, connector), new RoleAssignment(FromLinkConnectsToNode.NodeDomainRoleId, moniker) }, null);
			}
			else
			{
				new ToLinkConnectsToNode(partition, new RoleAssignment[] { new RoleAssignment(ToLinkConnectsToNode.LinkDomainRoleId, connector), new RoleAssignment(ToLinkConnectsToNode.NodeDomainRoleId, moniker) }, null);
			}
		}

		internal override void WriteShapeData(SerializationContext serializationContext, ShapeElement shape, XmlWriter writer)
		{
			base.WriteShapeData(serializationContext, shape, writer);
			BinaryLinkShape connector = shape as BinaryLinkShape;
			if (connector == null || serializationContext.Result.Failed) return;
			NodeShape fromShape = connector.FromShape;
			NodeShape toShape = connector.ToShape;
			if (fromShape == null || toShape == null) return;
			DomainClassXmlSerializer fromSerializer = SerializerOf(serializationContext, fromShape);
			DomainClassXmlSerializer toSerializer = SerializerOf(serializationContext, toShape);
			if (fromSerializer == null || toSerializer == null || string.IsNullOrEmpty(fromSerializer.MonikerTagName) || string.IsNullOrEmpty(toSerializer.MonikerTagName)) return;
			writer.WriteStartElement("nodes");
			fromSerializer.WriteMoniker(serializationContext, fromShape, writer, connector, serializationContext.Directory.GetSerializer(FromLinkConnectsToNode.DomainClassId) as DomainRelationshipXmlSerializer);
			toSerializer.WriteMoniker(serializationContext, toShape, writer, connector, serializationContext.Directory.GetSerializer(ToLinkConnectsToNode.DomainClassId) as DomainRelationshipXmlSerializer);
			writer.WriteEndElement();
		}
	}

	#endregion

	#region Relationship serializers

	/// <summary>
	/// Serializer of the shape-to-subject link. It is never written as an element of its own: shapes write their
	/// subject's moniker through it.
	/// </summary>
	internal sealed class PresentationViewsSubjectSerializer : DomainRelationshipXmlSerializer
	{
		private PresentationViewsSubjectSerializer()
		{
		}

		public override string XmlTagName { get { return "presentationViewsSubject"; } }
	}

	/// <summary>Serializer of a connector's source end; connectors write the end shape's moniker through it.</summary>
	internal sealed class FromLinkConnectsToNodeSerializer : DomainRelationshipXmlSerializer
	{
		private FromLinkConnectsToNodeSerializer()
		{
		}

		public override string XmlTagName { get { return "fromLinkConnectsToNode"; } }
	}

	/// <summary>Serializer of a connector's target end; connectors write the end shape's moniker through it.</summary>
	internal sealed class ToLinkConnectsToNodeSerializer : DomainRelationshipXmlSerializer
	{
		private ToLinkConnectsToNodeSerializer()
		{
		}

		public override string XmlTagName { get { return "toLinkConnectsToNode"; } }
	}

	/// <summary>Registers the design surface's own serializers in a store's serializer directory.</summary>
	internal sealed class CoreDesignSurfaceSerializationBehavior : DomainXmlSerializationBehavior
	{
		internal static readonly CoreDesignSurfaceSerializationBehavior Instance = new CoreDesignSurfaceSerializationBehavior();

		private CoreDesignSurfaceSerializationBehavior()
		{
		}

		public override DomainXmlSerializerDirectoryEntry[] ClassSerializers
		{
			get
			{
				return new DomainXmlSerializerDirectoryEntry[]
				{
					new DomainXmlSerializerDirectoryEntry(PresentationViewsSubject.DomainClassId, typeof(PresentationViewsSubjectSerializer)),
					new DomainXmlSerializerDirectoryEntry(FromLinkConnectsToNode.DomainClassId, typeof(FromLinkConnectsToNodeSerializer)),
					new DomainXmlSerializerDirectoryEntry(ToLinkConnectsToNode.DomainClassId, typeof(ToLinkConnectsToNodeSerializer)),
					new DomainXmlSerializerDirectoryEntry(ElementListCompartment.DomainClassId, typeof(ElementListCompartmentSerializer))
				};
			}
		}
	}

	#endregion
}
