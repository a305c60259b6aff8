/*
 * Models one configuration attribute as an element of a Visual Studio DSL modeling store, derived
 * from ConfigurationProperty. Its DefaultValue string lives in a private field: reads return that
 * field directly, while writes go through a single shared value handler that raises change
 * notifications around the assignment. Links to the owning ConfigurationElement and to a
 * TypeDefinition are not stored as fields but looked up through DomainRoleInfo on each access.
 * TypeName is built from the linked TypeDefinition, and a validation method warns when that link
 * is missing.
 */
namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	#region AttributeProperty domain class

	/// <summary>
	/// DomainClass AttributeProperty.
	/// </summary>
	[System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("efff5100-9242-483b-8788-acb3c0690c30")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Validation.ValidationStateAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationState.Enabled)]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	public class AttributeProperty : global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty
	{
		#region Constructor, domain class Id
	
		/// <summary>
		/// AttributeProperty domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xefff5100, 0x9242, 0x483b, 0x87, 0x88, 0xac, 0xb3, 0xc0, 0x69, 0x0c, 0x30);
		
		/// <summary>
		/// AttributeProperty
		/// </summary>
		/// <param name="store">Store in which element is created.</param>
		/// <param name="propertyAssignments">Initial property assignments.</param>
		public AttributeProperty(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}
		
		/// <summary>
		/// AttributeProperty
		/// </summary>
		/// <param name="partition">Partition where element is to be created</param>
		/// <param name="propertyAssignments">Initial property assignments.</param>
		public AttributeProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	
		
		#region DefaultValue domain property
	
		/// <summary>
		/// DomainProperty DefaultValue Value Handler.
		/// </summary>
		internal sealed class DefaultValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty, global::System.String>
		{
			#region Constructor
		
			/// <summary>
			/// The constructor is private, so the static Instance field below is the only handler
			/// ever created, and every AttributeProperty element shares it.
			/// </summary>
			private DefaultValuePropertyHandler()
			{
			}
		
			#endregion
		
			#region Properties
		
			/// <summary>
			/// Property Descriptor for DefaultValue
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Returns the same Guid that DefaultValueDomainPropertyId holds, which matches
					// the DomainObjectId attribute on the DefaultValue property, so all three must
					// change together.
					return AttributeProperty.DefaultValueDomainPropertyId;
				}
			}
			#endregion
			#region Methods
			
			/// <summary>
			/// Retrieves the value stored in the DomainProperty for the given AttributeProperty element.
			/// </summary>
			public sealed override global::System.String GetValue(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty element)
			{
				// A null element is rejected with an exception rather than treated as having an
				// empty value.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				// Reads the backing field directly, giving the same result as the DefaultValue
				// getter, which also returns that field.
				return element.defaultValuePropertyStorage;
			}
			
			/// <summary>
			/// Set the DefaultValue property in the specified element to the given value.
			/// </summary>
			/// <param name="newValue">System.String - New value</param>
			/// <param name="element">AttributeProperty element for which the value has to be set.</param>
			public sealed override void SetValue(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty element, global::System.String newValue)
			{
				// The same null check as GetValue, so a null element fails before any notification
				// is raised.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				
				
				// String inequality compares contents, so assigning "abc" over a stored "abc"
				// changes nothing and raises no notifications.
				global::System.String oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					// ValueChanging is called before the field is written and ValueChanged after
					// it, each receiving both old and new values, so handlers see the change from
					// both sides; reordering these lines would give them the wrong state.
					this.ValueChanging(element, oldValue, newValue);
					// No null check is made on newValue, so a null can replace the initial empty
					// string.
					element.defaultValuePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			#endregion
		
			#region Fields
			
			/// <summary>
			/// Value handler instance for AttributeProperty.DefaultValue domain property.
			/// </summary>
			public static readonly DefaultValuePropertyHandler Instance = new DefaultValuePropertyHandler();
			#endregion
		}
	
		/// <summary>
		/// Starts as String.Empty rather than null, so a newly created element reports an empty
		/// DefaultValue until something is assigned.
		/// </summary>
		private global::System.String defaultValuePropertyStorage = global::System.String.Empty;
		
		/// <summary>
		/// The display name, description and category text come from the DomainModelResx resources,
		/// keyed by the strings given here.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty/DefaultValue.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty/DefaultValue.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4a2024cd-f112-4678-9047-5ecbe3753f56")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty/DefaultValue.Category", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public global::System.String DefaultValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter bypasses the handler and returns the stored field, so reading raises
				// no notifications.
				return this.defaultValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes go through the shared handler so the change notifications fire; assigning
				// defaultValuePropertyStorage directly would skip them.
				global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.DefaultValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Domain Property Id for DefaultValue.
		/// </summary>
		public static readonly global::System.Guid DefaultValueDomainPropertyId = new global::System.Guid(0x4a2024cd, 0xf112, 0x4678, 0x90, 0x47, 0x5e, 0xcb, 0xe3, 0x75, 0x3f, 0x56);
		#endregion
		#region Relationship roles
		
		/// <summary>
		/// Gets or sets the target element for the ConfigurationElementHasAttributeProperties.ConfigurationElement relationship role.
		/// </summary>
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement ConfigurationElement
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Finds the element at the other end of the
				// ConfigurationElementHasAttributeProperties link, in which this element plays the
				// AttributeProperty role. The "as" cast gives null when the linked element is not
				// a ConfigurationElement.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId) as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The link is changed through DomainRoleInfo rather than a field, so the
				// relationship stays the only place this association is kept.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the target element for the AttributePropertyHasPropertyType.Type relationship role.
		/// </summary>
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition Type
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Same lookup as ConfigurationElement, but over the
				// AttributePropertyHasPropertyType relationship. It yields null when the element
				// is not a TypeDefinition, which the validation method below checks for.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributePropertyHasPropertyType.AttributePropertyDomainRoleId) as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigns the TypeDefinition through the AttributePropertyHasPropertyType
				// relationship, again using this element's AttributePropertyDomainRoleId.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributePropertyHasPropertyType.AttributePropertyDomainRoleId, value);
			}
		}
		#endregion
		#region Type Name

		/// <summary>
		/// Overrides the base TypeName with a qualified name taken from the linked TypeDefinition
		/// rather than from this element.
		/// </summary>
		public override string TypeName
		{
			get
			{
				// Joins the two parts with a dot. For example, Namespace "System" and Name "Int32"
				// give "System.Int32", and an empty Namespace gives ".Int32". It relies on a
				// linked Type, whose absence the validation method below reports.
				return string.Format("{0}.{1}", Type.Namespace, Type.Name);
			}
		}

		#endregion
		#region Validation methods

		/// <summary>
		/// This check runs when validation is started from the menu, when a model is opened, and
		/// when it is saved.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethodAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Menu | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save)]
		private void ValidateAttributePropertyMultiplicity(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context)
		{
			// When no TypeDefinition is linked, a warning with code DSL0001 is logged against this
			// element. The MinimumMultiplicityMissingLink resource text is filled with the class
			// name "AttributeProperty", this element's Name and the role name "Type", formatted in
			// the current culture.
			if (this.Type == null)
			{
				// emit violation
				context.LogViolation(global::Microsoft.VisualStudio.Modeling.Validation.ViolationType.Warning,
					string.Format(System.Globalization.CultureInfo.CurrentCulture, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("MinimumMultiplicityMissingLink"), "AttributeProperty", this.Name, "Type"),
					"DSL0001",
					this
				);
			}
		}
		#endregion
	}
	#endregion
	
}
