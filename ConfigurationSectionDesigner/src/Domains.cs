namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainClass PropertyValidators.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("14a6d386-5e9e-42d3-a6cc-335ab70d14cf")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.PropertyValidators.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.PropertyValidators.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class PropertyValidators : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
#region Constructor, domain class Id
		/// <summary>
		/// PropertyValidators domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x14a6d386, 0x5e9e, 0x42d3, 0xa6, 0xcc, 0x33, 0x5a, 0xb7, 0x0d, 0x14, 0xcf);
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.
		/// These assignments are processed before rule HandleAdded runs, so rules can operate based on efficiently initialized properties.</param>
		public PropertyValidators(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.
		/// These assignments are processed before rule HandleAdded runs, so rules can operate based on efficiently initialized properties.</param>
		public PropertyValidators(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
#endregion
#region Implementations of external properties

		/// <summary>
		/// The element linked from ConfigurationSectionModel using the ConfigurationSectionModelHasPropertyValidators relationship.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The DSL store keeps links as separate relationship elements, so this property
				// owns no field; it resolves the single
				// ConfigurationSectionModelHasPropertyValidators link at read time and yields null
				// when the element is not yet attached or the linked element is not a
				// ConfigurationSectionModel.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.PropertyValidatorsDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Assigning a new model replaces any existing link for this role, and assigning
				// null removes the link; like any store change this must run inside an open
				// transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.PropertyValidatorsDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets a list of Validators.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.PropertyValidator> Validators
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The collection is a live view over PropertyValidatorsHasValidators links, so Add
				// and Remove on it create or delete links in the store rather than editing a
				// private list.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.PropertyValidator>, global::ConfigurationSectionDesigner.PropertyValidator>(global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.PropertyValidatorsDomainRoleId);
			}
		}
		#endregion
		#region Merge method overrides
		/// <summary>
		/// Determines whether the given element can be merged with the current instance.
		/// </summary>
		/// <param name="rootElement">Root element being merged in.</param>
		/// <param name="elementGroupPrototype">Description of element group containing the current element.</param>
		/// <returns>Returns <see langword="true"/> if the given element can be merged with the current instance. Otherwise, returns <see langword="false"/>.</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// A null prototype is rejected before anything else, even though this override itself
			// only reads the root element.
			if (elementGroupPrototype == null)
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			// A null root element skips the type test and leaves the decision to the base class.
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo elementClass = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// IsDerivedFrom also matches the class itself, so PositiveTimeSpanValidator and
				// every other PropertyValidator subtype can be merged here; anything else falls
				// through to the base rule.
				if (elementClass.IsDerivedFrom(global::ConfigurationSectionDesigner.PropertyValidator.DomainClassId))
				{
					return true;
				}
			}
			// Reached for roots that are not validators, so the base class keeps the final say for
			// every other element type.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		/// <summary>
		/// Makes relationships between the current instance and a specified other element.
		/// </summary>
		/// <param name="sourceElement">Element being merged in.</param>
		/// <param name="elementGroup">Element group being applied.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			// Merging with no source element is a caller error and fails fast instead of silently
			// doing nothing.
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			
			// Validators are the only elements this class links on its own; the cast decides which
			// merge path applies.
			global::ConfigurationSectionDesigner.PropertyValidator validator = sourceElement as global::ConfigurationSectionDesigner.PropertyValidator;
			if (validator != null)
			{
				// Adding to Validators creates the PropertyValidatorsHasValidators link, which is
				// the whole relate step for a validator.
				this.Validators.Add(validator);
				// Returning here keeps the base class from relating the same validator a second
				// time.
				return;
			}
			
			// Extension elements are skipped without linking only when the top-level transaction
			// context carries this exact key; without that key they go to the base class like any
			// other element. The key string must match what the code that opens the transaction
			// writes into its context.
			if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement &&
				sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
			{
				// Nothing is linked for an extension element in this case, and the base merge is
				// deliberately not reached.
				return;
			}
			
			// Any other element type is left to the base implementation.
			base.MergeRelate(sourceElement, elementGroup);
		}
		/// <summary>
		/// Deletes the relationships between the current instance and a specified other element that is being detached.
		/// </summary>
		/// <param name="sourceElement">Element being detached.</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			// Detaching requires a concrete element; a null source is rejected before any link
			// lookup.
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			
			// Only validators are disconnected here; other types fall through to the base class.
			global::ConfigurationSectionDesigner.PropertyValidator validator = sourceElement as global::ConfigurationSectionDesigner.PropertyValidator;
			if (validator != null)
			{
				// GetLinks may return more than one link between the same pair, so every one is
				// removed rather than only the first.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink link in global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.GetLinks(this, validator))
				{
					// Both role ids are passed so that the deletion does not propagate to either
					// end; the validator survives and is only detached from this container.
					link.Delete(global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.PropertyValidatorsDomainRoleId, global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.PropertyValidatorDomainRoleId);
				}
				// Returning here keeps the base class from disconnecting the validator again.
				return;
			}
			
			// Elements that are not validators are handed to the base implementation.
			base.MergeDisconnect(sourceElement);
		}
		#endregion
	}
	
	/// <summary>
	/// DomainClass PositiveTimeSpanValidator.
	/// Positive time span property.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("1f887b1f-0e17-4ed0-b52d-27fb598c506e")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.PositiveTimeSpanValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.PositiveTimeSpanValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public sealed class PositiveTimeSpanValidator : global::ConfigurationSectionDesigner.PropertyValidator
	{
#region Constructor, domain class Id
		/// <summary>
		/// PositiveTimeSpanValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x1f887b1f, 0x0e17, 0x4ed0, 0xb5, 0x2d, 0x27, 0xfb, 0x59, 0x8c, 0x50, 0x6e);
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.
		/// These assignments are processed before rule HandleAdded runs, so rules can operate based on efficiently initialized properties.</param>
		public PositiveTimeSpanValidator(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.
		/// These assignments are processed before rule HandleAdded runs, so rules can operate based on efficiently initialized properties.</param>
		public PositiveTimeSpanValidator(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
#endregion
	}
	
	/// <summary>
	/// DomainClass CustomTypeConverter.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("cdff1d9b-f69c-4481-861a-5e8be81add1e")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.CustomTypeConverter.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.CustomTypeConverter.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Validation.ValidationState(global::Microsoft.VisualStudio.Modeling.Validation.ValidationState.Enabled)]
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[global::System.CLSCompliant(true)]
	public class CustomTypeConverter : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
#region Constructor, domain class Id
		/// <summary>
		/// CustomTypeConverter domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xcdff1d9b, 0xf69c, 0x4481, 0x86, 0x1a, 0x5e, 0x8b, 0xe8, 0x1a, 0xdd, 0x1e);
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.
		/// These assignments are processed before rule HandleAdded runs, so rules can operate based on efficiently initialized properties.</param>
		public CustomTypeConverter(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.
		/// These assignments are processed before rule HandleAdded runs, so rules can operate based on efficiently initialized properties.</param>
		public CustomTypeConverter(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
#endregion
#region Getter and setter methods for domain properties
		/// <summary>
		/// Name domain property Id.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0xf7f5f949, 0xfbca, 0x4404, 0xac, 0x9f, 0xd1, 0x3a, 0x25, 0x3f, 0x70, 0x60);
		/// <summary>
		/// This property holds the name of the converter.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("f7f5f949-fbca-4404-ac9f-d13a253f7060")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.CustomTypeConverter/Name.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.CustomTypeConverter/Name.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.ElementNameAttribute]
		public global::System.String Name
		{
			// The getter reads the backing field directly, so it never touches the store or needs
			// a transaction.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return this.namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// The setter goes through the property handler so the store records the change and
				// fires rules and undo; writing the field directly would bypass all of that.
				global::ConfigurationSectionDesigner.CustomTypeConverter.NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Starts as an empty string rather than null, so a fresh converter has a non-null Name
		/// before any assignment.
		/// </summary>
		private string namePropertyStorage = string.Empty;
		/// <summary>
		/// Documentation domain property Id.
		/// </summary>
		public static readonly global::System.Guid DocumentationDomainPropertyId = new global::System.Guid(0x1d21954a, 0xf4b2, 0x41d0, 0xa8, 0xaa, 0x25, 0x38, 0x15, 0x9d, 0xeb, 0x56);
		/// <summary>
		/// This property holds documentation for a converter.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("1d21954a-f4b2-41d0-a8aa-2538159deb56")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ConfigurationSectionDesigner.CustomTypeConverter/Documentation.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.CustomTypeConverter/Documentation.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.CustomTypeConverter/Documentation.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public global::System.String Documentation
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Plain field read; no store access and no transaction needed.
				return this.documentationPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Routed through the handler for the same reason as Name: change notification,
				// rules and undo depend on it.
				global::ConfigurationSectionDesigner.CustomTypeConverter.DocumentationPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Empty rather than null, so a new converter reports no documentation as an empty string.
		/// </summary>
		private string documentationPropertyStorage = string.Empty;
#endregion
#region Implementations of external properties

		/// <summary>
		/// The element linked from ConfigurationSectionModel using the ConfigurationSectionModelHasCustomTypeConverters relationship.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Resolves the owning model through the
				// ConfigurationSectionModelHasCustomTypeConverters link; null while the converter
				// is unattached.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Replaces any existing owner link, and null removes it; requires an open store
				// transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets a list of ConfigurationProperties.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationProperty> ConfigurationProperties
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Live view over ConfigurationPropertyReferencesCustomTypeConverter links from
				// this converter's side; one converter may be referenced by many properties.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationProperty>, global::ConfigurationSectionDesigner.ConfigurationProperty>(global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.CustomTypeConverterDomainRoleId);
			}
		}
		/// <summary>
		/// The element linked from Type using the CustomTypeConverterHasType relationship.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.TypeBase Type
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The target type comes from the CustomTypeConverterHasType link; null means no
				// type is linked, which the multiplicity validation below reports.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId) as global::ConfigurationSectionDesigner.TypeBase;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Setting null removes the type link, which later makes validation log an error
				// for this converter.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId, value);
			}
		}
		#endregion
		#region Validation methods
		/// <summary>
		/// Validates instances for member ValidateCustomTypeConverterMultiplicity.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethod(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Menu)]
		private void ValidateCustomTypeConverterMultiplicity(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context)
		{
			// Only the lower bound of the Type link is checked here; a converter with no linked
			// type is an error at open, save and menu-driven validation.
			if (this.Type == null)
			{
				// The message is built from the resource string with the class name, the
				// converter's Name and the role name as its three format arguments, so the
				// resource must accept those three placeholders; DSL0001 is the code shown with
				// the error.
				context.LogViolation(
					global::Microsoft.VisualStudio.Modeling.Validation.ViolationType.Error,
					string.Format(
						global::System.Globalization.CultureInfo.CurrentCulture,
						global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("MinimumMultiplicityMissingLink"),
						"CustomTypeConverter",
						this.Name,
						"Type"),
					"DSL0001",
		 			this);
			}
		}
		#endregion // Validation methods
		#region Property Handlers
		/// <summary>
		/// One shared handler instance per property; it is the only path that writes
		/// namePropertyStorage through the store.
		/// </summary>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ConfigurationSectionDesigner.CustomTypeConverter, global::System.String>
		{
			/// <summary>
			/// Private constructor forces all callers to use Instance.
			/// </summary>
			private NamePropertyHandler()
				: base()
			{
			}
			public static readonly global::ConfigurationSectionDesigner.CustomTypeConverter.NamePropertyHandler Instance = new global::ConfigurationSectionDesigner.CustomTypeConverter.NamePropertyHandler();
			
			/// <summary>
			/// The Id of the Domain Property.
			/// </summary>
			/// <value>An Id representing the propery</value>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					return global::ConfigurationSectionDesigner.CustomTypeConverter.NameDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property from the element.
			/// </summary>
			/// <param name = 'element'>The element with the property.</param>
			/// <returns>The value of the property.</returns>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.CustomTypeConverter element)
			{
				// A null element is rejected before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namePropertyStorage;			}
			/// <summary>
			/// Called when the value of the property has been changed, but before firing rules.
			/// </summary>
			/// <param name = 'element'>The element with the changed property.</param>
			/// <param name = 'newValue'>The new value of the property.</param>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.CustomTypeConverter element, global::System.String newValue)
			{
				// Checked before the old value is read, so a null element never reaches GetValue.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value is needed both for the equality test and for the change
				// notifications.
				global::System.String oldValue = this.GetValue(element);
				// Value model is populated from the store, plus valuemodel has default value logic.  
				// Only set if the store is providing a new value.  The model should always be the one to initialize the value.  
                 if (newValue != oldValue )
				{
					// ValueChanging runs before the field is written and ValueChanged after it;
					// swapping or dropping either step would give rules and undo the wrong old or
					// new value.
					this.ValueChanging(element, oldValue, newValue);
					// Reached only when the value differs; string inequality is by value, so
					// assigning an equal string raises no change events.
					element.namePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		/// <summary>
		/// Shared handler for Documentation; the same write order and equality rule as for Name
		/// apply.
		/// </summary>
		internal sealed class DocumentationPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ConfigurationSectionDesigner.CustomTypeConverter, global::System.String>
		{
			/// <summary>
			/// Private constructor; use Instance.
			/// </summary>
			private DocumentationPropertyHandler()
				: base()
			{
			}
			public static readonly global::ConfigurationSectionDesigner.CustomTypeConverter.DocumentationPropertyHandler Instance = new global::ConfigurationSectionDesigner.CustomTypeConverter.DocumentationPropertyHandler();
			
			/// <summary>
			/// The Id of the Domain Property.
			/// </summary>
			/// <value>An Id representing the propery</value>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					return global::ConfigurationSectionDesigner.CustomTypeConverter.DocumentationDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property from the element.
			/// </summary>
			/// <param name = 'element'>The element with the property.</param>
			/// <returns>The value of the property.</returns>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.CustomTypeConverter element)
			{
				// Null elements are rejected before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.documentationPropertyStorage;			}
			/// <summary>
			/// Called when the value of the property has been changed, but before firing rules.
			/// </summary>
			/// <param name = 'element'>The element with the changed property.</param>
			/// <param name = 'newValue'>The new value of the property.</param>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.CustomTypeConverter element, global::System.String newValue)
			{
				// Validates the element before reading its current value.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = this.GetValue(element);
				// Value model is populated from the store, plus valuemodel has default value logic.  
				// Only set if the store is providing a new value.  The model should always be the one to initialize the value.  
                 if (newValue != oldValue )
				{
					// The notifications bracket the write so the store sees both the old and new
					// documentation text.
					this.ValueChanging(element, oldValue, newValue);
					// Only written when the new text differs; an equal string causes no
					// notifications.
					element.documentationPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
#endregion // Property Handlers
	}
	
	/// <summary>
	/// DomainClass Comment.
	/// A comment to document the model.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("3bf59c64-04a1-41f3-b6f8-741efaae6649")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.Comment.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.Comment.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class Comment : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
#region Constructor, domain class Id
		/// <summary>
		/// Comment domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x3bf59c64, 0x04a1, 0x41f3, 0xb6, 0xf8, 0x74, 0x1e, 0xfa, 0xae, 0x66, 0x49);
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.
		/// These assignments are processed before rule HandleAdded runs, so rules can operate based on efficiently initialized properties.</param>
		public Comment(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.
		/// These assignments are processed before rule HandleAdded runs, so rules can operate based on efficiently initialized properties.</param>
		public Comment(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
#endregion
#region Getter and setter methods for domain properties
		/// <summary>
		/// Text domain property Id.
		/// </summary>
		public static readonly global::System.Guid TextDomainPropertyId = new global::System.Guid(0x701e762d, 0x188d, 0x4acd, 0xa2, 0x64, 0xa4, 0xd3, 0x4f, 0x59, 0xeb, 0x17);
		/// <summary>
		/// The comment text.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("701e762d-188d-4acd-a264-a4d34f59eb17")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.Comment/Text.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.Comment/Text.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Editor(typeof(global::System.ComponentModel.Design.MultilineStringEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		public global::System.String Text
		{
			// Direct field read; no transaction needed.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return this.textPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Routed through the handler so comment edits are recorded by the store and can be
				// undone.
				global::ConfigurationSectionDesigner.Comment.TextPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Empty rather than null, so a new comment has non-null text.
		/// </summary>
		private string textPropertyStorage = string.Empty;
#endregion
#region Implementations of external properties

		/// <summary>
		/// The element linked from ConfigurationSectionModel using the ConfigurationSectionModelHasComments relationship.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Owner lookup through the ConfigurationSectionModelHasComments link; null when
				// the comment is detached.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasComments.CommentDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Replaces or, with null, removes the owner link; requires an open transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasComments.CommentDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets a list of Subjects.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.BaseConfigurationType> Subjects
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Live view over CommentsReferenceConfigurationItems links; adding or removing
				// here changes which configuration items the comment is attached to.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.BaseConfigurationType>, global::ConfigurationSectionDesigner.BaseConfigurationType>(global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.CommentDomainRoleId);
			}
		}
		#endregion
		#region Property Handlers
		/// <summary>
		/// Single shared handler for Text; every store-tracked write to the comment text passes
		/// through it.
		/// </summary>
		internal sealed class TextPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ConfigurationSectionDesigner.Comment, global::System.String>
		{
			/// <summary>
			/// Private constructor; use Instance.
			/// </summary>
			private TextPropertyHandler()
				: base()
			{
			}
			public static readonly global::ConfigurationSectionDesigner.Comment.TextPropertyHandler Instance = new global::ConfigurationSectionDesigner.Comment.TextPropertyHandler();
			
			/// <summary>
			/// The Id of the Domain Property.
			/// </summary>
			/// <value>An Id representing the propery</value>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThroughAttribute()]
				get
				{
					return global::ConfigurationSectionDesigner.Comment.TextDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the property from the element.
			/// </summary>
			/// <param name = 'element'>The element with the property.</param>
			/// <returns>The value of the property.</returns>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.Comment element)
			{
				// A null comment is rejected before its text is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.textPropertyStorage;			}
			/// <summary>
			/// Called when the value of the property has been changed, but before firing rules.
			/// </summary>
			/// <param name = 'element'>The element with the changed property.</param>
			/// <param name = 'newValue'>The new value of the property.</param>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.Comment element, global::System.String newValue)
			{
				// Guards against a null comment before the current text is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The previous text is kept for the comparison and both notifications.
				global::System.String oldValue = this.GetValue(element);
				// Value model is populated from the store, plus valuemodel has default value logic.  
				// Only set if the store is providing a new value.  The model should always be the one to initialize the value.  
                 if (newValue != oldValue )
				{
					// The notifications wrap the write; ValueChanging sees the old text still in
					// place and ValueChanged sees the new text.
					this.ValueChanging(element, oldValue, newValue);
					// Written only when the text actually differs, so reassigning equal text
					// raises no change.
					element.textPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
#endregion // Property Handlers
	}
}
