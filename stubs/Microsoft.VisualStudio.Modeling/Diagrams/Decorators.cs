// Stand-in for the Visual Studio Modeling SDK: shape fields and decorators. A decorator is bound to a domain
// property of the element a shape presents; with nothing painted, it answers the text and visibility it would show.
using System;
using System.Collections.Generic;
using System.Globalization;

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
			PropertyId = propertyId;
		}

		public Guid PropertyId { get; private set; }

		/// <summary>The property values for which a visibility-bound decorator is shown.</summary>
		public IList<object> FilteringValues { get { return filteringValues; } }

		/// <summary>From the shape to the element owning the property; without it, the shape's own element.</summary>
		public PresentationDomainNavigator PresentationDomainNavigator { get; set; }

		/// <summary>From the element back to the shapes to refresh.</summary>
		public DomainPresentationNavigator DomainPresentationNavigator { get; set; }

		/// <summary>The element that owns the property, for the given shape.</summary>
		internal ModelElement GetElement(ShapeElement shape)
		{
			return PresentationDomainNavigator != null ? PresentationDomainNavigator(shape) : shape.ModelElement;
		}
	}

	/// <summary>Places a shape field on a shape, bound to a domain property of the presented element.</summary>
	public abstract class Decorator
	{
		private AssociatedPropertyInfo valueInfo;
		private AssociatedPropertyInfo visibilityInfo;

		protected Decorator(ShapeField field)
		{
			if (field == null) throw new ArgumentNullException("field");
			Field = field;
		}

		public ShapeField Field { get; private set; }

		/// <summary>The decorator's name: that of its field.</summary>
		public string Name { get { return Field.Name; } }

		/// <summary>Binds the decorator's text to a domain property.</summary>
		public void AssociateValueWith(Store store, AssociatedPropertyInfo propertyInfo)
		{
			if (propertyInfo == null) throw new ArgumentNullException("propertyInfo");
			valueInfo = propertyInfo;
		}

		/// <summary>Shows the decorator only while the domain property has one of the filtering values.</summary>
		public void AssociateVisibilityWith(Store store, AssociatedPropertyInfo propertyInfo)
		{
			if (propertyInfo == null) throw new ArgumentNullException("propertyInfo");
			visibilityInfo = propertyInfo;
		}

		/// <summary>The text the decorator shows on the shape: the bound property's value, or null when unbound.</summary>
		public string GetDisplayText(ShapeElement shape)
		{
			object value = GetValue(shape, valueInfo);
			return value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
		}

		/// <summary>Whether the decorator is shown on the shape.</summary>
		public bool IsVisible(ShapeElement shape)
		{
			if (visibilityInfo == null) return true;
			string value = Convert.ToString(GetValue(shape, visibilityInfo), CultureInfo.InvariantCulture);
			foreach (object filter in visibilityInfo.FilteringValues)
			{
				if (string.Equals(Convert.ToString(filter, CultureInfo.InvariantCulture), value, StringComparison.Ordinal)) return true;
			}
			return false;
		}

		private static object GetValue(ShapeElement shape, AssociatedPropertyInfo info)
		{
			if (shape == null) throw new ArgumentNullException("shape");
			if (info == null) return null;
			ModelElement element = info.GetElement(shape);
			if (element == null) return null;
			DomainPropertyInfo property = element.Store.DomainDataDirectory.FindDomainProperty(info.PropertyId);
			return property != null ? property.GetValue(element) : null;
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
