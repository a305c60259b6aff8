using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationProperty domain class

	/// <summary>
	/// The ConfigurationProperty domain class.
	/// The common base of attribute properties and element properties of a configuration element.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("8e28c3c0-947f-4106-bddd-9e155fd5c38a")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	public abstract class ConfigurationProperty : DslModeling::ModelElement
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationProperty domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x8e28c3c0, 0x947f, 0x4106, 0xbd, 0xdd, 0x9e, 0x15, 0x5f, 0xd5, 0xc3, 0x8a);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected ConfigurationProperty(DslModeling::Partition partition, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Name domain property code

		/// <summary>
		/// Name domain property Id.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x338157c4, 0xaf79, 0x4d2e, 0x8d, 0x1b, 0x51, 0xf0, 0xf1, 0x29, 0x46, 0x5e);

		/// <summary>
		/// Storage for Name
		/// </summary>
		private global::System.String namePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Name domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/Name.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/Name.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/Name.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::ElementName]
		[DslModeling::DomainObjectId("338157c4-af79-4d2e-8d1b-51f0f129465e")]
		public global::System.String Name
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Name domain property's value handling.
		/// </summary>
		internal sealed partial class NamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.NamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.NamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes Name domain property.
			/// </summary>
			private NamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.NameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of Name domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets the value of Name domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region IsRequired domain property code

		/// <summary>
		/// IsRequired domain property Id.
		/// </summary>
		public static readonly global::System.Guid IsRequiredDomainPropertyId = new global::System.Guid(0x65fe20b8, 0xf6c9, 0x4a37, 0xb5, 0xb3, 0x8f, 0x60, 0xb6, 0x32, 0x07, 0x23);

		/// <summary>
		/// Storage for IsRequired
		/// </summary>
		private global::System.Boolean isRequiredPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of IsRequired domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/IsRequired.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/IsRequired.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/IsRequired.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("65fe20b8-f6c9-4a37-b5b3-8f60b6320723")]
		public global::System.Boolean IsRequired
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return isRequiredPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsRequiredPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// IsRequired domain property's value handling.
		/// </summary>
		internal sealed partial class IsRequiredPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.Boolean>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.IsRequiredPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.IsRequiredPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes IsRequired domain property.
			/// </summary>
			private IsRequiredPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.IsRequiredDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of IsRequired domain property.
			/// </summary>
			public sealed override global::System.Boolean GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isRequiredPropertyStorage;
			}

			/// <summary>
			/// Sets the value of IsRequired domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isRequiredPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region IsKey domain property code

		/// <summary>
		/// IsKey domain property Id.
		/// </summary>
		public static readonly global::System.Guid IsKeyDomainPropertyId = new global::System.Guid(0xa2b5284d, 0x90e0, 0x4ce4, 0x93, 0x4d, 0x96, 0xb3, 0xd6, 0xe4, 0x1a, 0x2a);

		/// <summary>
		/// Storage for IsKey
		/// </summary>
		private global::System.Boolean isKeyPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of IsKey domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/IsKey.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/IsKey.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/IsKey.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("a2b5284d-90e0-4ce4-934d-96b3d6e41a2a")]
		public global::System.Boolean IsKey
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return isKeyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsKeyPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// IsKey domain property's value handling.
		/// </summary>
		internal sealed partial class IsKeyPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.Boolean>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.IsKeyPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.IsKeyPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes IsKey domain property.
			/// </summary>
			private IsKeyPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.IsKeyDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of IsKey domain property.
			/// </summary>
			public sealed override global::System.Boolean GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isKeyPropertyStorage;
			}

			/// <summary>
			/// Sets the value of IsKey domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isKeyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region IsDefaultCollection domain property code

		/// <summary>
		/// IsDefaultCollection domain property Id.
		/// </summary>
		public static readonly global::System.Guid IsDefaultCollectionDomainPropertyId = new global::System.Guid(0xf975e292, 0xa430, 0x4fa5, 0xa1, 0x16, 0x6e, 0x3a, 0x8e, 0x6a, 0x09, 0xdf);

		/// <summary>
		/// Storage for IsDefaultCollection
		/// </summary>
		private global::System.Boolean isDefaultCollectionPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of IsDefaultCollection domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/IsDefaultCollection.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/IsDefaultCollection.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/IsDefaultCollection.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("f975e292-a430-4fa5-a116-6e3a8e6a09df")]
		public global::System.Boolean IsDefaultCollection
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return isDefaultCollectionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsDefaultCollectionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// IsDefaultCollection domain property's value handling.
		/// </summary>
		internal sealed partial class IsDefaultCollectionPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.Boolean>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.IsDefaultCollectionPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.IsDefaultCollectionPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes IsDefaultCollection domain property.
			/// </summary>
			private IsDefaultCollectionPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.IsDefaultCollectionDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of IsDefaultCollection domain property.
			/// </summary>
			public sealed override global::System.Boolean GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isDefaultCollectionPropertyStorage;
			}

			/// <summary>
			/// Sets the value of IsDefaultCollection domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isDefaultCollectionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region XmlName domain property code

		/// <summary>
		/// XmlName domain property Id.
		/// </summary>
		public static readonly global::System.Guid XmlNameDomainPropertyId = new global::System.Guid(0x0b641dd7, 0x1eb9, 0x4d2c, 0x8d, 0x01, 0x11, 0x19, 0xd0, 0x49, 0x94, 0x14);

		/// <summary>
		/// Storage for XmlName
		/// </summary>
		private global::System.String xmlNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of XmlName domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/XmlName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/XmlName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/XmlName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("0b641dd7-1eb9-4d2c-8d01-1119d0499414")]
		public global::System.String XmlName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return xmlNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				XmlNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// XmlName domain property's value handling.
		/// </summary>
		internal sealed partial class XmlNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.XmlNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.XmlNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes XmlName domain property.
			/// </summary>
			private XmlNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.XmlNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of XmlName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.xmlNamePropertyStorage;
			}

			/// <summary>
			/// Sets the value of XmlName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.xmlNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region IsReadOnly domain property code

		/// <summary>
		/// IsReadOnly domain property Id.
		/// </summary>
		public static readonly global::System.Guid IsReadOnlyDomainPropertyId = new global::System.Guid(0x11c0f285, 0x1527, 0x4f05, 0x9e, 0x41, 0x53, 0x0f, 0x79, 0xff, 0x29, 0xf8);

		/// <summary>
		/// Storage for IsReadOnly
		/// </summary>
		private global::System.Boolean isReadOnlyPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of IsReadOnly domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/IsReadOnly.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/IsReadOnly.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/IsReadOnly.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("11c0f285-1527-4f05-9e41-530f79ff29f8")]
		public global::System.Boolean IsReadOnly
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return isReadOnlyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsReadOnlyPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// IsReadOnly domain property's value handling.
		/// </summary>
		internal sealed partial class IsReadOnlyPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.Boolean>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.IsReadOnlyPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.IsReadOnlyPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes IsReadOnly domain property.
			/// </summary>
			private IsReadOnlyPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.IsReadOnlyDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of IsReadOnly domain property.
			/// </summary>
			public sealed override global::System.Boolean GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isReadOnlyPropertyStorage;
			}

			/// <summary>
			/// Sets the value of IsReadOnly domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isReadOnlyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Documentation domain property code

		/// <summary>
		/// Documentation domain property Id.
		/// </summary>
		public static readonly global::System.Guid DocumentationDomainPropertyId = new global::System.Guid(0x01562195, 0xecb8, 0x432d, 0xb5, 0x76, 0x6f, 0x19, 0x8d, 0x99, 0x29, 0x4d);

		/// <summary>
		/// Storage for Documentation
		/// </summary>
		private global::System.String documentationPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Documentation domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/Documentation.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/Documentation.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/Documentation.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("01562195-ecb8-432d-b576-6f198d99294d")]
		public global::System.String Documentation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return documentationPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DocumentationPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Documentation domain property's value handling.
		/// </summary>
		internal sealed partial class DocumentationPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.DocumentationPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.DocumentationPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes Documentation domain property.
			/// </summary>
			private DocumentationPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.DocumentationDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of Documentation domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.documentationPropertyStorage;
			}

			/// <summary>
			/// Sets the value of Documentation domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.documentationPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region CustomAttributes domain property code

		/// <summary>
		/// CustomAttributes domain property Id.
		/// </summary>
		public static readonly global::System.Guid CustomAttributesDomainPropertyId = new global::System.Guid(0x24609414, 0x9682, 0x4340, 0xb9, 0x52, 0x5f, 0x35, 0x2a, 0xec, 0xa2, 0xe8);

		/// <summary>
		/// Storage for CustomAttributes
		/// </summary>
		private global::System.String customAttributesPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of CustomAttributes domain property.
		/// Text of the custom attributes put on the generated property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/CustomAttributes.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/CustomAttributes.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/CustomAttributes.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("24609414-9682-4340-b952-5f352aeca2e8")]
		public global::System.String CustomAttributes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return customAttributesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CustomAttributesPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// CustomAttributes domain property's value handling.
		/// </summary>
		internal sealed partial class CustomAttributesPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.CustomAttributesPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.CustomAttributesPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes CustomAttributes domain property.
			/// </summary>
			private CustomAttributesPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.CustomAttributesDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of CustomAttributes domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.customAttributesPropertyStorage;
			}

			/// <summary>
			/// Sets the value of CustomAttributes domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.customAttributesPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Browsable domain property code

		/// <summary>
		/// Browsable domain property Id.
		/// </summary>
		public static readonly global::System.Guid BrowsableDomainPropertyId = new global::System.Guid(0x21aac8d7, 0x0156, 0x4e7f, 0xb6, 0x04, 0x67, 0xbd, 0x3a, 0x3d, 0xdf, 0x3f);

		/// <summary>
		/// Storage for Browsable
		/// </summary>
		private global::System.Boolean browsablePropertyStorage = true;

		/// <summary>
		/// Gets or sets the value of Browsable domain property.
		/// True by default, as for any property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/Browsable.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/Browsable.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/Browsable.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		[DslModeling::DomainObjectId("21aac8d7-0156-4e7f-b604-67bd3a3ddf3f")]
		public global::System.Boolean Browsable
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return browsablePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				BrowsablePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Browsable domain property's value handling.
		/// </summary>
		internal sealed partial class BrowsablePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.Boolean>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.BrowsablePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.BrowsablePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes Browsable domain property.
			/// </summary>
			private BrowsablePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.BrowsableDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of Browsable domain property.
			/// </summary>
			public sealed override global::System.Boolean GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.browsablePropertyStorage;
			}

			/// <summary>
			/// Sets the value of Browsable domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.browsablePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region DisplayName domain property code

		/// <summary>
		/// DisplayName domain property Id.
		/// </summary>
		public static readonly global::System.Guid DisplayNameDomainPropertyId = new global::System.Guid(0x03477f50, 0x9eca, 0x4952, 0x95, 0xb3, 0xb7, 0x17, 0xb6, 0x82, 0xf6, 0x25);

		/// <summary>
		/// Storage for DisplayName
		/// </summary>
		private global::System.String displayNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of DisplayName domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/DisplayName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/DisplayName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/DisplayName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("03477f50-9eca-4952-95b3-b717b682f625")]
		public global::System.String DisplayName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return displayNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DisplayNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DisplayName domain property's value handling.
		/// </summary>
		internal sealed partial class DisplayNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.DisplayNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.DisplayNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes DisplayName domain property.
			/// </summary>
			private DisplayNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.DisplayNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of DisplayName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.displayNamePropertyStorage;
			}

			/// <summary>
			/// Sets the value of DisplayName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.displayNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Category domain property code

		/// <summary>
		/// Category domain property Id.
		/// </summary>
		public static readonly global::System.Guid CategoryDomainPropertyId = new global::System.Guid(0xd152a3d5, 0xc840, 0x4f4e, 0xb7, 0x19, 0xe5, 0xe9, 0xc4, 0x8c, 0xd0, 0x73);

		/// <summary>
		/// Storage for Category
		/// </summary>
		private global::System.String categoryPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Category domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/Category.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/Category.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/Category.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("d152a3d5-c840-4f4e-b719-e5e9c48cd073")]
		public global::System.String Category
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return categoryPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CategoryPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Category domain property's value handling.
		/// </summary>
		internal sealed partial class CategoryPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.CategoryPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.CategoryPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes Category domain property.
			/// </summary>
			private CategoryPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.CategoryDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of Category domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.categoryPropertyStorage;
			}

			/// <summary>
			/// Sets the value of Category domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.categoryPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region TypeConverter domain property code

		/// <summary>
		/// TypeConverter domain property Id.
		/// </summary>
		public static readonly global::System.Guid TypeConverterDomainPropertyId = new global::System.Guid(0x9fadaa90, 0x8e6a, 0x495f, 0x9a, 0x68, 0xf8, 0x9a, 0x49, 0x4e, 0x01, 0x27);

		/// <summary>
		/// Storage for TypeConverter. None is 4, not 0, so the storage is set to None
		/// explicitly; default(TypeConverters) would be CommaDelimitedStringCollectionConverter.
		/// </summary>
		private global::ConfigurationSectionDesigner.TypeConverters typeConverterPropertyStorage = global::ConfigurationSectionDesigner.TypeConverters.None;

		/// <summary>
		/// Gets or sets the value of TypeConverter domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationProperty/TypeConverter.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationProperty/TypeConverter.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationProperty/TypeConverter.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::ConfigurationSectionDesigner.TypeConverters.None)]
		[DslModeling::DomainObjectId("9fadaa90-8e6a-495f-9a68-f89a494e0127")]
		public global::ConfigurationSectionDesigner.TypeConverters TypeConverter
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return typeConverterPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				TypeConverterPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// TypeConverter domain property's value handling.
		/// </summary>
		internal sealed partial class TypeConverterPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationProperty, global::ConfigurationSectionDesigner.TypeConverters>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationProperty.TypeConverterPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationProperty.TypeConverterPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes TypeConverter domain property.
			/// </summary>
			private TypeConverterPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationProperty.TypeConverterDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of TypeConverter domain property.
			/// </summary>
			public sealed override global::ConfigurationSectionDesigner.TypeConverters GetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.typeConverterPropertyStorage;
			}

			/// <summary>
			/// Sets the value of TypeConverter domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::ConfigurationSectionDesigner.TypeConverters newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::ConfigurationSectionDesigner.TypeConverters oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.typeConverterPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Attributes opposite domain role accessor

		/// <summary>
		/// Gets a list of Attributes.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.Attribute> Attributes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.Attribute>, global::ConfigurationSectionDesigner.Attribute>(global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId);
			}
		}
		#endregion
		#region CustomTypeConverter opposite domain role accessor

		/// <summary>
		/// Gets or sets CustomTypeConverter.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.CustomTypeConverter CustomTypeConverter
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId) as global::ConfigurationSectionDesigner.CustomTypeConverter;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region Validator opposite domain role accessor

		/// <summary>
		/// Gets or sets Validator.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.PropertyValidator Validator
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId) as global::ConfigurationSectionDesigner.PropertyValidator;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region TypeName

		/// <summary>
		/// The full name of the type of the property, from the type it is linked to.
		/// </summary>
		public abstract global::System.String TypeName { get; }
		#endregion
	}
	#endregion // ConfigurationProperty domain class
}
