namespace ConfigurationSectionDesigner
{
	#region EnumerationLiteral domain class

	/// <summary>
	/// <para>The domain class 'ConfigurationSectionDesigner.EnumerationLiteral'.</para>
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("43dcc559-12e4-42be-9fc6-770a07480377")]
	[global::Microsoft.VisualStudio.Modeling.Validation.ValidationStateAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationState.Enabled)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	public class EnumerationLiteral : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		/// <summary>
		/// IDs of this domain class and property domain properties.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x43dcc559, 0x12e4, 0x42be, 0x9f, 0xc6, 0x77, 0x0a, 0x07, 0x48, 0x03, 0x77);
		/// <summary>
		/// These GUIDs must stay equal to the DomainObjectId strings on the Name, Value and
		/// Documentation properties below, since the handlers report these constants as the
		/// property identity.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x03447a00, 0x87e1, 0x4d93, 0x91, 0xc8, 0xc4, 0x02, 0x63, 0x86, 0xa7, 0x57);
		public static readonly global::System.Guid ValueDomainPropertyId = new global::System.Guid(0xa47f00b1, 0xebcd, 0x482b, 0xb8, 0xb1, 0xfc, 0xf6, 0xd6, 0xd6, 0x61, 0x26);
		public static readonly global::System.Guid DocumentationDomainPropertyId = new global::System.Guid(0xaa6e7b02, 0x754b, 0x428b, 0x9c, 0x16, 0x76, 0x52, 0xc9, 0xa6, 0xc1, 0x10);

		#region Constructor

		/// <summary>
		/// EnumerationLiteral domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public EnumerationLiteral(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), propertyAssignments)
		{
		}

		/// <summary>
		/// EnumerationLiteral domain class constructor.
		/// <param name="partition">Indicates which partition the new element should be assigned to.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		/// </summary>
		public EnumerationLiteral(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion
		
		#region Custom code

		#region Validation methods

        /// <summary>
        /// Runs only for the Open, Save and Menu validation categories, so a bad name is reported
        /// at those points and not on each edit.
        /// </summary>
        [global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethod(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Menu)]
        private void ValidateName(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context)
        {
            // New elements start with an empty Name, so this error is reported for any literal
            // whose name was never set.
            if(string.IsNullOrEmpty(this.Name))
            {
                context.LogError(
                    "The Name is required and cannot be an empty string.",
                    "RequiredProperty",
                    this);
            }

            // Evaluated even when the name is empty, because the method does not return after the
            // first error. Both errors use the code "RequiredProperty", so the code alone does not
            // tell which rule failed.
            if (!NamingHelper.IsValidName(this.Name))
            {
                context.LogError(global::ConfigurationSectionDesigner.Properties.Resources.Error_InvalidName,
                    "RequiredProperty",
                    this);
            }
        }
        #endregion

        #endregion

        public string DocumentationText
        {
            get
            {
                // A null or empty Documentation falls back to the name plus a period. For example,
                // Name "Red" gives "Red.", and an empty Name gives ".". This derived property has
                // no handler, so changing it raises no change events.
                return string.IsNullOrEmpty(this.Documentation) ? string.Format("{0}.", this.Name) : this.Documentation;
            }
        }

		#region Name domain property code

		/// <summary>
		/// Storage for Name
		/// </summary>
		private global::System.String namePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets or sets the value of Name domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Name.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Name.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Name.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.ElementName]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("03447a00-87e1-4d93-91c8-c4026386a757")]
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
				// Writes go through the handler so that change notifications fire. Assigning
				// namePropertyStorage directly would skip them, while reads take the field
				// directly.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion

		#region Value domain property code

		/// <summary>
		/// Storage for Value
		/// </summary>
		private global::System.String valuePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets or sets the value of Value domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Value.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Value.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Value.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("a47f00b1-ebcd-482b-b8b1-fcf6d6d66126")]
		public global::System.String Value
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return valuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler for the same reason as Name, so Value changes raise
				// change events.
				ValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion

		#region Documentation domain property code

		/// <summary>
		/// Storage for Documentation
		/// </summary>
		private global::System.String documentationPropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets or sets the value of Documentation domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Documentation.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Documentation.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.EnumerationLiteral/Documentation.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("aa6e7b02-754b-428b-9c16-7652c9a6c110")]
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
				// Routed through the handler for the same reason as Name, so Documentation changes
				// raise change events.
				DocumentationPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion

		#region EnumeratedType opposite domain role accessor

		/// <summary>
		/// Gets or sets EnumeratedType.
		/// </summary>
		public virtual EnumeratedType EnumeratedType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The owner is held only by the EnumeratedTypeHasLiterals link, not by a field.
				// The cast yields null when the literal has no owning EnumeratedType linked.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId) as EnumeratedType;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Sets the owner by changing the EnumeratedTypeHasLiterals link from the literal's
				// role, so no field here needs updating.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId, value);
			}
		}

		#endregion

    #region Name domain property value handler
    /// <summary>
    /// Describes the 'Name' domain property of the 'EnumerationLiteral' domain class.
    /// </summary>
    internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<EnumerationLiteral, string>
    {
        /// <summary>
        /// Private constructor; use Instance static field to get singleton instance.
        /// </summary>
        private NamePropertyHandler()
            : base()
        {
        }

        /// <summary>
        /// The singleton instance of this class.
        /// </summary>
        public static readonly NamePropertyHandler Instance = new NamePropertyHandler();

        /// <summary>
        /// Identifies the property handled by this instance of the handler.
        /// </summary>
        public sealed override global::System.Guid DomainPropertyId
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Ties this singleton to the Name property through the class constant, so a change
                // to the GUID there carries over here.
                return EnumerationLiteral.NameDomainPropertyId;
            }
        }

        /// <summary>
        /// Gets the value of the EnumerationLiteral class's Name property.
        /// </summary>
        /// <param name="element">EnumerationLiteral instance whose property value is to be retrieved.</param>
        /// <returns>Value of the Name property for the associated element.</returns>
        public sealed override string GetValue(EnumerationLiteral element)
        {
            // Both GetValue and SetValue reject a null element. SetValue checks before calling
            // GetValue, so the exception names the same parameter either way.
            if (element == null) throw new global::System.ArgumentNullException("element");
            
            // Reads the backing field rather than the Name property, which keeps the handler and
            // the property from calling each other.
            return element.namePropertyStorage;
        }
        
       /// <summary>
        /// Assigns the given value as the new value of the EnumerationLiteral class's Name property.
        /// </summary>
        /// <param name="element">EnumerationLiteral instance whose property value is to be set.</param>
        /// <param name="newValue">New value to assign to the property.</param>
        public sealed override void SetValue(EnumerationLiteral element, string newValue)
        {
            if (element == null) throw new global::System.ArgumentNullException("element");
            
            global::System.String oldValue = GetValue(element);

            // Uses string equality, which is ordinal and case-sensitive. Assigning an equal string
            // raises no events, while a case-only change such as "red" to "Red" does. Null and the
            // initial empty string count as different, so assigning null is a change.
            if (newValue != oldValue)
            {
                // ValueChanging runs before the field write so its observers still read the old
                // value. ValueChanged runs after the write so they read the new one. Swapping
                // these steps would hand observers the wrong value.
                ValueChanging(element, oldValue, newValue);
                element.namePropertyStorage = newValue;
                ValueChanged(element, oldValue,  newValue);
            }
        }
    }

    #endregion
    #region Value domain property value handler
    /// <summary>
    /// Describes the 'Value' domain property of the 'EnumerationLiteral' domain class.
    /// </summary>
    internal sealed class ValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<EnumerationLiteral, string>
    {
        /// <summary>
        /// Private constructor; use Instance static field to get singleton instance.
        /// </summary>
        private ValuePropertyHandler()
            : base()
        {
        }

        /// <summary>
        /// The singleton instance of this class.
        /// </summary>
        public static readonly ValuePropertyHandler Instance = new ValuePropertyHandler();

        /// <summary>
        /// Identifies the property handled by this instance of the handler.
        /// </summary>
        public sealed override global::System.Guid DomainPropertyId
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Ties this singleton to the Value property through the class constant.
                return EnumerationLiteral.ValueDomainPropertyId;
            }
        }

        /// <summary>
        /// Gets the value of the EnumerationLiteral class's Value property.
        /// </summary>
        /// <param name="element">EnumerationLiteral instance whose property value is to be retrieved.</param>
        /// <returns>Value of the Value property for the associated element.</returns>
        public sealed override string GetValue(EnumerationLiteral element)
        {
            if (element == null) throw new global::System.ArgumentNullException("element");
            
            return element.valuePropertyStorage;
        }
        
       /// <summary>
        /// Assigns the given value as the new value of the EnumerationLiteral class's Value property.
        /// </summary>
        /// <param name="element">EnumerationLiteral instance whose property value is to be set.</param>
        /// <param name="newValue">New value to assign to the property.</param>
        public sealed override void SetValue(EnumerationLiteral element, string newValue)
        {
            if (element == null) throw new global::System.ArgumentNullException("element");
            
            global::System.String oldValue = GetValue(element);

            // Uses the same equality rule as the Name handler: equal strings raise no events, and
            // null differs from the initial empty string.
            if (newValue != oldValue)
            {
                // Uses the same order as the Name handler: notify, then write the field, then
                // notify, so observers see the old value first and the new value after.
                ValueChanging(element, oldValue, newValue);
                element.valuePropertyStorage = newValue;
                ValueChanged(element, oldValue,  newValue);
            }
        }
    }

    #endregion
    #region Documentation domain property value handler
    /// <summary>
    /// Describes the 'Documentation' domain property of the 'EnumerationLiteral' domain class.
    /// </summary>
    internal sealed class DocumentationPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<EnumerationLiteral, string>
    {
        /// <summary>
        /// Private constructor; use Instance static field to get singleton instance.
        /// </summary>
        private DocumentationPropertyHandler()
            : base()
        {
        }

        /// <summary>
        /// The singleton instance of this class.
        /// </summary>
        public static readonly DocumentationPropertyHandler Instance = new DocumentationPropertyHandler();

        /// <summary>
        /// Identifies the property handled by this instance of the handler.
        /// </summary>
        public sealed override global::System.Guid DomainPropertyId
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Ties this singleton to the Documentation property through the class constant.
                return EnumerationLiteral.DocumentationDomainPropertyId;
            }
        }

        /// <summary>
        /// Gets the value of the EnumerationLiteral class's Documentation property.
        /// </summary>
        /// <param name="element">EnumerationLiteral instance whose property value is to be retrieved.</param>
        /// <returns>Value of the Documentation property for the associated element.</returns>
        public sealed override string GetValue(EnumerationLiteral element)
        {
            if (element == null) throw new global::System.ArgumentNullException("element");
            
            return element.documentationPropertyStorage;
        }
        
       /// <summary>
        /// Assigns the given value as the new value of the EnumerationLiteral class's Documentation property.
        /// </summary>
        /// <param name="element">EnumerationLiteral instance whose property value is to be set.</param>
        /// <param name="newValue">New value to assign to the property.</param>
        public sealed override void SetValue(EnumerationLiteral element, string newValue)
        {
            if (element == null) throw new global::System.ArgumentNullException("element");
            
            global::System.String oldValue = GetValue(element);

            // Uses the same equality rule as the Name handler. Note that DocumentationText treats
            // null and empty alike, while this comparison does not.
            if (newValue != oldValue)
            {
                // Uses the same order as the Name handler: notify before the write and after it.
                ValueChanging(element, oldValue, newValue);
                element.documentationPropertyStorage = newValue;
                ValueChanged(element, oldValue,  newValue);
            }
        }
    }

    #endregion
	}

    #endregion
}
