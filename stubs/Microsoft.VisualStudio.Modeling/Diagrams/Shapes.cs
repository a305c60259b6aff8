// Stand-in for the Visual Studio Modeling SDK: presentation elements, shapes, node shapes and compartments.
// Shapes are elements in the store: their nesting and the element they present are links, their bounds a
// domain property. Nothing is painted.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	#region PresentationElement

	/// <summary>An element that presents another one (its subject) on a diagram.</summary>
	[DomainObjectId("58424dc5-0c0b-4c4d-a4b9-35c2bbf3fea8")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class PresentationElement : ModelElement
	{
		public static readonly Guid DomainClassId = new Guid("58424dc5-0c0b-4c4d-a4b9-35c2bbf3fea8");

		protected PresentationElement(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// The element presented. Setting it replaces the PresentationViewsSubject link, so that
		/// PresentationViewsSubject.GetPresentation finds this element under its new subject.
		/// </summary>
		public ModelElement ModelElement
		{
			get { return PresentationViewsSubject.GetSubject(this); }
			set { PresentationViewsSubject.SetSubject(this, value); }
		}

		/// <summary>The subject's moniker as read from a diagram file, until PostDeserialization resolves it.</summary>
		internal Moniker SubjectMoniker { get; set; }
	}

	#endregion

	#region ShapeElement

	/// <summary>A shape or connector: it has a parent shape, nested and relative child shapes, decorators and styles.</summary>
	[DomainObjectId("e3a66389-b4b7-4289-a076-ae7aa7a97368")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class ShapeElement : PresentationElement
	{
		public static readonly new Guid DomainClassId = new Guid("e3a66389-b4b7-4289-a076-ae7aa7a97368");

		private IList<Decorator> decorators;
		private IList<ShapeField> shapeFields;
		private StyleSet classStyleSet;

		protected ShapeElement(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>The shape (or diagram) this one is nested in or placed relative to; null for a diagram.</summary>
		public ShapeElement ParentShape
		{
			get
			{
				return (ShapeElement)(DomainRoleInfo.GetLinkedElement(this, ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId)
					?? DomainRoleInfo.GetLinkedElement(this, ParentShapeHasRelativeChildShapes.RelativeChildShapesDomainRoleId));
			}
		}

		/// <summary>The shapes nested in this one, in order.</summary>
		public LinkedElementCollection<ShapeElement> NestedChildShapes
		{
			get { return GetRoleCollection<LinkedElementCollection<ShapeElement>, ShapeElement>(ParentShapeContainsNestedChildShapes.ParentShapeDomainRoleId); }
		}

		/// <summary>The shapes placed relative to this one, in order.</summary>
		public LinkedElementCollection<ShapeElement> RelativeChildShapes
		{
			get { return GetRoleCollection<LinkedElementCollection<ShapeElement>, ShapeElement>(ParentShapeHasRelativeChildShapes.ParentShapeDomainRoleId); }
		}

		/// <summary>The diagram that contains the shape; a diagram's is itself.</summary>
		public Diagram Diagram
		{
			get
			{
				for (ShapeElement shape = this; shape != null; shape = shape.ParentShape)
				{
					Diagram diagram = shape as Diagram;
					if (diagram != null) return diagram;
				}
				return null;
			}
		}

		#region Decorators and shape fields

		/// <summary>The shape's decorators, built once by CreateDecorators.</summary>
		public virtual IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null) decorators = CreateDecorators();
				return decorators;
			}
		}

		/// <summary>Creates the decorator list and lets InitializeDecorators fill it from the shape fields.</summary>
		protected virtual IList<Decorator> CreateDecorators()
		{
			List<Decorator> list = new List<Decorator>();
			InitializeDecorators(ShapeFields, list);
			return list;
		}

		protected virtual void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
		}

		/// <summary>The shape's fields, built once by CreateShapeFields.</summary>
		public virtual IList<ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null) shapeFields = CreateShapeFields();
				return shapeFields;
			}
		}

		/// <summary>Creates the field list and lets InitializeShapeFields fill it.</summary>
		protected virtual IList<ShapeField> CreateShapeFields()
		{
			List<ShapeField> list = new List<ShapeField>();
			InitializeShapeFields(list);
			return list;
		}

		protected virtual void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
		}

		/// <summary>The decorator of that name, or null.</summary>
		public static Decorator FindDecorator(IList<Decorator> decorators, string decoratorName)
		{
			if (decorators == null) return null;
			return decorators.FirstOrDefault(d => d.Name == decoratorName);
		}

		/// <summary>The shape field of that name, or null.</summary>
		public static ShapeField FindShapeField(IList<ShapeField> shapeFields, string fieldName)
		{
			if (shapeFields == null) return null;
			return shapeFields.FirstOrDefault(f => f.Name == fieldName);
		}

		#endregion

		#region Styles

		/// <summary>The styles of the shape's class, built once by CreateClassStyleSet.</summary>
		protected virtual StyleSet ClassStyleSet
		{
			get
			{
				if (classStyleSet == null) classStyleSet = CreateClassStyleSet();
				return classStyleSet;
			}
		}

		/// <summary>Creates a style set and lets InitializeResources override its pens and brushes.</summary>
		protected virtual StyleSet CreateClassStyleSet()
		{
			StyleSet styleSet = new StyleSet();
			InitializeResources(styleSet);
			return styleSet;
		}

		protected virtual void InitializeResources(StyleSet classStyleSet)
		{
		}

		#endregion

		/// <summary>Called when the mouse enters a view of the shape.</summary>
		public virtual void OnViewMouseEnter(DiagramPointEventArgs pointArgs)
		{
		}

		/// <summary>
		/// Called after a diagram load for a shape that has no element to present. The shape tries to find its
		/// element again; failing that, it is reported as a warning in the result and deleted.
		/// </summary>
		public virtual void OnOrphaned(SerializationResult serializationResult)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (IsDeleted) return;
			if (ModelElement == null && SubjectMoniker != null)
			{
				ModelElement subject = DiagramMonikers.Resolve(SubjectMoniker);
				if (subject != null)
				{
					ModelElement = subject;
					SubjectMoniker = null;
					return;
				}
			}
			if (ModelElement != null && !ModelElement.IsDeleted) return;
			DomainClassInfo domainClass = GetDomainClass();
			string message = SubjectMoniker != null
				? string.Format(CultureInfo.CurrentCulture, "The {0} {1} presents '{2}', which is not in the model; the shape was removed.", domainClass.Name, Id, SubjectMoniker.MonikerKey.MonikerString)
				: string.Format(CultureInfo.CurrentCulture, "The {0} {1} presents no model element; the shape was removed.", domainClass.Name, Id);
			serializationResult.AddMessage(new SerializationMessage(SerializationMessageKind.Warning, message,
				SubjectMoniker != null ? SubjectMoniker.Location : null, SubjectMoniker != null ? SubjectMoniker.Line : 0, SubjectMoniker != null ? SubjectMoniker.Column : 0));
			Delete();
		}

		/// <summary>Finishes a shape placed on a diagram by the fix-up or read from a file (compartments, say).</summary>
		internal virtual void InitializeShape()
		{
		}
	}

	#endregion

	#region NodeShape

	/// <summary>A shape with bounds.</summary>
	[DomainObjectId("3592fcb3-6b78-4141-abe0-b50703d87fb6")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class NodeShape : ShapeElement
	{
		public static readonly new Guid DomainClassId = new Guid("3592fcb3-6b78-4141-abe0-b50703d87fb6");
		public static readonly Guid AbsoluteBoundsDomainPropertyId = new Guid("4c749cf3-5f80-4606-bc76-79a7edb052b3");

		private RectangleD absoluteBoundsPropertyStorage;

		protected NodeShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>Position and size of the shape on the diagram.</summary>
		[DomainObjectId("4c749cf3-5f80-4606-bc76-79a7edb052b3")]
		public RectangleD AbsoluteBounds
		{
			get { return absoluteBoundsPropertyStorage; }
			set { AbsoluteBoundsPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>The size part of the bounds.</summary>
		public SizeD Size
		{
			get { return AbsoluteBounds.Size; }
			set { AbsoluteBounds = new RectangleD(AbsoluteBounds.Location, value); }
		}

		/// <summary>The size a new shape of the class gets.</summary>
		public virtual SizeD DefaultSize
		{
			get { return new SizeD(1, 1); }
		}

		internal sealed class AbsoluteBoundsPropertyHandler : DomainPropertyValueHandler<NodeShape, RectangleD>
		{
			private AbsoluteBoundsPropertyHandler()
			{
			}

			public static readonly AbsoluteBoundsPropertyHandler Instance = new AbsoluteBoundsPropertyHandler();

			public override Guid DomainPropertyId { get { return AbsoluteBoundsDomainPropertyId; } }

			public override RectangleD GetValue(NodeShape element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.absoluteBoundsPropertyStorage;
			}

			public override void SetValue(NodeShape element, RectangleD newValue)
			{
				RectangleD oldValue = GetValue(element);
				if (!newValue.Equals(oldValue))
				{
					ValueChanging(element, oldValue, newValue);
					element.absoluteBoundsPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
	}

	/// <summary>A node shape that is one lane of a swimlane diagram.</summary>
	[DomainObjectId("c443b044-044d-458e-a6d1-12b3d02be76d")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class SwimlaneShape : NodeShape
	{
		protected SwimlaneShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>Whether drag and drop on the lane goes to its parent shape.</summary>
		public virtual bool ForwardDragDropToParent
		{
			get { return false; }
		}
	}

	#endregion

	#region Compartments

	/// <summary>Describes a compartment of a compartment shape.</summary>
	public abstract class CompartmentDescription
	{
		protected CompartmentDescription(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	/// <summary>
	/// Describes a compartment that lists elements: the elements linked to the shape's subject through a role
	/// (the subject plays domainRoleId), each shown by the value of a domain property.
	/// </summary>
	public class ElementListCompartmentDescription : CompartmentDescription
	{
		public ElementListCompartmentDescription(string name, string title, Guid domainRoleId, Guid displayPropertyId)
			: base(name)
		{
			DomainRoleId = domainRoleId;
			DisplayPropertyId = displayPropertyId;
		}

		public Guid DomainRoleId { get; private set; }

		public Guid DisplayPropertyId { get; private set; }
	}

	/// <summary>A node shape made of compartments, which are its nested child shapes.</summary>
	[DomainObjectId("05907b8d-eae7-4c7d-aba9-84fb0a9d7267")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class CompartmentShape : NodeShape
	{
		protected CompartmentShape(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>The compartments the shape has; the base has none.</summary>
		public virtual CompartmentDescription[] GetCompartmentDescriptions()
		{
			return new CompartmentDescription[0];
		}

		/// <summary>The shape's compartments, in order.</summary>
		public ReadOnlyCollection<Compartment> Compartments
		{
			get { return NestedChildShapes.OfType<Compartment>().ToList().AsReadOnly(); }
		}

		/// <summary>The compartment of that name, or null.</summary>
		public Compartment FindCompartment(string compartmentName)
		{
			return Compartments.FirstOrDefault(c => c.Name == compartmentName);
		}

		/// <summary>Creates the described compartments that the shape does not have yet.</summary>
		public void EnsureCompartments()
		{
			foreach (CompartmentDescription description in GetCompartmentDescriptions())
			{
				if (description is ElementListCompartmentDescription && FindCompartment(description.Name) == null)
				{
					ElementListCompartment compartment = new ElementListCompartment(Partition);
					compartment.Name = description.Name;
					NestedChildShapes.Add(compartment);
				}
			}
		}

		/// <summary>Lists again, in each element list compartment, the elements of the shape's subject.</summary>
		public void UpdateCompartments()
		{
			foreach (ElementListCompartment compartment in Compartments.OfType<ElementListCompartment>())
			{
				compartment.UpdateItems();
			}
		}

		internal override void InitializeShape()
		{
			EnsureCompartments();
			UpdateCompartments();
		}
	}

	/// <summary>A compartment: a named part of a compartment shape.</summary>
	[DomainObjectId("5c67e360-c01b-4d6f-aa80-c7599161e2dc")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public abstract class Compartment : NodeShape
	{
		public static readonly Guid NameDomainPropertyId = new Guid("e8e28841-c0fe-4440-85e0-d45aff190851");

		private string namePropertyStorage = string.Empty;

		protected Compartment(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>The name of the compartment's description.</summary>
		[DomainObjectId("e8e28841-c0fe-4440-85e0-d45aff190851")]
		public string Name
		{
			get { return namePropertyStorage; }
			set { NamePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>The description of this compartment in its parent shape, or null.</summary>
		public CompartmentDescription Description
		{
			get
			{
				CompartmentShape parent = ParentShape as CompartmentShape;
				return parent != null ? parent.GetCompartmentDescriptions().FirstOrDefault(d => d.Name == Name) : null;
			}
		}

		internal sealed class NamePropertyHandler : DomainPropertyValueHandler<Compartment, string>
		{
			private NamePropertyHandler()
			{
			}

			public static readonly NamePropertyHandler Instance = new NamePropertyHandler();

			public override Guid DomainPropertyId { get { return NameDomainPropertyId; } }

			public override string GetValue(Compartment element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.namePropertyStorage;
			}

			public override void SetValue(Compartment element, string newValue)
			{
				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
	}

	/// <summary>
	/// A compartment listing elements of its shape's subject. The list is kept by UpdateItems (called by the
	/// compartment rules and when the shape is placed or loaded), not stored in the file.
	/// </summary>
	[DomainObjectId("6591ecb6-1f4b-4ef7-ab40-a7a88d1e4c83")]
	[DomainModelOwner(typeof(CoreDesignSurfaceDomainModel))]
	public class ElementListCompartment : Compartment
	{
		public static readonly new Guid DomainClassId = new Guid("6591ecb6-1f4b-4ef7-ab40-a7a88d1e4c83");

		private List<string> itemTexts = new List<string>();

		public ElementListCompartment(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>The text of each element listed, in link order: its display property.</summary>
		public ReadOnlyCollection<string> ItemTexts
		{
			get { return itemTexts.AsReadOnly(); }
		}

		/// <summary>Lists again the elements linked to the shape's subject through the description's role.</summary>
		public void UpdateItems()
		{
			List<string> newTexts = new List<string>();
			ElementListCompartmentDescription description = Description as ElementListCompartmentDescription;
			ShapeElement parent = ParentShape;
			ModelElement subject = parent != null ? parent.ModelElement : null;
			if (!IsDeleted && description != null && subject != null && !subject.IsDeleted)
			{
				DomainRoleInfo role = Store.DomainDataDirectory.GetDomainRole(description.DomainRoleId);
				DomainPropertyInfo displayProperty = Store.DomainDataDirectory.FindDomainProperty(description.DisplayPropertyId);
				if (subject.GetDomainClass().IsDerivedFrom(role.RolePlayer))
				{
					foreach (ModelElement item in role.GetLinkedElements(subject))
					{
						if (item.IsDeleted) continue;
						object text = displayProperty != null && item.GetDomainClass().IsDerivedFrom(displayProperty.DomainClass) ? displayProperty.GetValue(item) : null;
						newTexts.Add(Convert.ToString(text, CultureInfo.InvariantCulture));
					}
				}
			}
			itemTexts = newTexts;
		}
	}

	#endregion
}
