using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region BaseConfigurationType domain class

	/// <summary>
	/// The BaseConfigurationType domain class.
	/// The common base of configuration elements, sections, element collections and section groups:
	/// the types drawn as configuration shapes, embedded in the model through
	/// ConfigurationSectionModelHasConfigurationElements.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.BaseConfigurationType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.BaseConfigurationType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("47be87a7-1a87-4893-9b48-44497e690cd2")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public abstract class BaseConfigurationType : global::ConfigurationSectionDesigner.TypeBase
	{
		#region Constructors, domain class Id

		/// <summary>
		/// BaseConfigurationType domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x47be87a7, 0x1a87, 0x4893, 0x9b, 0x48, 0x44, 0x49, 0x7e, 0x69, 0x0c, 0xd2);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected BaseConfigurationType(DslModeling::Partition partition, DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region TypeName domain property code

		/// <summary>
		/// TypeName domain property Id.
		/// </summary>
		public static readonly global::System.Guid TypeNameDomainPropertyId = new global::System.Guid(0x3d48722c, 0x8d7f, 0x4ac9, 0xb0, 0x87, 0x31, 0xec, 0x86, 0x3d, 0x18, 0x8f);

		/// <summary>
		/// Gets the value of TypeName domain property.
		/// Calculated from the concrete class: "ConfigurationElement", "ConfigurationElementCollection",
		/// "ConfigurationSection" or "ConfigurationSectionGroup". The diagram shows it and shows the icon of
		/// the kind whose name it equals.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.BaseConfigurationType/TypeName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.BaseConfigurationType/TypeName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.BaseConfigurationType/TypeName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.ReadOnly(true)]
		[DslModeling::DomainObjectId("3d48722c-8d7f-4ac9-b087-31ec863d188f")]
		public global::System.String TypeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return TypeNamePropertyHandler.Instance.GetValue(this);
			}
		}

		/// <summary>
		/// TypeName domain property's value handling.
		/// </summary>
		internal sealed partial class TypeNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.BaseConfigurationType, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes TypeName domain property.
			/// </summary>
			private TypeNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of TypeName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.BaseConfigurationType element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Calculated: each concrete class gives its own kind, so nothing is stored.
				return element.GetTypeNameValue();
			}

			/// <summary>
			/// Sets the value of TypeName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.BaseConfigurationType element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// TypeName is calculated from the class of the element, so there is nothing to set.
			}
		}
		#endregion
		#region InheritanceModifier domain property code

		/// <summary>
		/// InheritanceModifier domain property Id.
		/// </summary>
		public static readonly global::System.Guid InheritanceModifierDomainPropertyId = new global::System.Guid(0xb4ead5e1, 0xa380, 0x4efa, 0x8b, 0x83, 0xfc, 0x5d, 0xa6, 0x5b, 0xbc, 0xf7);

		/// <summary>
		/// Storage for InheritanceModifier
		/// </summary>
		private global::ConfigurationSectionDesigner.InheritanceModifiers inheritanceModifierPropertyStorage = global::ConfigurationSectionDesigner.InheritanceModifiers.None;

		/// <summary>
		/// Gets or sets the value of InheritanceModifier domain property.
		/// None, Abstract or Sealed. The diagram shows the name through AbstractNameDecorator for
		/// Abstract and through NameDecorator otherwise.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.BaseConfigurationType/InheritanceModifier.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.BaseConfigurationType/InheritanceModifier.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.BaseConfigurationType/InheritanceModifier.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::ConfigurationSectionDesigner.InheritanceModifiers.None)]
		[DslModeling::DomainObjectId("b4ead5e1-a380-4efa-8b83-fc5da65bbcf7")]
		public global::ConfigurationSectionDesigner.InheritanceModifiers InheritanceModifier
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return inheritanceModifierPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				InheritanceModifierPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// InheritanceModifier domain property's value handling.
		/// </summary>
		internal sealed partial class InheritanceModifierPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.BaseConfigurationType, global::ConfigurationSectionDesigner.InheritanceModifiers>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.BaseConfigurationType.InheritanceModifierPropertyHandler Instance = new global::ConfigurationSectionDesigner.BaseConfigurationType.InheritanceModifierPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes InheritanceModifier domain property.
			/// </summary>
			private InheritanceModifierPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.BaseConfigurationType.InheritanceModifierDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of InheritanceModifier domain property.
			/// </summary>
			public sealed override global::ConfigurationSectionDesigner.InheritanceModifiers GetValue(global::ConfigurationSectionDesigner.BaseConfigurationType element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.inheritanceModifierPropertyStorage;
			}

			/// <summary>
			/// Sets the value of InheritanceModifier domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.BaseConfigurationType element, global::ConfigurationSectionDesigner.InheritanceModifiers newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::ConfigurationSectionDesigner.InheritanceModifiers oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.inheritanceModifierPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region AccessModifier domain property code

		/// <summary>
		/// AccessModifier domain property Id.
		/// </summary>
		public static readonly global::System.Guid AccessModifierDomainPropertyId = new global::System.Guid(0x9524d171, 0xe4bf, 0x49ec, 0x83, 0xa6, 0xce, 0xf4, 0x30, 0xab, 0x99, 0x45);

		/// <summary>
		/// Storage for AccessModifier
		/// </summary>
		private global::ConfigurationSectionDesigner.AccessModifiers accessModifierPropertyStorage = global::ConfigurationSectionDesigner.AccessModifiers.Public;

		/// <summary>
		/// Gets or sets the value of AccessModifier domain property.
		/// Public or Internal: the access of the generated class.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.BaseConfigurationType/AccessModifier.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.BaseConfigurationType/AccessModifier.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.BaseConfigurationType/AccessModifier.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::ConfigurationSectionDesigner.AccessModifiers.Public)]
		[DslModeling::DomainObjectId("9524d171-e4bf-49ec-83a6-cef430ab9945")]
		public global::ConfigurationSectionDesigner.AccessModifiers AccessModifier
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return accessModifierPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				AccessModifierPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// AccessModifier domain property's value handling.
		/// </summary>
		internal sealed partial class AccessModifierPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.BaseConfigurationType, global::ConfigurationSectionDesigner.AccessModifiers>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.BaseConfigurationType.AccessModifierPropertyHandler Instance = new global::ConfigurationSectionDesigner.BaseConfigurationType.AccessModifierPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes AccessModifier domain property.
			/// </summary>
			private AccessModifierPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.BaseConfigurationType.AccessModifierDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of AccessModifier domain property.
			/// </summary>
			public sealed override global::ConfigurationSectionDesigner.AccessModifiers GetValue(global::ConfigurationSectionDesigner.BaseConfigurationType element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.accessModifierPropertyStorage;
			}

			/// <summary>
			/// Sets the value of AccessModifier domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.BaseConfigurationType element, global::ConfigurationSectionDesigner.AccessModifiers newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::ConfigurationSectionDesigner.AccessModifiers oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.accessModifierPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region ConfigurationSectionModel opposite domain role accessor

		/// <summary>
		/// Gets or sets ConfigurationSectionModel.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId, value);
			}
		}
		#endregion
		#region BaseClass opposite domain role accessor

		/// <summary>
		/// Gets or sets BaseClass.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.BaseConfigurationType BaseClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId) as global::ConfigurationSectionDesigner.BaseConfigurationType;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId, value);
			}
		}
		#endregion
		#region DerivedClasses opposite domain role accessor

		/// <summary>
		/// Gets a list of DerivedClasses.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.BaseConfigurationType> DerivedClasses
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.BaseConfigurationType>, global::ConfigurationSectionDesigner.BaseConfigurationType>(global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.TargetBaseConfigurationTypeDomainRoleId);
			}
		}
		#endregion
		#region Comments opposite domain role accessor

		/// <summary>
		/// Gets a list of Comments.
		/// </summary>
		public virtual DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.Comment> Comments
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return GetRoleCollection<DslModeling::LinkedElementCollection<global::ConfigurationSectionDesigner.Comment>, global::ConfigurationSectionDesigner.Comment>(global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.SubjectDomainRoleId);
			}
		}
		#endregion
		#region TypeName

		/// <summary>
		/// The value of the calculated TypeName domain property, given by each concrete class.
		/// </summary>
		protected abstract global::System.String GetTypeNameValue();
		#endregion
	}
	#endregion // BaseConfigurationType domain class
}
