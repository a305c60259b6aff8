using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationElementCollection domain class

	/// <summary>
	/// The ConfigurationElementCollection domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollection.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollection.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("d6ad385a-ff63-4c82-ba05-0e9ed05bde58")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationElementCollection : global::ConfigurationSectionDesigner.ConfigurationElement
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationElementCollection domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xd6ad385a, 0xff63, 0x4c82, 0xba, 0x05, 0x0e, 0x9e, 0xd0, 0x5b, 0xde, 0x58);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationElementCollection(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationElementCollection(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region CollectionType domain property code

		/// <summary>
		/// CollectionType domain property Id.
		/// </summary>
		public static readonly global::System.Guid CollectionTypeDomainPropertyId = new global::System.Guid(0xc5271bff, 0x154c, 0x4c15, 0x8e, 0x4d, 0x92, 0x52, 0xa5, 0x58, 0x77, 0xf2);

		/// <summary>
		/// Storage for CollectionType
		/// </summary>
		private global::ConfigurationSectionDesigner.CollectionTypes collectionTypePropertyStorage = global::ConfigurationSectionDesigner.CollectionTypes.AddRemoveClearMap;

		/// <summary>
		/// Gets or sets the value of CollectionType domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollection/CollectionType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElementCollection/CollectionType.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollection/CollectionType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::ConfigurationSectionDesigner.CollectionTypes.AddRemoveClearMap)]
		[DslModeling::DomainObjectId("c5271bff-154c-4c15-8e4d-9252a55877f2")]
		public global::ConfigurationSectionDesigner.CollectionTypes CollectionType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return collectionTypePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CollectionTypePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// CollectionType domain property's value handling.
		/// </summary>
		internal sealed partial class CollectionTypePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElementCollection, global::ConfigurationSectionDesigner.CollectionTypes>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElementCollection.CollectionTypePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElementCollection.CollectionTypePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes CollectionType domain property.
			/// </summary>
			private CollectionTypePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationElementCollection.CollectionTypeDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of CollectionType domain property.
			/// </summary>
			public sealed override global::ConfigurationSectionDesigner.CollectionTypes GetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.collectionTypePropertyStorage;
			}

			/// <summary>
			/// Sets the value of CollectionType domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element, global::ConfigurationSectionDesigner.CollectionTypes newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::ConfigurationSectionDesigner.CollectionTypes oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.collectionTypePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region XmlItemName domain property code

		/// <summary>
		/// XmlItemName domain property Id.
		/// </summary>
		public static readonly global::System.Guid XmlItemNameDomainPropertyId = new global::System.Guid(0x250025cb, 0x8d1c, 0x4a79, 0x8a, 0xa7, 0xdb, 0xe8, 0x1e, 0x73, 0xde, 0xd5);

		/// <summary>
		/// Storage for XmlItemName
		/// </summary>
		private global::System.String xmlItemNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of XmlItemName domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollection/XmlItemName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElementCollection/XmlItemName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollection/XmlItemName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("250025cb-8d1c-4a79-8aa7-dbe81e73ded5")]
		public global::System.String XmlItemName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return xmlItemNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				XmlItemNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// XmlItemName domain property's value handling.
		/// </summary>
		internal sealed partial class XmlItemNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElementCollection, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElementCollection.XmlItemNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElementCollection.XmlItemNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes XmlItemName domain property.
			/// </summary>
			private XmlItemNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationElementCollection.XmlItemNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of XmlItemName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.xmlItemNamePropertyStorage;
			}

			/// <summary>
			/// Sets the value of XmlItemName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.xmlItemNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region CodeGenOptions domain property code

		/// <summary>
		/// CodeGenOptions domain property Id.
		/// </summary>
		public static readonly global::System.Guid CodeGenOptionsDomainPropertyId = new global::System.Guid(0x39bbc317, 0x58b9, 0x4cb1, 0xba, 0xd5, 0x49, 0x2a, 0x46, 0x59, 0x7a, 0x8c);

		/// <summary>
		/// Storage for CodeGenOptions
		/// </summary>
		private global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions codeGenOptionsPropertyStorage = global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions.Indexer | global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions.AddMethod | global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions.RemoveMethod;

		/// <summary>
		/// Gets or sets the value of CodeGenOptions domain property.
		/// A new collection gets an indexer and Add and Remove methods.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollection/CodeGenOptions.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElementCollection/CodeGenOptions.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollection/CodeGenOptions.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions.Indexer | global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions.AddMethod | global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions.RemoveMethod)]
		[DslModeling::DomainObjectId("39bbc317-58b9-4cb1-bad5-492a46597a8c")]
		public global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions CodeGenOptions
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return codeGenOptionsPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CodeGenOptionsPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// CodeGenOptions domain property's value handling.
		/// </summary>
		internal sealed partial class CodeGenOptionsPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElementCollection, global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElementCollection.CodeGenOptionsPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElementCollection.CodeGenOptionsPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes CodeGenOptions domain property.
			/// </summary>
			private CodeGenOptionsPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationElementCollection.CodeGenOptionsDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of CodeGenOptions domain property.
			/// </summary>
			public sealed override global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions GetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.codeGenOptionsPropertyStorage;
			}

			/// <summary>
			/// Sets the value of CodeGenOptions domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element, global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.codeGenOptionsPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region AddItemName domain property code

		/// <summary>
		/// AddItemName domain property Id.
		/// </summary>
		public static readonly global::System.Guid AddItemNameDomainPropertyId = new global::System.Guid(0xf929fd26, 0xe0b9, 0x45ba, 0x95, 0x3f, 0x0d, 0x31, 0xd6, 0x7a, 0x65, 0x1c);

		/// <summary>
		/// Storage for AddItemName
		/// </summary>
		private global::System.String addItemNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of AddItemName domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollection/AddItemName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElementCollection/AddItemName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollection/AddItemName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("f929fd26-e0b9-45ba-953f-0d31d67a651c")]
		public global::System.String AddItemName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return addItemNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				AddItemNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// AddItemName domain property's value handling.
		/// </summary>
		internal sealed partial class AddItemNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElementCollection, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElementCollection.AddItemNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElementCollection.AddItemNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes AddItemName domain property.
			/// </summary>
			private AddItemNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationElementCollection.AddItemNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of AddItemName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.addItemNamePropertyStorage;
			}

			/// <summary>
			/// Sets the value of AddItemName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.addItemNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region RemoveItemName domain property code

		/// <summary>
		/// RemoveItemName domain property Id.
		/// </summary>
		public static readonly global::System.Guid RemoveItemNameDomainPropertyId = new global::System.Guid(0xbf0e6eed, 0xd6a4, 0x47fe, 0xb5, 0xa8, 0x69, 0x8c, 0x8f, 0x6a, 0xcb, 0xf9);

		/// <summary>
		/// Storage for RemoveItemName
		/// </summary>
		private global::System.String removeItemNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of RemoveItemName domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollection/RemoveItemName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElementCollection/RemoveItemName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollection/RemoveItemName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("bf0e6eed-d6a4-47fe-b5a8-698c8f6acbf9")]
		public global::System.String RemoveItemName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return removeItemNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				RemoveItemNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// RemoveItemName domain property's value handling.
		/// </summary>
		internal sealed partial class RemoveItemNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElementCollection, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElementCollection.RemoveItemNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElementCollection.RemoveItemNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes RemoveItemName domain property.
			/// </summary>
			private RemoveItemNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationElementCollection.RemoveItemNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of RemoveItemName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.removeItemNamePropertyStorage;
			}

			/// <summary>
			/// Sets the value of RemoveItemName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.removeItemNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region ClearItemsName domain property code

		/// <summary>
		/// ClearItemsName domain property Id.
		/// </summary>
		public static readonly global::System.Guid ClearItemsNameDomainPropertyId = new global::System.Guid(0x6338398c, 0x4ad9, 0x407f, 0xa4, 0x8f, 0x55, 0xed, 0x5f, 0x35, 0x51, 0x79);

		/// <summary>
		/// Storage for ClearItemsName
		/// </summary>
		private global::System.String clearItemsNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of ClearItemsName domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollection/ClearItemsName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElementCollection/ClearItemsName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollection/ClearItemsName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("6338398c-4ad9-407f-a48f-55ed5f355179")]
		public global::System.String ClearItemsName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return clearItemsNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ClearItemsNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// ClearItemsName domain property's value handling.
		/// </summary>
		internal sealed partial class ClearItemsNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElementCollection, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElementCollection.ClearItemsNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElementCollection.ClearItemsNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes ClearItemsName domain property.
			/// </summary>
			private ClearItemsNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationElementCollection.ClearItemsNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of ClearItemsName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.clearItemsNamePropertyStorage;
			}

			/// <summary>
			/// Sets the value of ClearItemsName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.clearItemsNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region UseHashForElementKey domain property code

		/// <summary>
		/// UseHashForElementKey domain property Id.
		/// </summary>
		public static readonly global::System.Guid UseHashForElementKeyDomainPropertyId = new global::System.Guid(0x5f6be3e4, 0xde88, 0x46b8, 0x90, 0x6b, 0x8f, 0xf6, 0x89, 0xfa, 0xd5, 0x35);

		/// <summary>
		/// Storage for UseHashForElementKey
		/// </summary>
		private global::System.Boolean useHashForElementKeyPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of UseHashForElementKey domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementCollection/UseHashForElementKey.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationElementCollection/UseHashForElementKey.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollection/UseHashForElementKey.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("5f6be3e4-de88-46b8-906b-8ff689fad535")]
		public global::System.Boolean UseHashForElementKey
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return useHashForElementKeyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				UseHashForElementKeyPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// UseHashForElementKey domain property's value handling.
		/// </summary>
		internal sealed partial class UseHashForElementKeyPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationElementCollection, global::System.Boolean>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationElementCollection.UseHashForElementKeyPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationElementCollection.UseHashForElementKeyPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes UseHashForElementKey domain property.
			/// </summary>
			private UseHashForElementKeyPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationElementCollection.UseHashForElementKeyDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of UseHashForElementKey domain property.
			/// </summary>
			public sealed override global::System.Boolean GetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.useHashForElementKeyPropertyStorage;
			}

			/// <summary>
			/// Sets the value of UseHashForElementKey domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationElementCollection element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.useHashForElementKeyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region ItemType opposite domain role accessor

		/// <summary>
		/// Gets or sets ItemType.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationElement ItemType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationElement;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId, value);
			}
		}
		#endregion
		#region TypeName

		/// <summary>
		/// The value of the calculated TypeName domain property: "ConfigurationElementCollection".
		/// </summary>
		protected override global::System.String GetTypeNameValue()
		{
			return "ConfigurationElementCollection";
		}
		#endregion
	}
	#endregion // ConfigurationElementCollection domain class
}
