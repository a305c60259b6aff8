// Stand-in for the Visual Studio Modeling SDK: shape fields and decorators. Nothing is painted, so the domain
// properties that decorators are bound to are not kept.
using System;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>Navigates from a shape to the element that owns a decorator's property.</summary>
	public delegate ModelElement PresentationDomainNavigator(PresentationElement presentation);

	/// <summary>Navigates from an element back to the shapes whose decorators show it.</summary>
	public delegate ICollection<PresentationElement> DomainPresentationNavigator(ModelElement element);

	/// <summary>A named part of a shape (a text, an image) that a decorator places.</summary>
	public abstract class ShapeField
	{
		protected ShapeField(string fieldName)
		{
			Name = fieldName;
		}

		public string Name { get; private set; }
	}

	/// <summary>A field that shows text.</summary>
	public class TextField : ShapeField
	{
		public TextField(string fieldName)
			: base(fieldName)
		{
		}
	}

	/// <summary>A field that shows an image.</summary>
	public class ImageField : ShapeField
	{
		public ImageField(string fieldName)
			: base(fieldName)
		{
		}
	}

	/// <summary>The domain property a decorator shows or depends on, and how to reach its element.</summary>
	public class AssociatedPropertyInfo
	{
		private readonly List<object> filteringValues = new List<object>();

		public AssociatedPropertyInfo(Guid propertyId)
		{
		}

		/// <summary>The property values for which a visibility-bound decorator is shown.</summary>
		public IList<object> FilteringValues { get { return filteringValues; } }

		/// <summary>From the shape to the element owning the property; without it, the shape's own element.</summary>
		public PresentationDomainNavigator PresentationDomainNavigator { get; set; }

		/// <summary>From the element back to the shapes to refresh.</summary>
		public DomainPresentationNavigator DomainPresentationNavigator { get; set; }
	}

	/// <summary>Places a shape field on a shape, bound to a domain property of the presented element.</summary>
	public abstract class Decorator
	{
		protected Decorator(ShapeField field)
		{
			if (field == null) throw new ArgumentNullException("field");
			Field = field;
		}

		public ShapeField Field { get; private set; }

		/// <summary>The decorator's name: that of its field.</summary>
		public string Name { get { return Field.Name; } }

		/// <summary>Binds the decorator's text to a domain property; with nothing painted, the binding is only checked.</summary>
		public void AssociateValueWith(Store store, AssociatedPropertyInfo propertyInfo)
		{
			if (propertyInfo == null) throw new ArgumentNullException("propertyInfo");
		}

		/// <summary>Binds the decorator's visibility to a domain property; with nothing painted, the binding is only checked.</summary>
		public void AssociateVisibilityWith(Store store, AssociatedPropertyInfo propertyInfo)
		{
			if (propertyInfo == null) throw new ArgumentNullException("propertyInfo");
		}
	}

	/// <summary>A decorator of a node shape.</summary>
	public class ShapeDecorator : Decorator
	{
		public ShapeDecorator(ShapeField field)
			: base(field)
		{
		}
	}

	/// <summary>A decorator of a connector.</summary>
	public class ConnectorDecorator : Decorator
	{
		public ConnectorDecorator(ShapeField field)
			: base(field)
		{
		}
	}
}
