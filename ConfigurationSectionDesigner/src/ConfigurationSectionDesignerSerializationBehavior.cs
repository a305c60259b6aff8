/*
 * Supplies the serialization behavior for the ConfigurationSectionDesigner domain model: a table
 * that maps each domain class id to the serializer type that reads and writes it, and a table that
 * ties the model's XML namespace to its domain model type. Only one instance can exist, reached
 * through Instance, because the constructor is private. Both tables are static arrays, built by
 * their property getters on first read and returned from then on. Those getters overwrite the
 * overrides on DomainXmlSerializationBehavior, so the XML reader and writer see this model's
 * entries when they query the behavior.
 */
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serialization behavior for the ConfigurationSectionDesigner domain model: the table of the
	/// serializers of its domain classes, relationships, shapes, connectors and diagram, and the
	/// XML namespace of its files.
	/// </summary>
	public sealed class ConfigurationSectionDesignerSerializationBehavior : DomainXmlSerializationBehavior
	{
		#region Singleton

		/// <summary>
		/// Single instance, attached to the serializer directory of every store by
		/// ConfigurationSectionDesignerSerializationHelper.InitializeSerialization.
		/// </summary>
		private static readonly ConfigurationSectionDesignerSerializationBehavior instance = new ConfigurationSectionDesignerSerializationBehavior();

		/// <summary>
		/// Gets the single instance of ConfigurationSectionDesignerSerializationBehavior.
		/// </summary>
		public static ConfigurationSectionDesignerSerializationBehavior Instance
		{
			// DebuggerStepThrough makes the debugger step over this one-line getter instead of
			// stopping in it, so stepping through code that reads Instance goes straight to the
			// caller's next statement.
			[DebuggerStepThrough]
			get { return instance; }
		}

		/// <summary>
		/// The constructor is private and empty, so the static field initializer is the only place
		/// an instance is made. It holds no per-instance state; everything it serves lives in the
		/// static table fields, so any reference to the behavior sees the same arrays.
		/// </summary>
		private ConfigurationSectionDesignerSerializationBehavior()
		{
		}

		#endregion

		#region Serializer and namespace tables

		/// <summary>
		/// The (domain class id, serializer type) table, built on first use. For the double-derived
		/// shapes and the diagram the id is that of the generated ...Base class.
		/// </summary>
		private static DomainXmlSerializerDirectoryEntry[] classSerializers;

		/// <summary>
		/// The XML namespace of the model files, built on first use.
		/// </summary>
		private static DomainXmlSerializerNamespaceEntry[] namespaces;

		/// <summary>
		/// Gets one serializer entry for each domain class, relationship, shape, connector and
		/// diagram of the ConfigurationSectionDesigner domain model.
		/// </summary>
		public override DomainXmlSerializerDirectoryEntry[] ClassSerializers
		{
			// The getter is the only writer of classSerializers, so the first read decides its
			// contents for the rest of the process. Adding a domain class, relationship, shape,
			// connector or diagram to the model means adding its entry to the initializer below; a
			// class with no entry has no serializer registered through this behavior.
			get
			{
				// The null check makes the build lazy. The first call fills the static field, and
				// every later call skips the block and returns the same array without rebuilding
				// it.
				if (classSerializers == null)
				{
					// Each entry pairs a DomainClassId with the type of its serializer class.
					// Plain domain classes come first, then relationships, then the diagram,
					// connectors and shapes. For the diagram and several shapes the key is the id
					// of the generated ...Base class, while the serializer is named after the
					// derived class. For example, the diagram entry uses
					// ConfigurationSectionDesignerDiagramBase.DomainClassId with
					// ConfigurationSectionDesignerDiagramSerializer. That lookup relies on the
					// derived class reporting the same id as its base, as the diagram class's
					// summary describes. ConfigurationSectionShape and
					// ConfigurationElementCollectionShape use their own ids instead.
					classSerializers = new DomainXmlSerializerDirectoryEntry[]
					{
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionModel.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationElement.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.AttributeProperty.DomainClassId, typeof(global::ConfigurationSectionDesigner.AttributePropertySerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSection.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationElementCollection.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ElementProperty.DomainClassId, typeof(global::ConfigurationSectionDesigner.ElementPropertySerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationProperty.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationPropertySerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.TypeDefinition.DomainClassId, typeof(global::ConfigurationSectionDesigner.TypeDefinitionSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ExternalType.DomainClassId, typeof(global::ConfigurationSectionDesigner.ExternalTypeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.EnumeratedType.DomainClassId, typeof(global::ConfigurationSectionDesigner.EnumeratedTypeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.EnumerationLiteral.DomainClassId, typeof(global::ConfigurationSectionDesigner.EnumerationLiteralSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.BaseConfigurationType.DomainClassId, typeof(global::ConfigurationSectionDesigner.BaseConfigurationTypeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionGroup.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionProperty.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionPropertySerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertySerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.PropertyValidators.DomainClassId, typeof(global::ConfigurationSectionDesigner.PropertyValidatorsSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.PropertyValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.PropertyValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.CallbackValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.CallbackValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.NumberValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.NumberValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.IntegerValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.IntegerValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.LongValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.LongValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.PositiveTimeSpanValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.PositiveTimeSpanValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.TimeSpanValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.TimeSpanValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.RegexStringValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.RegexStringValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.StringValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.StringValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.CustomTypeConverter.DomainClassId, typeof(global::ConfigurationSectionDesigner.CustomTypeConverterSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.TypeBase.DomainClassId, typeof(global::ConfigurationSectionDesigner.TypeBaseSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.Attribute.DomainClassId, typeof(global::ConfigurationSectionDesigner.AttributeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.AttributeParameter.DomainClassId, typeof(global::ConfigurationSectionDesigner.AttributeParameterSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.Comment.DomainClassId, typeof(global::ConfigurationSectionDesigner.CommentSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasAttributePropertiesSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasElementPropertiesSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ElementPropertyHasType.DomainClassId, typeof(global::ConfigurationSectionDesigner.ElementPropertyHasTypeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.DomainClassId, typeof(global::ConfigurationSectionDesigner.AttributePropertyHasPropertyTypeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitionsSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.EnumeratedTypeHasLiterals.DomainClassId, typeof(global::ConfigurationSectionDesigner.EnumeratedTypeHasLiteralsSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElementsSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroupSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidatorsSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.DomainClassId, typeof(global::ConfigurationSectionDesigner.PropertyValidatorsHasValidatorsSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidatorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConvertersSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverterSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.CustomTypeConverterHasType.DomainClassId, typeof(global::ConfigurationSectionDesigner.CustomTypeConverterHasTypeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.DomainClassId, typeof(global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClassSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.AttributeHasParameters.DomainClassId, typeof(global::ConfigurationSectionDesigner.AttributeHasParametersSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributesSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasComments.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCommentsSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.DomainClassId, typeof(global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItemsSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnectorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector.DomainClassId, typeof(global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnectorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnectorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.InheritanceConnector.DomainClassId, typeof(global::ConfigurationSectionDesigner.InheritanceConnectorSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.CommentLink.DomainClassId, typeof(global::ConfigurationSectionDesigner.CommentLinkSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.CommentBoxShapeBase.DomainClassId, typeof(global::ConfigurationSectionDesigner.CommentBoxShapeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationShapeBase.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationShapeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionShape.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionShapeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationElementCollectionShape.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionShapeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationElementShapeBase.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementShapeSerializer)),
						new DomainXmlSerializerDirectoryEntry(global::ConfigurationSectionDesigner.ConfigurationSectionGroupShapeBase.DomainClassId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupShapeSerializer))
					};
				}
				// Returns the cached array itself, not a copy. A caller that wrote into it would
				// change what every later caller sees, so the array is meant to be read only.
				return classSerializers;
			}
		}

		/// <summary>
		/// Gets the namespace entry of the ConfigurationSectionDesigner domain model.
		/// </summary>
		public override DomainXmlSerializerNamespaceEntry[] Namespaces
		{
			// The namespace table works like the serializer table: it is built once in a static
			// field and shared by every caller, and it holds a single entry for this domain model.
			get
			{
				// Same lazy pattern as classSerializers. The array is created on the first read
				// and the same array is returned on every read after that.
				if (namespaces == null)
				{
					// The entry ties the XML namespace string to the
					// ConfigurationSectionDesignerDomainModel type, so elements written under that
					// namespace are read through this model. Model files carry that string, so
					// files saved before the string changed would no longer match this entry.
					namespaces = new DomainXmlSerializerNamespaceEntry[]
					{
						new DomainXmlSerializerNamespaceEntry("http://schemas.microsoft.com/dsltools/ConfigurationSectionDesigner", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))
					};
				}
				// Like ClassSerializers, this returns the shared array rather than a copy, so
				// callers should treat it as read only.
				return namespaces;
			}
		}

		#endregion
	}
}
