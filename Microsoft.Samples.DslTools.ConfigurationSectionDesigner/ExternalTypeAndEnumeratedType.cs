namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
    using System;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;

    /// <summary>
    /// Represents a reference to an existing type defined outside of the configuration section.
    /// </summary>
    [DomainObjectId("1e95de2f-c311-4845-b897-eccbd1d0489c")]
    [CLSCompliant(true)]
    [DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ExternalType.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ExternalType.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    public class ExternalType : TypeDefinition
    {
        #region Constructor
        /// <summary>
        /// ExternalType domain class constructor.
        /// </summary>
        /// <param name="store">Store where this element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created, and before rules have fired.</param>
        public ExternalType(Store store, params PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartition : null), propertyAssignments)
        {
        }
        /// <summary>
        /// ExternalType domain class constructor.
        /// </summary>
        /// <param name="partition">Partition where this element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created, and before rules have fired.</param>
        public ExternalType(Partition partition, params PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
        }
        #endregion // Constructor
        /// <summary>
        /// The DomainClass id for this domain type.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x1e95de2f, 0xc311, 0x4845, 0xb8, 0x97, 0xec, 0xcb, 0xd1, 0xd0, 0x48, 0x9c);
    }

    /// <summary>
    /// High-level definition of an enumeration to be defined as a type that is the basis of a System.Enum object.
    /// </summary>
    [DomainObjectId("0dc675b4-e762-431b-a967-858fc923164b")]
    [CLSCompliant(true)]
    [DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    public class EnumeratedType : TypeDefinition
    {
        #region Constructor
        /// <summary>
        /// EnumeratedType domain class constructor.
        /// </summary>
        /// <param name="store">Store where this element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created, and before rules have fired.</param>
        public EnumeratedType(Store store, params PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartition : null), propertyAssignments)
        {
        }
        /// <summary>
        /// EnumeratedType domain class constructor.
        /// </summary>
        /// <param name="partition">Partition where this element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created, and before rules have fired.</param>
        public EnumeratedType(Partition partition, params PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
        }
        #endregion // Constructor
        #region CustomPropertyStorage
        /// <summary>
        /// A new element is not a flags enumeration until IsFlags is set.
        /// </summary>
        private bool isFlagsPropertyStorage;
        /// <summary>
        /// Starts empty so a new element's Documentation reads as an empty string rather than null.
        /// </summary>
        private string documentationPropertyStorage = string.Empty;
        /// <summary>
        /// Must match the DefaultValue attribute on CodeGenOptions; otherwise a new element would
        /// show in the property grid as differing from its own default.
        /// </summary>
        private TypeDefinitionCodeGenOptions codeGenOptionsPropertyStorage = TypeDefinitionCodeGenOptions.TypeDefinition;
        #endregion // CustomPropertyStorage
        #region Domain Properties
        /// <summary>
        /// DomainProperty IsFlags 
        /// If true, generated code will decorate the enum with the FlagsAttribute, and the compiler will compile the enumeration to a bitfield region rather than consecutive integer values.
        /// </summary>
        [DomainObjectId("63e72b7e-fd20-4bd3-a480-a85325de3b1e")]
        [DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/IsFlags.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [CategoryResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/IsFlags.Category", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/IsFlags.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        public bool IsFlags
        {
            // DebuggerStepThrough makes the debugger step over this accessor rather than into it.
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this.isFlagsPropertyStorage;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Writes go through the handler, not the field, so that ValueChanging and
                // ValueChanged are raised; assigning isFlagsPropertyStorage directly would change
                // the value without any notification.
                IsFlagsPropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// DomainProperty Documentation 
        /// Enter the documentation you want to appear in your code c# as XML content in the summary element.
        /// </summary>
        [DomainObjectId("e42e806a-8d97-44f1-8dfe-f154b00f816c")]
        [DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/Documentation.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [CategoryResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/Documentation.Category", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/Documentation.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        public string Documentation
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this.documentationPropertyStorage;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                // As with IsFlags, the handler must do the write so the change is announced.
                DocumentationPropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// DomainProperty CodeGenOptions 
        /// Specify additional code generation specifications.
        /// </summary>
        [DomainObjectId("9d1f6ae2-9eb7-4cfa-b869-cdb84c861e3e")]
        [DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/CodeGenOptions.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [System.ComponentModel.DefaultValue(TypeDefinitionCodeGenOptions.TypeDefinition)]
        [CategoryResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/CodeGenOptions.Category", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType/CodeGenOptions.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        public TypeDefinitionCodeGenOptions CodeGenOptions
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this.codeGenOptionsPropertyStorage;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                // As with IsFlags, the handler must do the write so the change is announced.
                CodeGenOptionsPropertyHandler.Instance.SetValue(this, value);
            }
        }
        #endregion // Domain Properties
        #region Related Properties
        /// <summary>
        /// Related property Literals 
        /// Each EnumeratedType holds all of the LiteralInfos that are owned by it.
        /// </summary>
        public virtual LinkedElementCollection<EnumerationLiteral> Literals
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Built afresh on each read from this type's role in EnumeratedTypeHasLiterals.
                // Adding to it is how MergeRelate links a pasted literal to this type.
                return new LinkedElementCollection<EnumerationLiteral>(this, EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId);
            }
        }
        #endregion // Related Properties
        #region Merge Methods
        /// <summary>
        /// Called from Partition.Merge() to provide this element a chance to cancel if an incoming element
        /// should not be allowed to be merged (pasted, drag-dropped) into this element. 
        /// </summary>
        /// <param name="rootElement">The root element being merged.</param>
        /// <param name="elementGroupPrototype">Root and extensions.</param>
        /// <returns>Returns true to allow the merge.</returns>
        protected override bool CanMerge(Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
        {
            // A null prototype throws even when rootElement is null.
            if (elementGroupPrototype == null)
            {
                throw new ArgumentNullException("elementGroupPrototype");
            }

            // With no root element, the decision is left to the base class.
            if (rootElement != null)
            {
                // The root's DomainClassId is resolved through this partition's directory, so its
                // domain class must be registered there.
                DomainClassInfo rootClassInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);

                // IsDerivedFrom also accepts subclasses of EnumerationLiteral. Any such root is
                // allowed without consulting the base class.
                if (rootClassInfo.IsDerivedFrom(EnumerationLiteral.DomainClassId))
                {
                    return true;
                }
            }

            return base.CanMerge(rootElement, elementGroupPrototype);
        }

        /// <summary>
        /// Called from Partition.Merge() to provide to tell this element about a new child
        /// or child-to element. 
        /// </summary>
        /// <param name="sourceElement">The incoming new child.</param>
        /// <param name="elementGroup">The merge group being merged into the current partition.</param>
        protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
        { 
            // A null element throws before any type test.
            if (sourceElement == null)
            {
                throw new ArgumentNullException("sourceElement");
            }

            // Only EnumerationLiteral elements, including subclasses, are related here; every
            // other element goes to the base class.
            EnumerationLiteral candidateLiteral = sourceElement as EnumerationLiteral;
            if (candidateLiteral != null)
            {
                Literals.Add(candidateLiteral);
                // Return so the base class does not also relate the literal added above.
                return;
            }

            base.MergeRelate(sourceElement, elementGroup);
        }
        /// <summary>
        /// Called to tell this element
        /// when its child has been disconnected. 
        /// </summary>
        /// <param name="sourceElement">The incoming child to be disconnected.</param>
        protected override void MergeDisconnect(ModelElement sourceElement)
        {
            if (sourceElement == null)
            {
                throw new ArgumentNullException("sourceElement");
            }

            // Uses the same test as MergeRelate, so paste and removal treat the same elements as
            // literals.
            EnumerationLiteral candidateLiteral = sourceElement as EnumerationLiteral;
            if (candidateLiteral != null)
            {
                // Deletion not required, but on a model browser we do want to disconnect if the elements are deleted.
                // This ensures the source no longer has reference to this EnumeratedType.
                foreach (ElementLink link in EnumeratedTypeHasLiterals.GetLinks(this, candidateLiteral))
                {
                    // Both role ids are passed as roles not to propagate the deletion to, so only
                    // the link is removed; neither this EnumeratedType nor the literal is deleted
                    // along with it.
                    link.Delete(EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId, EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId);
                }

                // Return here so the base class does not also handle a literal that has just been
                // detached.
                return;
            }

            base.MergeDisconnect(sourceElement);
        }
        #endregion // Merge Methods
        /// <summary>
        /// The DomainClass id for this domain type.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0xdc675b4, 0xe762, 0x431b, 0xa9, 0x67, 0x85, 0x8f, 0xc9, 0x23, 0x16, 0x4b);
        /// <summary>
        /// The id of the IsFlags domain property.
        /// </summary>
        public static readonly System.Guid IsFlagsDomainPropertyId = new System.Guid(0x63e72b7e, 0xfd20, 0x4bd3, 0xa4, 0x80, 0xa8, 0x53, 0x25, 0xde, 0x3b, 0x1e);
        /// <summary>
        /// The id of the Documentation domain property.
        /// </summary>
        public static readonly System.Guid DocumentationDomainPropertyId = new System.Guid(0xe42e806a, 0x8d97, 0x44f1, 0x8d, 0xfe, 0xf1, 0x54, 0xb0, 0x0f, 0x81, 0x6c);
        /// <summary>
        /// The id of the CodeGenOptions domain property.
        /// </summary>
        public static readonly System.Guid CodeGenOptionsDomainPropertyId = new System.Guid(0x9d1f6ae2, 0x9eb7, 0x4cfa, 0xb8, 0x69, 0xcd, 0xb8, 0x4c, 0x86, 0x1e, 0x3e);
        #region Property Handler: IsFlagsPropertyHandler
        internal sealed class IsFlagsPropertyHandler : DomainPropertyValueHandler<EnumeratedType, bool>
        {
            #region Singleton support
            /// <summary>
            /// Private so that Instance stays the only handler for this property.
            /// </summary>
            private IsFlagsPropertyHandler()
            {
            }
            /// <summary>
            /// EnumeratedType.IsFlags singleton handler instance.
            /// </summary>
            public static readonly IsFlagsPropertyHandler Instance = new IsFlagsPropertyHandler();
            #endregion
            /// <summary>
            /// The ID of the property for which this handler provide implementation.
            /// </summary>
            public sealed override System.Guid DomainPropertyId
            {
                [System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // IsFlagsDomainPropertyId holds the same Guid as the DomainObjectId attribute
                    // on IsFlags. The two must change together.
                    return EnumeratedType.IsFlagsDomainPropertyId;
                }
            }
            /// <summary>
            /// Called when the value is to be read.
            /// </summary>
            /// <param name="element">EnumeratedType instance to be queried.</param>
            /// <returns>Property value.</returns>
            public sealed override bool GetValue(EnumeratedType element)
            {
                if (element == null)
                {
                    throw new ArgumentNullException("element");
                }
                // Reads the field directly. GetValue raises no notification, which is why SetValue
                // can use it to fetch the old value.
                return element.isFlagsPropertyStorage;
            }
            /// <summary>
            /// Called when the value is to be changed.
            /// </summary>
            /// <param name="element">EnumeratedType instance where new value is to be applied.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(EnumeratedType element, bool newValue)
            {
                if (element == null)
                {
                    throw new ArgumentNullException("element");
                }
                // The old value is read first so it can be compared and passed to both
                // notifications.
                bool oldValue = GetValue(element);
                // Setting the current value again is a no-op and raises no notifications.
                if (newValue != oldValue)
                {
                    // ValueChanging runs before the field is written and ValueChanged runs after,
                    // so code reacting to the first still reads the old value from the element.
                    base.ValueChanging(element, oldValue, newValue);
                    element.isFlagsPropertyStorage = newValue;
                    base.ValueChanged(element, oldValue, newValue);
                }
            }
        }
        #endregion
        #region Property Handler: DocumentationPropertyHandler
        internal sealed class DocumentationPropertyHandler : DomainPropertyValueHandler<EnumeratedType, string>
        {
            #region Singleton support
            /// <summary>
            /// Private so that Instance stays the only handler for this property.
            /// </summary>
            private DocumentationPropertyHandler()
            {
            }
            /// <summary>
            /// EnumeratedType.Documentation singleton handler instance.
            /// </summary>
            public static readonly DocumentationPropertyHandler Instance = new DocumentationPropertyHandler();
            #endregion
            /// <summary>
            /// The ID of the property for which this handler provide implementation.
            /// </summary>
            public sealed override System.Guid DomainPropertyId
            {
                [System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // DocumentationDomainPropertyId holds the same Guid as the DomainObjectId
                    // attribute on Documentation. The two must change together.
                    return EnumeratedType.DocumentationDomainPropertyId;
                }
            }
            /// <summary>
            /// Called when the value is to be read.
            /// </summary>
            /// <param name="element">EnumeratedType instance to be queried.</param>
            /// <returns>Property value.</returns>
            public sealed override string GetValue(EnumeratedType element)
            {
                if (element == null)
                {
                    throw new ArgumentNullException("element");
                }
                return element.documentationPropertyStorage;
            }
            /// <summary>
            /// Called when the value is to be changed.
            /// </summary>
            /// <param name="element">EnumeratedType instance where new value is to be applied.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(EnumeratedType element, string newValue)
            {
                if (element == null)
                {
                    throw new ArgumentNullException("element");
                }
                string oldValue = GetValue(element);
                // String != compares by value, so setting equal text again is ignored. Null and
                // empty still differ: assigning null stores null, and the getter then returns null
                // despite the empty-string initializer.
                if (newValue != oldValue)
                {
                    base.ValueChanging(element, oldValue, newValue);
                    element.documentationPropertyStorage = newValue;
                    base.ValueChanged(element, oldValue, newValue);
                }
            }
        }
        #endregion
        #region Property Handler: CodeGenOptionsPropertyHandler
        internal sealed class CodeGenOptionsPropertyHandler : DomainPropertyValueHandler<EnumeratedType, TypeDefinitionCodeGenOptions>
        {
            #region Singleton support
            /// <summary>
            /// Private so that Instance stays the only handler for this property.
            /// </summary>
            private CodeGenOptionsPropertyHandler()
            {
            }
            /// <summary>
            /// EnumeratedType.CodeGenOptions singleton handler instance.
            /// </summary>
            public static readonly CodeGenOptionsPropertyHandler Instance = new CodeGenOptionsPropertyHandler();
            #endregion
            /// <summary>
            /// The ID of the property for which this handler provide implementation.
            /// </summary>
            public sealed override System.Guid DomainPropertyId
            {
                [System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // CodeGenOptionsDomainPropertyId holds the same Guid as the DomainObjectId
                    // attribute on CodeGenOptions. The two must change together.
                    return EnumeratedType.CodeGenOptionsDomainPropertyId;
                }
            }
            /// <summary>
            /// Called when the value is to be read.
            /// </summary>
            /// <param name="element">EnumeratedType instance to be queried.</param>
            /// <returns>Property value.</returns>
            public sealed override TypeDefinitionCodeGenOptions GetValue(EnumeratedType element)
            {
                if (element == null)
                {
                    throw new ArgumentNullException("element");
                }
                return element.codeGenOptionsPropertyStorage;
            }
            /// <summary>
            /// Called when the value is to be changed.
            /// </summary>
            /// <param name="element">EnumeratedType instance where new value is to be applied.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(EnumeratedType element, TypeDefinitionCodeGenOptions newValue)
            {
                if (element == null)
                {
                    throw new ArgumentNullException("element");
                }
                TypeDefinitionCodeGenOptions oldValue = GetValue(element);
                // Enum values compare by value, so setting the same option twice raises nothing
                // the second time.
                if (newValue != oldValue)
                {
                    base.ValueChanging(element, oldValue, newValue);
                    element.codeGenOptionsPropertyStorage = newValue;
                    base.ValueChanged(element, oldValue, newValue);
                }
            }
        }
        #endregion
    }
}
