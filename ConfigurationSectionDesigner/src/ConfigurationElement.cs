using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationElement domain class

	/// <summary>
	/// The ConfigurationElement domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElement.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElement.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("68bd15d1-5290-4263-98d8-5a40207e9ea3")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationElement : global::ConfigurationSectionDesigner.BaseConfigurationType
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationElement domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x68bd15d1, 0x5290, 0x4263, 0x98, 0xd8, 0x5a, 0x40, 0x20, 0x7e, 0x9e, 0xa3);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationElement(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationElement(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Documentation domain property code

		/// <summary>
		/// Documentation domain property Id.
		/// </summary>
		public static readonly global::System.Guid DocumentationDomainPropertyId = new global::System.Guid(0x18032f23, 0x5dbb, 0x4b6b, 0xb9, 0xe4, 0x1e, 0x3d, 0xb7, 0x74, 0x99, 0x73);

		/// <summary>
		/// Storage for Documentation
		/// </summary>
		private global::System.String documentationPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Documentation domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElement/Documentation.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElement/Documentation.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElement/Documentation.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("18032f23-5dbb-4b6b-b9e4-1e3db7749973")]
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
		internal sealed partial class DocumentationPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElement, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElement.DocumentationPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElement.DocumentationPropertyHandler();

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
				get { return global::ConfigurationSectionDesigner.ConfigurationElement.DocumentationDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of Documentation domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.documentationPropertyStorage;
			}

			/// <summary>
			/// Sets the value of Documentation domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElement element, global::System.String newValue)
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
		#region HasCustomChildElements domain property code

		/// <summary>
		/// HasCustomChildElements domain property Id.
		/// </summary>
		public static readonly global::System.Guid HasCustomChildElementsDomainPropertyId = new global::System.Guid(0x16113d9a, 0xa58d, 0x4557, 0xb9, 0x9f, 0x0b, 0xa3, 0x1f, 0xa7, 0x71, 0xc5);

		/// <summary>
		/// Storage for HasCustomChildElements
		/// </summary>
		private global::System.Boolean hasCustomChildElementsPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of HasCustomChildElements domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElement/HasCustomChildElements.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElement/HasCustomChildElements.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElement/HasCustomChildElements.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("16113d9a-a58d-4557-b99f-0ba31fa771c5")]
		public global::System.Boolean HasCustomChildElements
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return hasCustomChildElementsPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				HasCustomChildElementsPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// HasCustomChildElements domain property's value handling.
		/// </summary>
		internal sealed partial class HasCustomChildElementsPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElement, global::System.Boolean>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElement.HasCustomChildElementsPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElement.HasCustomChildElementsPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes HasCustomChildElements domain property.
			/// </summary>
			private HasCustomChildElementsPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationElement.HasCustomChildElementsDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of HasCustomChildElements domain property.
			/// </summary>
			public sealed override global::System.Boolean GetValue(global::ConfigurationSectionDesigner.ConfigurationElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.hasCustomChildElementsPropertyStorage;
			}

			/// <summary>
			/// Sets the value of HasCustomChildElements domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElement element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.hasCustomChildElementsPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region IsReadOnly domain property code

		/// <summary>
		/// IsReadOnly domain property Id.
		/// </summary>
		public static readonly global::System.Guid IsReadOnlyDomainPropertyId = new global::System.Guid(0xe789d2f2, 0xa471, 0x4e64, 0x90, 0xc1, 0xde, 0xbb, 0x64, 0x87, 0x9b, 0xa7);

		/// <summary>
		/// Storage for IsReadOnly
		/// </summary>
		private global::System.Boolean isReadOnlyPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of IsReadOnly domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElement/IsReadOnly.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElement/IsReadOnly.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElement/IsReadOnly.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("e789d2f2-a471-4e64-90c1-debb64879ba7")]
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
		internal sealed partial class IsReadOnlyPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElement, global::System.Boolean>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElement.IsReadOnlyPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElement.IsReadOnlyPropertyHandler();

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
				get { return global::ConfigurationSectionDesigner.ConfigurationElement.IsReadOnlyDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of IsReadOnly domain property.
			/// </summary>
			public sealed override global::System.Boolean GetValue(global::ConfigurationSectionDesigner.ConfigurationElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isReadOnlyPropertyStorage;
			}

			/// <summary>
			/// Sets the value of IsReadOnly domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElement element, global::System.Boolean newValue)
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
		#region AttributeProperties opposite domain role accessor

		/// <summary>
		/// Gets a list of AttributeProperties.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.AttributeProperty> AttributeProperties
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.AttributeProperty>, global::ConfigurationSectionDesigner.AttributeProperty>(global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId);
			}
		}
		#endregion
		#region ElementProperties opposite domain role accessor

		/// <summary>
		/// Gets a list of ElementProperties.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ElementProperty> ElementProperties
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ElementProperty>, global::ConfigurationSectionDesigner.ElementProperty>(global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.ConfigurationElementDomainRoleId);
			}
		}
		#endregion
		#region ReferringConfigurationElementCollections opposite domain role accessor

		/// <summary>
		/// Gets a list of ReferringConfigurationElementCollections.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationElementCollection> ReferringConfigurationElementCollections
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationElementCollection>, global::ConfigurationSectionDesigner.ConfigurationElementCollection>(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId);
			}
		}
		#endregion
		#region ReferringElements opposite domain role accessor

		/// <summary>
		/// Gets a list of ReferringElements.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ElementProperty> ReferringElements
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.ElementProperty>, global::ConfigurationSectionDesigner.ElementProperty>(global::ConfigurationSectionDesigner.ElementPropertyHasType.ConfigurationElementDomainRoleId);
			}
		}
		#endregion
		#region TypeName

		/// <summary>
		/// The value of the calculated TypeName domain property: "ConfigurationElement".
		/// </summary>
		protected override global::System.String GetTypeNameValue()
		{
			return "ConfigurationElement";
		}
		#endregion
	}
	#endregion // ConfigurationElement domain class
}
