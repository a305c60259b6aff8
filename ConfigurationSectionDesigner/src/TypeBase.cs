using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region TypeBase domain class

	/// <summary>
	/// The TypeBase domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.TypeBase.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.TypeBase.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("d0cc5f43-1fd5-4f30-a187-3579f1d5e1f2")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	public abstract class TypeBase : DslModeling::ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// TypeBase domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xd0cc5f43, 0x1fd5, 0x4f30, 0xa1, 0x87, 0x35, 0x79, 0xf1, 0xd5, 0xe1, 0xf2);
		#region NameChanged event support

		/// <summary>
		/// Occurs when the <see cref="NameDomainPropertyId"/> domain property value has changed.
		/// </summary>
		protected event global::System.EventHandler<global::System.EventArgs> NameChanged;

		/// <summary>
		/// Raises the <see cref="NameChanged">NameChanged</see> event. Override this method to perform additional processing when the value of the <see cref="NameDomainPropertyId"/> property changes.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> object that provides the event data.</param>
		protected virtual void OnNameChanged(global::System.EventArgs e)
		{
			// The event field is null when nobody has subscribed, and invoking it then would throw
			// NullReferenceException.
			if (this.NameChanged != null)
			{
				NameChanged(this, global::System.EventArgs.Empty);
			}
		}
		#endregion
		/// <summary protected="true">
		/// Initializes a new instance of TypeBase.
		/// </summary>
		protected TypeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}
		#endregion

		#region FullName property

		/// <summary>
		/// Gets the FullName unique to this type.
		/// </summary>
		public virtual global::System.String FullName
		{
			get
			{
				// For Namespace "App.Config" and Name "Section" this gives "App.Config.Section".
				// An empty or null Namespace yields ".Section", with a leading dot.
				return string.Format("{0}.{1}", Namespace, Name);
			}
		}
		#endregion
		#region Name domain property code

		/// <summary>
		/// Name domain property Id.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x46f85fa9, 0xc1e4, 0x4c99, 0xa5, 0xd2, 0xa1, 0x63, 0xc9, 0x0d, 0x92, 0xf5);

		/// <summary>
		/// Storage for Name
		/// </summary>
		private global::System.String namePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Name domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.TypeBase/Name.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.TypeBase/Name.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.TypeBase/Name.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::ElementName]
		[DslModeling::DomainObjectId("46f85fa9-c1e4-4c99-a5d2-a163c90d92f5")]
		public global::System.String Name
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the field directly; only the setter goes through NamePropertyHandler.
				return namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writing through the handler rather than the field is what triggers change
				// notifications and the Name validation.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Name domain property's value handling.
		/// </summary>
		internal sealed class NamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.TypeBase, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.TypeBase.NamePropertyHandler Instance = new global::ConfigurationSectionDesigner.TypeBase.NamePropertyHandler();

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
				get { return global::ConfigurationSectionDesigner.TypeBase.NameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of Name domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.TypeBase element)
			{
				// Throws ArgumentNullException for a null element rather than failing on the field
				// access.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets the value of Name domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.TypeBase element, global::System.String newValue)
			{
				// SetValue reuses GetValue for the old value, so the null check there would also
				// catch this case. This check makes the failure explicit first.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				// String != compares by value, so assigning the current text raises no change
				// notifications and skips validation. A new element starts with "" and keeps it
				// without error until a different value is assigned.
				if (newValue != oldValue)
				{
					// Order matters: ValueChanging runs while the field still holds oldValue, and
					// ValueChanged runs after the field holds newValue.
					ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Calls virtual OnValueChanged that specialized element can override to be controlled about attribute value change.
			/// </summary>
			/// <param name="element">Domain class instance for which the value is changed.</param>
			/// <param name="oldValue">Old property value.</param>
			/// <param name="newValue">New property value.</param>
			protected override void OnValueChanged(global::ConfigurationSectionDesigner.TypeBase element, global::System.String oldValue, global::System.String newValue)
			{
				// During undo, redo or rollback the old value is restored without validation or
				// NameChanged, so restoring an earlier value cannot throw here.
				// base.OnValueChanged still runs in every case.
				if (!element.Store.InUndoRedoOrRollback)
				{
					// Null and "" are both rejected here. Any other string, whitespace included,
					// is left to NamingHelper.IsValidName.
					if (string.IsNullOrEmpty(newValue))
					{
						// The field already holds newValue when this throws, because SetValue
						// stores it before calling ValueChanged. The exception propagates out
						// through SetValue and the Name setter.
						throw new ArgumentException("The Name is required and cannot be an empty string.", newValue);
					}

					if (!NamingHelper.IsValidName(newValue))
					{
						throw new ArgumentException(global::ConfigurationSectionDesigner.Properties.Resources.Error_InvalidName, newValue);
					}

					// Raised only after both checks pass and before base.OnValueChanged, so
					// subscribers only ever see a name that passed both checks.
					element.OnNameChanged(EventArgs.Empty);
				}

				base.OnValueChanged(element, oldValue, newValue);
			}
		}
		#endregion
		#region Namespace domain property code

		/// <summary>
		/// Namespace domain property Id.
		/// </summary>
		public static readonly global::System.Guid NamespaceDomainPropertyId = new global::System.Guid(0x31f9cdbb, 0x80b7, 0x45f4, 0xbb, 0xfc, 0x5a, 0x65, 0x8c, 0xd8, 0x13, 0x74);

		/// <summary>
		/// Storage for Namespace
		/// </summary>
		private global::System.String namespacePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Namespace domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.TypeBase/Namespace.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.TypeBase/Namespace.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.TypeBase/Namespace.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("31f9cdbb-80b7-45f4-bbfc-5a658cd81374")]
		public global::System.String Namespace
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return namespacePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler so Namespace changes raise change notifications like
				// Name, though without validation.
				NamespacePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Namespace domain property's value handling.
		/// </summary>
		internal sealed class NamespacePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.TypeBase, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.TypeBase.NamespacePropertyHandler Instance = new global::ConfigurationSectionDesigner.TypeBase.NamespacePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes Namespace domain property.
			/// </summary>
			private NamespacePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.TypeBase.NamespaceDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of Namespace domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.TypeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namespacePropertyStorage;
			}

			/// <summary>
			/// Sets the value of Namespace domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.TypeBase element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				// Unlike Name, Namespace has no validation, so "" and null are both stored as
				// given.
				if (newValue != oldValue)
				{
					// Same order as Name: ValueChanging sees the old stored value, ValueChanged
					// sees the new one.
					ValueChanging(element, oldValue, newValue);
					element.namespacePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

		}
		#endregion
		#region RoleHasCustomTypeConverter domain role code

		/// <summary>
		/// Gets the customTypeConverters in the ReferringCustomTypeConverter role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.CustomTypeConverter> ReferringCustomTypeConverters
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The converters linked to this element through CustomTypeConverterHasType, where
				// this element plays the TypeBase role.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.CustomTypeConverter>, global::ConfigurationSectionDesigner.CustomTypeConverter>(global::ConfigurationSectionDesigner.CustomTypeConverterHasType.TypeBaseDomainRoleId);
			}
		}
		#endregion
	}
	#endregion // TypeBase domain class
}
