// Stand-in for the Visual Studio Modeling SDK: the design-time resource attributes (markers only; nothing reads them).
using System;

namespace Microsoft.VisualStudio.Modeling.Design
{
	/// <summary>Resource key of the display name of a domain model, class, property or role.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class DisplayNameResourceAttribute : Attribute
	{
		public DisplayNameResourceAttribute(string resourceKey, Type resourceOwnerType, string resourceBaseName)
		{
		}
	}

	/// <summary>Resource key of the description of a domain model, class, property or role.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class DescriptionResourceAttribute : Attribute
	{
		public DescriptionResourceAttribute(string resourceKey, Type resourceOwnerType, string resourceBaseName)
		{
		}
	}

	/// <summary>Resource key of the property-grid category of a domain property.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class CategoryResourceAttribute : Attribute
	{
		public CategoryResourceAttribute(string resourceKey, Type resourceOwnerType, string resourceBaseName)
		{
		}
	}
}
