using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSection domain class

	/// <summary>
	/// The ConfigurationSection domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSection.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSection.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("69432a91-6a16-41df-85ab-5268a543a585")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationSection : global::ConfigurationSectionDesigner.ConfigurationElement
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSection domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x69432a91, 0x6a16, 0x41df, 0x85, 0xab, 0x52, 0x68, 0xa5, 0x43, 0xa5, 0x85);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationSection(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationSection(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region CodeGenOptions domain property code

		/// <summary>
		/// CodeGenOptions domain property Id.
		/// </summary>
		public static readonly global::System.Guid CodeGenOptionsDomainPropertyId = new global::System.Guid(0x9d5bab3b, 0xf47b, 0x4314, 0x9c, 0x49, 0xad, 0xab, 0xe4, 0xee, 0x77, 0x41);

		/// <summary>
		/// Storage for CodeGenOptions
		/// </summary>
		private global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions codeGenOptionsPropertyStorage = global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions.Singleton | global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions.XmlnsProperty;

		/// <summary>
		/// Gets or sets the value of CodeGenOptions domain property.
		/// A new section gets the Instance singleton and the Xmlns property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSection/CodeGenOptions.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationSection/CodeGenOptions.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSection/CodeGenOptions.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions.Singleton | global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions.XmlnsProperty)]
		[DslModeling::DomainObjectId("9d5bab3b-f47b-4314-9c49-adabe4ee7741")]
		public global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions CodeGenOptions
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
		internal sealed partial class CodeGenOptionsPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationSection, global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationSection.CodeGenOptionsPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationSection.CodeGenOptionsPropertyHandler();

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
				get { return global::ConfigurationSectionDesigner.ConfigurationSection.CodeGenOptionsDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of CodeGenOptions domain property.
			/// </summary>
			public sealed override global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions GetValue(global::ConfigurationSectionDesigner.ConfigurationSection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.codeGenOptionsPropertyStorage;
			}

			/// <summary>
			/// Sets the value of CodeGenOptions domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationSection element, global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.codeGenOptionsPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region XmlSectionName domain property code

		/// <summary>
		/// XmlSectionName domain property Id.
		/// </summary>
		public static readonly global::System.Guid XmlSectionNameDomainPropertyId = new global::System.Guid(0x80e3dc96, 0x9af9, 0x4afa, 0xa6, 0xc7, 0x3e, 0xe5, 0x0f, 0xdd, 0x7e, 0x85);

		/// <summary>
		/// Storage for XmlSectionName
		/// </summary>
		private global::System.String xmlSectionNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of XmlSectionName domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSection/XmlSectionName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationSection/XmlSectionName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSection/XmlSectionName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("80e3dc96-9af9-4afa-a6c7-3ee50fdd7e85")]
		public global::System.String XmlSectionName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return xmlSectionNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				XmlSectionNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// XmlSectionName domain property's value handling.
		/// </summary>
		internal sealed partial class XmlSectionNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationSection, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationSection.XmlSectionNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationSection.XmlSectionNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes XmlSectionName domain property.
			/// </summary>
			private XmlSectionNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationSection.XmlSectionNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of XmlSectionName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationSection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.xmlSectionNamePropertyStorage;
			}

			/// <summary>
			/// Sets the value of XmlSectionName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationSection element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.xmlSectionNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region ProtectionProvider domain property code

		/// <summary>
		/// ProtectionProvider domain property Id.
		/// </summary>
		public static readonly global::System.Guid ProtectionProviderDomainPropertyId = new global::System.Guid(0x097b0ef2, 0x32b3, 0x4834, 0x8a, 0x5d, 0x96, 0x3e, 0xb5, 0xa6, 0xd0, 0x8c);

		/// <summary>
		/// Storage for ProtectionProvider
		/// </summary>
		private global::ConfigurationSectionDesigner.ProtectionProviders protectionProviderPropertyStorage = global::ConfigurationSectionDesigner.ProtectionProviders.DataProtectionConfigurationProvider;

		/// <summary>
		/// Gets or sets the value of ProtectionProvider domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSection/ProtectionProvider.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationSection/ProtectionProvider.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSection/ProtectionProvider.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::ConfigurationSectionDesigner.ProtectionProviders.DataProtectionConfigurationProvider)]
		[DslModeling::DomainObjectId("097b0ef2-32b3-4834-8a5d-963eb5a6d08c")]
		public global::ConfigurationSectionDesigner.ProtectionProviders ProtectionProvider
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return protectionProviderPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ProtectionProviderPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// ProtectionProvider domain property's value handling.
		/// </summary>
		internal sealed partial class ProtectionProviderPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationSection, global::ConfigurationSectionDesigner.ProtectionProviders>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationSection.ProtectionProviderPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationSection.ProtectionProviderPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes ProtectionProvider domain property.
			/// </summary>
			private ProtectionProviderPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationSection.ProtectionProviderDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of ProtectionProvider domain property.
			/// </summary>
			public sealed override global::ConfigurationSectionDesigner.ProtectionProviders GetValue(global::ConfigurationSectionDesigner.ConfigurationSection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.protectionProviderPropertyStorage;
			}

			/// <summary>
			/// Sets the value of ProtectionProvider domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationSection element, global::ConfigurationSectionDesigner.ProtectionProviders newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::ConfigurationSectionDesigner.ProtectionProviders oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.protectionProviderPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region CustomProtectionProvider domain property code

		/// <summary>
		/// CustomProtectionProvider domain property Id.
		/// </summary>
		public static readonly global::System.Guid CustomProtectionProviderDomainPropertyId = new global::System.Guid(0x911304b1, 0x4f32, 0x42a5, 0xa7, 0x67, 0x1e, 0xf0, 0x27, 0xe4, 0xdf, 0x17);

		/// <summary>
		/// Storage for CustomProtectionProvider
		/// </summary>
		private global::System.String customProtectionProviderPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of CustomProtectionProvider domain property.
		/// The provider used when ProtectionProvider is Custom.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSection/CustomProtectionProvider.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationSection/CustomProtectionProvider.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSection/CustomProtectionProvider.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("911304b1-4f32-42a5-a767-1ef027e4df17")]
		public global::System.String CustomProtectionProvider
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return customProtectionProviderPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CustomProtectionProviderPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// CustomProtectionProvider domain property's value handling.
		/// </summary>
		internal sealed partial class CustomProtectionProviderPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationSection, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationSection.CustomProtectionProviderPropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationSection.CustomProtectionProviderPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes CustomProtectionProvider domain property.
			/// </summary>
			private CustomProtectionProviderPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationSection.CustomProtectionProviderDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of CustomProtectionProvider domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationSection element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.customProtectionProviderPropertyStorage;
			}

			/// <summary>
			/// Sets the value of CustomProtectionProvider domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationSection element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.customProtectionProviderPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region ReferringConfigurationSectionProperty opposite domain role accessor

		/// <summary>
		/// Gets or sets ReferringConfigurationSectionProperty.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionProperty ReferringConfigurationSectionProperty
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionProperty;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId, value);
			}
		}
		#endregion
		#region TypeName

		/// <summary>
		/// The value of the calculated TypeName domain property: "ConfigurationSection".
		/// </summary>
		protected override global::System.String GetTypeNameValue()
		{
			return "ConfigurationSection";
		}
		#endregion
	}
	#endregion // ConfigurationSection domain class
}
