using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	#region AttributeProperty domain class

	/// <summary>
	/// AttributeProperty domain class.
	/// 
	/// Attributes of this class:
	/// 	ValidationState.Enabled
	/// </summary>
	[CLSCompliant(true)]
	[ValidationState(ValidationState.Enabled)]
	[DomainObjectId("efff5100-9242-483b-8788-acb3c0690c30")]
	[DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	public class AttributeProperty : ConfigurationProperty
	{
		#region Constructor, domain class Id

		/// <summary>
		/// The Domain Class Id for this class. This class is defined in the context of the domain model
		/// <see cref="global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel"/> 
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xefff5100U, 0x9242, 0x483b, 0x87, 0x88, 0xac, 0xb3, 0xc0, 0x69, 0x0c, 0x30);

		/// <summary>
		///  AttributeProperty Constructor
		/// </summary>
		public AttributeProperty(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// AttributeProperty Constructor
		/// </summary>
		public AttributeProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion
		#region Properties

		#region DefaultValue domain property

		/// <summary>
		/// DomainProperty Id for DefaultValue property
		/// </summary>
		public static readonly global::System.Guid DefaultValueDomainPropertyId = new global::System.Guid(0x4a2024cdU, 0xf112, 0x4678, 0x90, 0x47, 0x5e, 0xcb, 0xe3, 0x75, 0x3f, 0x56);

		/// <summary>
		/// The value starts as the empty string, not null, so a new element reads "" until it is
		/// set.
		/// </summary>
		private string defaultValuePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the string value for the DefaultValue domain property.
		/// </summary>
		[DomainObjectId("4a2024cd-f112-4678-9047-5ecbe3753f56")]
		[DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty/DefaultValue.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty/DefaultValue.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty/DefaultValue.Category", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public string DefaultValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads go straight to the field, since only changes need notifications.
				return this.defaultValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writing through the handler, not the field, is what raises the Changing and
				// Changed notifications for this domain property. Assigning the field directly
				// would skip them.
				global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.DefaultValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion
		#region DomainRoles

		/// <summary>
		/// Gets or sets the ConfigurationElement which fulfils the ConfigurationElement domain role.
		/// </summary>
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement ConfigurationElement
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null when no link exists, and also when the linked element is not a
				// ConfigurationElement, because of the "as" cast.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId) as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets or sets the TypeDefinition which fulfils the Type domain role.
		/// </summary>
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition Type
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null until a TypeDefinition is linked, and TypeName depends on it
				// being non-null.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributePropertyHasPropertyType.AttributePropertyDomainRoleId) as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributePropertyHasPropertyType.AttributePropertyDomainRoleId, value);
			}
		}

		#endregion

		public override string TypeName
		{
			get
			{
				// Reading this with no Type set throws a NullReferenceException, so callers must
				// have a Type linked first; the validation method below reports that case as an
				// error. For example, Namespace "System" and Name "Int32" give "System.Int32".
				return string.Format("{0}.{1}", this.Type.Namespace, this.Type.Name);
			}
		}

		#region Validation Methods

		/// <summary>
		/// Validates that an AttributeProperty has a Type.
		/// </summary>
		[ValidationMethod(ValidationCategories.Menu | ValidationCategories.Save | ValidationCategories.Open)]
		private void ValidateAttributePropertyMultiplicity(ValidationContext context)
		{
			// This runs on menu validation, save and open. A missing Type link is logged as error
			// DSL0001 against this element, naming the class, this element's Name and the "Type"
			// role.
			if (Type == null)
			{
				context.LogViolation(ViolationType.Error, string.Format(global::System.Globalization.CultureInfo.CurrentCulture, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("MinimumMultiplicityMissingLink"), "AttributeProperty", Name, "Type"), "DSL0001", this);
			}
		}

		#endregion

		#endregion
		#region DefaultValuePropertyHandler

		/// <summary>
		/// Singleton property value handler for DefaultValue. This handler ensures that the appropriate
		/// Changing and Changed notifications are sent for the change.
		/// </summary>
		internal sealed class DefaultValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty, string>
		{
			#region Constructor

			/// <summary>
			/// The constructor is private so that Instance stays the only handler object.
			/// </summary>
			private DefaultValuePropertyHandler()
				: base()
			{
			}
			#endregion
			#region Properties

			/// <summary>
			/// Gets the Id of the DefaultValue domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.DefaultValueDomainPropertyId;
				}
			}
			#endregion
			#region Methods

			/// <summary>
			/// Get the value of the property for the specified element.
			/// </summary>
			/// <param name="element">AttributeProperty instance to get the property value from</param>
			/// <returns>Property value</returns>
			public sealed override string GetValue(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty element)
			{
				// A null element is rejected here instead of failing on the field access.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.defaultValuePropertyStorage;
			}

			/// <summary>
			/// Set the value of the property for the specified element.
			/// </summary>
			/// <param name="element">AttributeProperty instance to set the property value for</param>
			/// <param name="newValue">The new property value</param>
			public sealed override void SetValue(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is captured first so that both notifications can report it.
				string oldValue = this.GetValue(element);
				// This uses ordinal string equality, so re-setting the same text raises no
				// notifications. Null and the empty string count as different values, so replacing
				// "" with null still fires both events.
				if (newValue != oldValue)
				{
					// Changing fires while the field still holds the old value and Changed fires
					// after the store. Listeners rely on that order, so it must be kept.
					this.ValueChanging(element, oldValue, newValue);
					element.defaultValuePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion

			/// <summary>
			/// AttributeProperty.DefaultValue singleton property value handler
			/// </summary>
			public static readonly AttributeProperty.DefaultValuePropertyHandler Instance = new AttributeProperty.DefaultValuePropertyHandler();
		}
		#endregion
	}

	#endregion AttributeProperty domain class
}
