using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionModel
	/// <summary>
	/// Model root: owns the configuration element types and type definitions through embedding
	/// relationships. It validates its required namespaces and moniker uniqueness.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[DomainObjectId("a923fcd2-2d2e-4bd5-ac9f-296eb48b3a12")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModel.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModel.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Validation.ValidationState(global::Microsoft.VisualStudio.Modeling.Validation.ValidationState.Enabled)]
	public class ConfigurationSectionModel : ModelElement
	{
		#region Constructor, domain properties
		/// <summary>
		/// ConfigurationSectionModel domain class id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xa923fcd2, 0x2d2e, 0x4bd5, 0xac, 0x9f, 0x29, 0x6e, 0xb4, 0x8b, 0x3a, 0x12);

		/// <summary>
		/// ConfigurationSectionModel constructor.
		/// </summary>
		/// <param name="partition">Partition where instance will reside.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public ConfigurationSectionModel(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// ConfigurationSectionModel constructor.
		/// </summary>
		/// <param name="store">Store where instance will be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public ConfigurationSectionModel(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		#region Namespace domain property code

		/// <summary>
		/// Namespace domain property id.
		/// </summary>
		public static readonly Guid NamespaceDomainPropertyId = new Guid(0x472be10d, 0xb8f9, 0x46c0, 0x8c, 0x17, 0x49, 0xca, 0x59, 0xfa, 0x26, 0x6a);

		/// <summary>
		/// Storage for Namespace
		/// </summary>
		private string namespacePropertyStorage = string.Empty;

		[DomainObjectId("472be10d-b8f9-46c0-8c17-49ca59fa266a")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModel/Namespace.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModel/Namespace.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("ConfigurationSectionDesigner.ConfigurationSectionModel/Namespace.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public string Namespace
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the field directly. Only the setter goes through the handler.
				return this.namespacePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler so the equality check and change notifications apply.
				// Writing the field directly would bypass both.
				NamespacePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// NamespaceDomainPropertyHandler
		/// </summary>
		internal sealed class NamespacePropertyHandler : DomainPropertyValueHandler<ConfigurationSectionModel, string>
		{
			/// <summary>
			/// Private so that Instance remains the only handler object.
			/// </summary>
			private NamespacePropertyHandler()
			{
			}
			/// <summary>
			/// NamespacePropertyHandler singleton
			/// </summary>
			public static readonly NamespacePropertyHandler Instance = new NamespacePropertyHandler();

			/// <summary>
			/// NamespaceDomainPropertyId
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ConfigurationSectionModel.NamespaceDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of Namespace.
			/// </summary>
			/// <param name="element">ConfigurationSectionModel containing the property.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(ConfigurationSectionModel element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.namespacePropertyStorage;
			}

			/// <summary>
			/// Sets a new value for the Namespace property on the specified ConfigurationSectionModel.
			/// </summary>
			/// <param name="element">ConfigurationSectionModel containing the property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(ConfigurationSectionModel element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// GetValue also rejects a null element, but the check above has already done so.
				string oldValue = GetValue(element);
				// Change notifications fire only when the value differs. String != compares by
				// ordinal value, so assigning "abc" over "abc" does nothing, while "ABC" over
				// "abc" counts as a change. Null is accepted and differs from the initial empty
				// string.
				if (newValue != oldValue)
				{
					// ValueChanging runs while the field still holds the old value, and
					// ValueChanged runs after the write. Keep the write between the two calls.
					ValueChanging(element, oldValue, newValue);
					element.namespacePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion // Namespace domain property code

		#region XmlSchemaNamespace domain property code

		/// <summary>
		/// XmlSchemaNamespace domain property id.
		/// </summary>
		public static readonly Guid XmlSchemaNamespaceDomainPropertyId = new Guid(0xa9b8787d, 0x43f1, 0x4989, 0xb1, 0xda, 0x64, 0x91, 0x40, 0x89, 0x55, 0x82); 

		/// <summary>
		/// Storage for XmlSchemaNamespace
		/// </summary>
		private string xmlSchemaNamespacePropertyStorage = string.Empty;

		[DomainObjectId("a9b8787d-43f1-4989-b1da-649140895582")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModel/XmlSchemaNamespace.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModel/XmlSchemaNamespace.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("ConfigurationSectionDesigner.ConfigurationSectionModel/XmlSchemaNamespace.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public string XmlSchemaNamespace
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.xmlSchemaNamespacePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler so the equality check and change notifications apply.
				XmlSchemaNamespacePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// XmlSchemaNamespaceDomainPropertyHandler
		/// </summary>
		internal sealed class XmlSchemaNamespacePropertyHandler : DomainPropertyValueHandler<ConfigurationSectionModel, string>
		{
			private XmlSchemaNamespacePropertyHandler()
			{
			}
			/// <summary>
			/// XmlSchemaNamespacePropertyHandler singleton
			/// </summary>
			public static readonly XmlSchemaNamespacePropertyHandler Instance = new XmlSchemaNamespacePropertyHandler();

			/// <summary>
			/// XmlSchemaNamespaceDomainPropertyId
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ConfigurationSectionModel.XmlSchemaNamespaceDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of XmlSchemaNamespace.
			/// </summary>
			/// <param name="element">ConfigurationSectionModel containing the property.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(ConfigurationSectionModel element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.xmlSchemaNamespacePropertyStorage;
			}

			/// <summary>
			/// Sets a new value for the XmlSchemaNamespace property on the specified ConfigurationSectionModel.
			/// </summary>
			/// <param name="element">ConfigurationSectionModel containing the property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(ConfigurationSectionModel element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Same rule as Namespace: equal strings raise no events, and null over the initial
				// empty string counts as a change.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.xmlSchemaNamespacePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion // XmlSchemaNamespace domain property code

		#region AssemblyName domain property code

		/// <summary>
		/// AssemblyName domain property id.
		/// </summary>
		public static readonly Guid AssemblyNameDomainPropertyId = new Guid(0x4ffccfd0, 0x0e27, 0x4540, 0xac, 0x49, 0xc0, 0xe7, 0x7c, 0x5a, 0x91, 0xb1);

		/// <summary>
		/// Storage for AssemblyName
		/// </summary>
		private string assemblyNamePropertyStorage = string.Empty;

		[DomainObjectId("4ffccfd0-0e27-4540-ac49-c0e77c5a91b1")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModel/AssemblyName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModel/AssemblyName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("ConfigurationSectionDesigner.ConfigurationSectionModel/AssemblyName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public string AssemblyName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.assemblyNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler so the equality check and change notifications apply.
				AssemblyNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// AssemblyNameDomainPropertyHandler
		/// </summary>
		internal sealed class AssemblyNamePropertyHandler : DomainPropertyValueHandler<ConfigurationSectionModel, string>
		{
			private AssemblyNamePropertyHandler()
			{
			}
			/// <summary>
			/// AssemblyNamePropertyHandler singleton
			/// </summary>
			public static readonly AssemblyNamePropertyHandler Instance = new AssemblyNamePropertyHandler();

			/// <summary>
			/// AssemblyNameDomainPropertyId
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ConfigurationSectionModel.AssemblyNameDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of AssemblyName.
			/// </summary>
			/// <param name="element">ConfigurationSectionModel containing the property.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(ConfigurationSectionModel element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.assemblyNamePropertyStorage;
			}

			/// <summary>
			/// Sets a new value for the AssemblyName property on the specified ConfigurationSectionModel.
			/// </summary>
			/// <param name="element">ConfigurationSectionModel containing the property.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(ConfigurationSectionModel element, string newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Same rule as Namespace: equal strings raise no events, and null over the initial
				// empty string counts as a change.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.assemblyNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion // AssemblyName domain property code


		#endregion // Constructor, domain properties

		#region Domain role code

		/// <summary>
		/// Gets the collection of linked BaseConfigurationType instances related to this ConfigurationSectionModel
		/// through an instance of the ConfigurationSectionModelHasConfigurationElements relationship.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<BaseConfigurationType> ConfigurationElements
		{
		    [global::System.Diagnostics.DebuggerStepThrough]
            get
		    {
                // A new collection object is built on every read. Hold on to one instance rather
                // than reading the property in a tight loop.
                return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<BaseConfigurationType>(this, ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId);
		    }
		}
		/// <summary>
		/// Gets the collection of linked TypeDefinition instances related to this ConfigurationSectionModel
		/// through an instance of the ConfigurationSectionModelHasTypeDefinitions relationship.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<TypeDefinition> TypeDefinitions
		{
		    [global::System.Diagnostics.DebuggerStepThrough]
            get
		    {
                // A new collection object is built on every read, just as for
                // ConfigurationElements.
                return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<TypeDefinition>(this, ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
		    }
		}

		#endregion // Domain role code

		#region Merging elements code

		/// <summary>
		/// Determines whether this instance of ConfigurationSectionModel can merge an element group containing the specified root element.
		/// </summary>
        /// <param name="rootElement">Root element in element group prototype.</param>
        /// <param name="elementGroupPrototype">Element group prototype.</param>
        /// <returns>true if ConfigurationSectionModel can merge element group prototype.</returns>
        protected override bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
        {
            // A null prototype throws even when rootElement alone would have decided the result.
            if (elementGroupPrototype == null)
            {
                throw new global::System.ArgumentNullException("elementGroupPrototype");
            }
            
			// A null root element skips the type tests and leaves the decision to the base class.
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// Any class derived from BaseConfigurationType or TypeDefinition can be merged,
				// matching the two cases MergeRelate and MergeDisconnect handle.
				if (domainClassInfo.IsDerivedFrom(BaseConfigurationType.DomainClassId))
				{
					return true;
				}
				if (domainClassInfo.IsDerivedFrom(TypeDefinition.DomainClassId))
				{
					return true;
				}
			}
            
            return base.CanMerge(rootElement, elementGroupPrototype);
        }

        /// <summary>
        /// Merges in relationships found in the ElementGroupPrototype. Called by ElementGroup.
        /// </summary>
        /// <param name="sourceElement">Element that was added to the graph through the ElementGroup class.</param>
        /// <param name="elementGroup">elementGroup.</param>
        protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
        {
            if (sourceElement == null)
            {
                throw new global::System.ArgumentNullException("sourceElement");
            }

            // The first matching type wins, and the return keeps base.MergeRelate from also
            // handling the element.
            BaseConfigurationType baseConfigurationType = sourceElement as BaseConfigurationType;
            if (baseConfigurationType != null)
            {
                // Adding to the collection creates a
                // ConfigurationSectionModelHasConfigurationElements link to this model.
                this.ConfigurationElements.Add(baseConfigurationType);
                return;
            } 
            TypeDefinition typeDefinition = sourceElement as TypeDefinition;
            if (typeDefinition != null)
            {
                // Adding to the collection creates a ConfigurationSectionModelHasTypeDefinitions
                // link to this model.
                this.TypeDefinitions.Add(typeDefinition);
                return;
            }
            // Elements of any other type are left to the base class.
            base.MergeRelate(sourceElement, elementGroup);
        }

        /// <summary>
        /// Unmerges all links that were created by merging the specified sourceElement.  Only applies to the source-element
        /// domain model, links will not be unmerged from other domain models.
        /// </summary>
        /// <param name="sourceElement">Element that was added to the graph through the ElementGroup class.</param>
        protected override void MergeDisconnect(ModelElement sourceElement)
        {
            if (sourceElement == null)
            {
                throw new global::System.ArgumentNullException("sourceElement");
            }

            BaseConfigurationType baseConfigurationType = sourceElement as BaseConfigurationType;
            if (baseConfigurationType != null)
            {
                // Every link between this model and the element is removed, not just one. Both
                // role ids are passed to Delete so that neither the model nor the element is
                // deleted along with its link; only the relationship is undone.
                foreach (ElementLink link in ConfigurationSectionModelHasConfigurationElements.GetLinks(this, baseConfigurationType))
                {
                    link.Delete(ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId, ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId);
                }
                return;
            } 
            TypeDefinition typeDefinition = sourceElement as TypeDefinition;
            if (typeDefinition != null)
            {
                // Same rule as for configuration elements: all matching links go, and both role
                // players are kept.
                foreach (ElementLink link in ConfigurationSectionModelHasTypeDefinitions.GetLinks(this, typeDefinition))
                {
                    link.Delete(ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId, ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId);
                }
                return;
            }
            // Elements of any other type are left to the base class.
            base.MergeDisconnect(sourceElement);
        }

		#endregion // Merging elements code

		#region Validation code
		/// <summary>
		/// Validates that the elements in the store do not have ambiguous monikers.
		/// </summary>
		/// <param name="context">Validation context.</param>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Load)]
		private void ValidateMonikerAmbiguity(ValidationContext context)
		{
			// Returns without logging anything while the top-level transaction is serializing.
			// TransactionActive is tested first, so CurrentTransaction is only read when a
			// transaction exists.
			if (this.Store.TransactionActive && this.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.IsSerializing)
			{
				return;
			}
			// Resolvers are keyed by domain model id, which is matched against each element's
			// domain class below.
			IDictionary<Guid, IMonikerResolver> resolvers = ConfigurationSectionDesignerSerializationHelper.Instance.GetMonikerResolvers(this.Store);
			foreach (ModelElement element in this.Store.ElementDirectory.AllElements)
			{
				Guid domainModelId = element.GetDomainClass().DomainModel.Id;
				IMonikerResolver resolver = null;
				// Elements whose domain model has no resolver, or a null entry, are passed over
				// without any check.
				if (resolvers.TryGetValue(domainModelId, out resolver) && resolver != null)
				{
					// Only SimpleMonikerResolver instances are checked; a resolver of any other
					// type leaves its elements unchecked here.
					SimpleMonikerResolver simpleMonikerResolver = resolver as SimpleMonikerResolver;
					if (simpleMonikerResolver != null)
					{
						try
						{
							// An AmbiguousMonikerException is caught per element, so one clash is
							// logged and the scan goes on. With three elements sharing a moniker,
							// the second and third each log one error.
							simpleMonikerResolver.ProcessAddedElement(element);
						}
						catch (AmbiguousMonikerException ex)
						{
							// The "AmbiguousMoniker" resource string is formatted with three
							// arguments in this order: the moniker, the name of the element being
							// processed, and the name of the element in the exception. The error
							// is attached to this model and to the element in the exception.
							context.LogError(
								string.Format(System.Globalization.CultureInfo.CurrentCulture, ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("AmbiguousMoniker"), ex.Moniker, SerializationUtilities.GetElementName(element), SerializationUtilities.GetElementName(ex.Element)),
								"AmbiguousMoniker",
								this,
								ex.Element);
						}
					}
				}
			}
			// The resolvers are disposed and the dictionary cleared only after the full scan, so
			// every element is checked against the same resolver instance. Only
			// SimpleMonikerResolver instances are disposed.
			foreach (IMonikerResolver resolver in resolvers.Values)
			{
				SimpleMonikerResolver simpleMonikerResolver = resolver as SimpleMonikerResolver;
				if (simpleMonikerResolver != null)
				{
					simpleMonikerResolver.Dispose();
				}
			}
			resolvers.Clear();
		}
	
		/// <summary>
		/// Validates that the value of the namespace and XML schema namespace is not empty.
		/// </summary>
		/// <param name="context">Validation context.</param>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Save | ValidationCategories.Menu)]
		private void ValidateNamespaces(ValidationContext context)
		{
			// IsNullOrEmpty lets whitespace through, so a Namespace of "   " passes this check.
			// Both properties are tested independently, so one run can log two errors.
			if (string.IsNullOrEmpty(this.Namespace))
			{
				context.LogError(
					"The Namespace is required and cannot be an empty string.",
					"RequiredProperty",
					this);
			}
			// Checked even when Namespace has already failed, so both problems are reported
			// together.
			if (string.IsNullOrEmpty(this.XmlSchemaNamespace))
			{
				context.LogError(
					"The XML Schema Namespace is required and cannot be an empty string.",
					"RequiredProperty",
					this);
			}
		}
	
		#endregion // Validation code
	}
	#endregion // ConfigurationSectionModel
}
