/*
 * Registers the designer's element, link, shape, connector and rule types, its domain properties
 * and its relationship roles with a modeling store, and serves as the factory the store calls to
 * build elements and links by type. CreateElement and CreateElementLink each build a static
 * dictionary from type to number on first use, then switch on that number to call the matching
 * constructor, so dictionary values and case labels must stay paired. The constructor sets up
 * serialization for its store. Statics shared by every instance hold both factory maps, the
 * resource manager and the cached copy and delete closure filters, while EnableDiagramRules and
 * DisableDiagramRules switch the same eight diagram rules on or off.
 */
using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.ComponentModel.Design;
using System.Resources;
using System.Globalization;
namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainModel ConfigurationSectionDesignerDomainModel.
	/// </summary>
	[DependsOnDomainModel(typeof(global::Microsoft.VisualStudio.Modeling.CoreDomainModel))]
	[DependsOnDomainModel(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel))]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("5a49b528-9c4b-4130-9093-0fb5bdef29ee")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), ConfigurationSectionDesignerDomainModel.ResourceBaseName)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), ConfigurationSectionDesignerDomainModel.ResourceBaseName)]
	[CLSCompliant(true)]
	public partial class ConfigurationSectionDesignerDomainModel : global::Microsoft.VisualStudio.Modeling.DomainModel
	{
		#region Constructor

		/// <summary>
		/// DomainModel ConfigurationSectionDesignerDomainModel.
		/// </summary>
		/// <param name="store">Store which contains this model</param>
		public ConfigurationSectionDesignerDomainModel(global::Microsoft.VisualStudio.Modeling.Store store) : 
				base(store, DomainModelId)
		{
			// Serialization is set up inside the constructor, so every store that loads this
			// domain model is ready for reading and writing files before any element is created.
			InitializeSerialization(store);
		}
		#endregion
		#region Domain model reflection
		
		/// <summary>
		/// Gets all types that this domain model implements.
		/// </summary>
		/// <returns>Type[] of types that this domain model implements.</returns>
		[DebuggerStepThrough()]
		protected sealed override global::System.Type[] GetGeneratedDomainModelTypes()
		{
			// Every type listed here is registered with the store when the domain model loads. A
			// model element, link, shape or rule class left out of this list is not known to the
			// store.
			return new global::System.Type[]
			{
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModel),
				typeof(global::ConfigurationSectionDesigner.ConfigurationElement),
				typeof(global::ConfigurationSectionDesigner.AttributeProperty),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSection),
				typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollection),
				typeof(global::ConfigurationSectionDesigner.ElementProperty),
				typeof(global::ConfigurationSectionDesigner.ConfigurationProperty),
				typeof(global::ConfigurationSectionDesigner.TypeDefinition),
				typeof(global::ConfigurationSectionDesigner.ExternalType),
				typeof(global::ConfigurationSectionDesigner.EnumeratedType),
				typeof(global::ConfigurationSectionDesigner.EnumerationLiteral),
				typeof(global::ConfigurationSectionDesigner.BaseConfigurationType),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroup),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionProperty),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty),
				typeof(global::ConfigurationSectionDesigner.PropertyValidators),
				typeof(global::ConfigurationSectionDesigner.PropertyValidator),
				typeof(global::ConfigurationSectionDesigner.CallbackValidator),
				typeof(global::ConfigurationSectionDesigner.NumberValidator),
				typeof(global::ConfigurationSectionDesigner.IntegerValidator),
				typeof(global::ConfigurationSectionDesigner.LongValidator),
				typeof(global::ConfigurationSectionDesigner.PositiveTimeSpanValidator),
				typeof(global::ConfigurationSectionDesigner.TimeSpanValidator),
				typeof(global::ConfigurationSectionDesigner.RegexStringValidator),
				typeof(global::ConfigurationSectionDesigner.StringValidator),
				typeof(global::ConfigurationSectionDesigner.CustomTypeConverter),
				typeof(global::ConfigurationSectionDesigner.TypeBase),
				typeof(global::ConfigurationSectionDesigner.Attribute),
				typeof(global::ConfigurationSectionDesigner.AttributeParameter),
				typeof(global::ConfigurationSectionDesigner.Comment),
				typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties),
				typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType),
				typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties),
				typeof(global::ConfigurationSectionDesigner.ElementPropertyHasType),
				typeof(global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions),
				typeof(global::ConfigurationSectionDesigner.EnumeratedTypeHasLiterals),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators),
				typeof(global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators),
				typeof(global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters),
				typeof(global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter),
				typeof(global::ConfigurationSectionDesigner.CustomTypeConverterHasType),
				typeof(global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass),
				typeof(global::ConfigurationSectionDesigner.AttributeHasParameters),
				typeof(global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasComments),
				typeof(global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram),
				typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector),
				typeof(global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector),
				typeof(global::ConfigurationSectionDesigner.InheritanceConnector),
				typeof(global::ConfigurationSectionDesigner.CommentLink),
				typeof(global::ConfigurationSectionDesigner.CommentBoxShape),
				typeof(global::ConfigurationSectionDesigner.ConfigurationShape),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionShape),
				typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionShape),
				typeof(global::ConfigurationSectionDesigner.ConfigurationElementShape),
				typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupShape),
				typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.FixUpDiagram),
				typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.DecoratorPropertyChanged),
				typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorRolePlayerChanged),
				typeof(global::ConfigurationSectionDesigner.CompartmentItemAddRule),
				typeof(global::ConfigurationSectionDesigner.CompartmentItemDeleteRule),
				typeof(global::ConfigurationSectionDesigner.CompartmentItemRolePlayerChangeRule),
				typeof(global::ConfigurationSectionDesigner.CompartmentItemRolePlayerPositionChangeRule),
				typeof(global::ConfigurationSectionDesigner.CompartmentItemChangeRule)
			};
		}
		/// <summary>
		/// Gets all properties that this domain model implements.
		/// </summary>
		/// <returns>DomainPropertyInfo[] of properties that this domain model implements.</returns>
		[DebuggerStepThrough()]
		protected sealed override global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo[] GetGeneratedDomainProperties()
		{
			// Each entry ties a domain property name to its id and the handler that reads and
			// writes it. The name string must match the property as declared on the owning class.
			return new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo[]
			{
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationSectionModel), @"Namespace", global::ConfigurationSectionDesigner.ConfigurationSectionModel.NamespaceDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModel.NamespacePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationSectionModel), @"XmlSchemaNamespace", global::ConfigurationSectionDesigner.ConfigurationSectionModel.XmlSchemaNamespaceDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionModel.XmlSchemaNamespacePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElement), @"Documentation", global::ConfigurationSectionDesigner.ConfigurationElement.DocumentationDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElement.DocumentationPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElement), @"HasCustomChildElements", global::ConfigurationSectionDesigner.ConfigurationElement.HasCustomChildElementsDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElement.HasCustomChildElementsPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElement), @"IsReadOnly", global::ConfigurationSectionDesigner.ConfigurationElement.IsReadOnlyDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElement.IsReadOnlyPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(AttributeProperty), @"DefaultValue", global::ConfigurationSectionDesigner.AttributeProperty.DefaultValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.AttributeProperty.DefaultValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(AttributeProperty), @"CustomEditor", global::ConfigurationSectionDesigner.AttributeProperty.CustomEditorDomainPropertyId, typeof(global::ConfigurationSectionDesigner.AttributeProperty.CustomEditorPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationSection), @"CodeGenOptions", global::ConfigurationSectionDesigner.ConfigurationSection.CodeGenOptionsDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationSection.CodeGenOptionsPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationSection), @"XmlSectionName", global::ConfigurationSectionDesigner.ConfigurationSection.XmlSectionNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationSection.XmlSectionNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationSection), @"ProtectionProvider", global::ConfigurationSectionDesigner.ConfigurationSection.ProtectionProviderDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationSection.ProtectionProviderPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationSection), @"CustomProtectionProvider", global::ConfigurationSectionDesigner.ConfigurationSection.CustomProtectionProviderDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationSection.CustomProtectionProviderPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElementCollection), @"CollectionType", global::ConfigurationSectionDesigner.ConfigurationElementCollection.CollectionTypeDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollection.CollectionTypePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElementCollection), @"XmlItemName", global::ConfigurationSectionDesigner.ConfigurationElementCollection.XmlItemNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollection.XmlItemNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElementCollection), @"CodeGenOptions", global::ConfigurationSectionDesigner.ConfigurationElementCollection.CodeGenOptionsDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollection.CodeGenOptionsPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElementCollection), @"AddItemName", global::ConfigurationSectionDesigner.ConfigurationElementCollection.AddItemNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollection.AddItemNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElementCollection), @"RemoveItemName", global::ConfigurationSectionDesigner.ConfigurationElementCollection.RemoveItemNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollection.RemoveItemNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElementCollection), @"ClearItemsName", global::ConfigurationSectionDesigner.ConfigurationElementCollection.ClearItemsNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollection.ClearItemsNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationElementCollection), @"UseHashForElementKey", global::ConfigurationSectionDesigner.ConfigurationElementCollection.UseHashForElementKeyDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollection.UseHashForElementKeyPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"Name", global::ConfigurationSectionDesigner.ConfigurationProperty.NameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.NamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"IsRequired", global::ConfigurationSectionDesigner.ConfigurationProperty.IsRequiredDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.IsRequiredPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"IsKey", global::ConfigurationSectionDesigner.ConfigurationProperty.IsKeyDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.IsKeyPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"IsDefaultCollection", global::ConfigurationSectionDesigner.ConfigurationProperty.IsDefaultCollectionDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.IsDefaultCollectionPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"XmlName", global::ConfigurationSectionDesigner.ConfigurationProperty.XmlNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.XmlNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"IsReadOnly", global::ConfigurationSectionDesigner.ConfigurationProperty.IsReadOnlyDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.IsReadOnlyPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"Documentation", global::ConfigurationSectionDesigner.ConfigurationProperty.DocumentationDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.DocumentationPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"CustomAttributes", global::ConfigurationSectionDesigner.ConfigurationProperty.CustomAttributesDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.CustomAttributesPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"Browsable", global::ConfigurationSectionDesigner.ConfigurationProperty.BrowsableDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.BrowsablePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"DisplayName", global::ConfigurationSectionDesigner.ConfigurationProperty.DisplayNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.DisplayNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"Category", global::ConfigurationSectionDesigner.ConfigurationProperty.CategoryDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.CategoryPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationProperty), @"TypeConverter", global::ConfigurationSectionDesigner.ConfigurationProperty.TypeConverterDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationProperty.TypeConverterPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(EnumeratedType), @"IsFlags", global::ConfigurationSectionDesigner.EnumeratedType.IsFlagsDomainPropertyId, typeof(global::ConfigurationSectionDesigner.EnumeratedType.IsFlagsPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(EnumeratedType), @"Documentation", global::ConfigurationSectionDesigner.EnumeratedType.DocumentationDomainPropertyId, typeof(global::ConfigurationSectionDesigner.EnumeratedType.DocumentationPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(EnumeratedType), @"CodeGenOptions", global::ConfigurationSectionDesigner.EnumeratedType.CodeGenOptionsDomainPropertyId, typeof(global::ConfigurationSectionDesigner.EnumeratedType.CodeGenOptionsPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(EnumerationLiteral), @"Name", global::ConfigurationSectionDesigner.EnumerationLiteral.NameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.EnumerationLiteral.NamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(EnumerationLiteral), @"Value", global::ConfigurationSectionDesigner.EnumerationLiteral.ValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.EnumerationLiteral.ValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(EnumerationLiteral), @"Documentation", global::ConfigurationSectionDesigner.EnumerationLiteral.DocumentationDomainPropertyId, typeof(global::ConfigurationSectionDesigner.EnumerationLiteral.DocumentationPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(BaseConfigurationType), @"TypeName", global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(BaseConfigurationType), @"InheritanceModifier", global::ConfigurationSectionDesigner.BaseConfigurationType.InheritanceModifierDomainPropertyId, typeof(global::ConfigurationSectionDesigner.BaseConfigurationType.InheritanceModifierPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(BaseConfigurationType), @"AccessModifier", global::ConfigurationSectionDesigner.BaseConfigurationType.AccessModifierDomainPropertyId, typeof(global::ConfigurationSectionDesigner.BaseConfigurationType.AccessModifierPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationSectionProperty), @"ConfigurationSectionName", global::ConfigurationSectionDesigner.ConfigurationSectionProperty.ConfigurationSectionNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionProperty.ConfigurationSectionNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationSectionGroupProperty), @"ConfigurationSectionGroupName", global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.ConfigurationSectionGroupNameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.ConfigurationSectionGroupNamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(PropertyValidator), @"Name", global::ConfigurationSectionDesigner.PropertyValidator.NameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.PropertyValidator.NamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(CallbackValidator), @"Callback", global::ConfigurationSectionDesigner.CallbackValidator.CallbackDomainPropertyId, typeof(global::ConfigurationSectionDesigner.CallbackValidator.CallbackPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(NumberValidator), @"ExcludeRange", global::ConfigurationSectionDesigner.NumberValidator.ExcludeRangeDomainPropertyId, typeof(global::ConfigurationSectionDesigner.NumberValidator.ExcludeRangePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(IntegerValidator), @"MaxValue", global::ConfigurationSectionDesigner.IntegerValidator.MaxValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.IntegerValidator.MaxValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(IntegerValidator), @"MinValue", global::ConfigurationSectionDesigner.IntegerValidator.MinValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.IntegerValidator.MinValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(LongValidator), @"MaxValue", global::ConfigurationSectionDesigner.LongValidator.MaxValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.LongValidator.MaxValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(LongValidator), @"MinValue", global::ConfigurationSectionDesigner.LongValidator.MinValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.LongValidator.MinValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(TimeSpanValidator), @"MaxValue", global::ConfigurationSectionDesigner.TimeSpanValidator.MaxValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.TimeSpanValidator.MaxValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(TimeSpanValidator), @"MinValue", global::ConfigurationSectionDesigner.TimeSpanValidator.MinValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.TimeSpanValidator.MinValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(RegexStringValidator), @"RegularExpression", global::ConfigurationSectionDesigner.RegexStringValidator.RegularExpressionDomainPropertyId, typeof(global::ConfigurationSectionDesigner.RegexStringValidator.RegularExpressionPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(StringValidator), @"InvalidCharacters", global::ConfigurationSectionDesigner.StringValidator.InvalidCharactersDomainPropertyId, typeof(global::ConfigurationSectionDesigner.StringValidator.InvalidCharactersPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(StringValidator), @"MaxLength", global::ConfigurationSectionDesigner.StringValidator.MaxLengthDomainPropertyId, typeof(global::ConfigurationSectionDesigner.StringValidator.MaxLengthPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(StringValidator), @"MinLength", global::ConfigurationSectionDesigner.StringValidator.MinLengthDomainPropertyId, typeof(global::ConfigurationSectionDesigner.StringValidator.MinLengthPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(CustomTypeConverter), @"Name", global::ConfigurationSectionDesigner.CustomTypeConverter.NameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.CustomTypeConverter.NamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(CustomTypeConverter), @"Documentation", global::ConfigurationSectionDesigner.CustomTypeConverter.DocumentationDomainPropertyId, typeof(global::ConfigurationSectionDesigner.CustomTypeConverter.DocumentationPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(TypeBase), @"Name", global::ConfigurationSectionDesigner.TypeBase.NameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.TypeBase.NamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(TypeBase), @"Namespace", global::ConfigurationSectionDesigner.TypeBase.NamespaceDomainPropertyId, typeof(global::ConfigurationSectionDesigner.TypeBase.NamespacePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(global::ConfigurationSectionDesigner.Attribute), @"Name", global::ConfigurationSectionDesigner.Attribute.NameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.Attribute.NamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(AttributeParameter), @"Name", global::ConfigurationSectionDesigner.AttributeParameter.NameDomainPropertyId, typeof(global::ConfigurationSectionDesigner.AttributeParameter.NamePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(AttributeParameter), @"Value", global::ConfigurationSectionDesigner.AttributeParameter.ValueDomainPropertyId, typeof(global::ConfigurationSectionDesigner.AttributeParameter.ValuePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(global::ConfigurationSectionDesigner.Comment), @"Text", global::ConfigurationSectionDesigner.Comment.TextDomainPropertyId, typeof(global::ConfigurationSectionDesigner.Comment.TextPropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationShape), @"OutlineDashStyle", global::ConfigurationSectionDesigner.ConfigurationShapeBase.OutlineDashStyleDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationShapeBase.OutlineDashStylePropertyHandler)),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainMemberInfo(typeof(ConfigurationShape), @"OutlineThickness", global::ConfigurationSectionDesigner.ConfigurationShapeBase.OutlineThicknessDomainPropertyId, typeof(global::ConfigurationSectionDesigner.ConfigurationShapeBase.OutlineThicknessPropertyHandler))
			};
		}
		/// <summary>
		/// Gets all named roles that this domain model implements.
		/// </summary>
		/// <returns>DomainMemberInfo[] of roles that this domain model implements.</returns>
		[DebuggerStepThrough()]
		protected sealed override global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo[] GetGeneratedDomainRoles()
		{
			// Each relationship registers exactly two named roles, one for each end of the link. A
			// relationship listed in GetGeneratedDomainModelTypes needs both of its roles here.
			return new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo[]
			{
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationElementHasAttributeProperties), @"ConfigurationElement", global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationElementHasAttributeProperties), @"AttributeProperty", global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationElementCollectionHasItemType), @"ConfigurationElementCollection", global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationElementCollectionHasItemType), @"ConfigurationElement", global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationElementHasElementProperties), @"ConfigurationElement", global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.ConfigurationElementDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationElementHasElementProperties), @"ElementProperty", global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.ElementPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ElementPropertyHasType), @"ElementProperty", global::ConfigurationSectionDesigner.ElementPropertyHasType.ElementPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ElementPropertyHasType), @"ConfigurationElement", global::ConfigurationSectionDesigner.ElementPropertyHasType.ConfigurationElementDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(AttributePropertyHasPropertyType), @"AttributeProperty", global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.AttributePropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(AttributePropertyHasPropertyType), @"TypeDefinition", global::ConfigurationSectionDesigner.AttributePropertyHasPropertyType.TypeDefinitionDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasTypeDefinitions), @"ConfigurationSectionModel", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasTypeDefinitions), @"TypeDefinition", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(EnumeratedTypeHasLiterals), @"EnumeratedType", global::ConfigurationSectionDesigner.EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(EnumeratedTypeHasLiterals), @"EnumerationLiteral", global::ConfigurationSectionDesigner.EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasConfigurationElements), @"ConfigurationSectionModel", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasConfigurationElements), @"BaseConfigurationType", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionGroupHasConfigurationSectionProperties), @"ConfigurationSectionGroup", global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionGroupHasConfigurationSectionProperties), @"ConfigurationSectionProperty", global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionPropertyHasConfigurationSection), @"ConfigurationSectionProperty", global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionPropertyHasConfigurationSection), @"ConfigurationSection", global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionGroupHasConfigurationSectionGroupProperties), @"ConfigurationSectionGroup", global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionGroupHasConfigurationSectionGroupProperties), @"ConfigurationSectionGroupProperty", global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionGroupPropertyHasConfigurationSectionGroup), @"ConfigurationSectionGroupProperty", global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionGroupPropertyHasConfigurationSectionGroup), @"ConfigurationSectionGroup", global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasPropertyValidators), @"ConfigurationSectionModel", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.ConfigurationSectionModelDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasPropertyValidators), @"PropertyValidators", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.PropertyValidatorsDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(PropertyValidatorsHasValidators), @"PropertyValidators", global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.PropertyValidatorsDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(PropertyValidatorsHasValidators), @"PropertyValidator", global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.PropertyValidatorDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationPropertyHasPropertyValidator), @"ConfigurationProperty", global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationPropertyHasPropertyValidator), @"PropertyValidator", global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasCustomTypeConverters), @"ConfigurationSectionModel", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasCustomTypeConverters), @"CustomTypeConverter", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationPropertyReferencesCustomTypeConverter), @"ConfigurationProperty", global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationPropertyReferencesCustomTypeConverter), @"CustomTypeConverter", global::ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter.CustomTypeConverterDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(CustomTypeConverterHasType), @"CustomTypeConverter", global::ConfigurationSectionDesigner.CustomTypeConverterHasType.CustomTypeConverterDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(CustomTypeConverterHasType), @"TypeBase", global::ConfigurationSectionDesigner.CustomTypeConverterHasType.TypeBaseDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(BaseConfigurationTypeHasBaseClass), @"SourceBaseConfigurationType", global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(BaseConfigurationTypeHasBaseClass), @"TargetBaseConfigurationType", global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass.TargetBaseConfigurationTypeDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(AttributeHasParameters), @"Attribute", global::ConfigurationSectionDesigner.AttributeHasParameters.AttributeDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(AttributeHasParameters), @"AttributeParameter", global::ConfigurationSectionDesigner.AttributeHasParameters.AttributeParameterDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationPropertyHasAttributes), @"ConfigurationProperty", global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationPropertyHasAttributes), @"Attribute", global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.AttributeDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasComments), @"ConfigurationSectionModel", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasComments.ConfigurationSectionModelDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasComments), @"Comment", global::ConfigurationSectionDesigner.ConfigurationSectionModelHasComments.CommentDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(CommentsReferenceConfigurationItems), @"Comment", global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.CommentDomainRoleId),
				new global::Microsoft.VisualStudio.Modeling.DomainModel.DomainRolePlayerInfo(typeof(CommentsReferenceConfigurationItems), @"Subject", global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems.SubjectDomainRoleId)
			};
		}
		/// <summary>
		/// Built once on the first CreateElement call and then shared by every instance of this
		/// domain model. It maps each concrete element type to the case number used by the switch
		/// below.
		/// </summary>
		private static global::System.Collections.Generic.Dictionary<global::System.Type, int> createElementMap;
		/// <summary>
		/// Creates an element of specified type, supports creation of Abstract Classes
		/// </summary>
		/// <param name="partition">Partition in which to create this ModelElement</param>
		/// <param name="elementType">ModelElement type to create</param>
		/// <param name="propertyAssignments">Properties which need to set atomically at creation time</param>
		/// <returns>Newly created ModelElement</returns>
		[DebuggerStepThrough()]
		public sealed override ModelElement CreateElement(global::Microsoft.VisualStudio.Modeling.Partition partition, global::System.Type elementType, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
		{
			// A null type is rejected before the lazy map is touched.
			if (elementType == null) throw new global::System.ArgumentNullException("elementType");
			// The dictionary is built only while the static field is still null. Its entries are
			// added on the first call that passes a non-null type, and every later call from any
			// instance or store reuses that same dictionary.
			if (ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap == null)
			{
				// Only concrete types are entered. Abstract bases such as TypeDefinition,
				// BaseConfigurationType, ConfigurationProperty, PropertyValidator, NumberValidator
				// and TypeBase have no entry, so asking for them fails the lookup below.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap = new System.Collections.Generic.Dictionary<global::System.Type, int>(43);
				// Worked case: CreateElement(partition, typeof(ConfigurationSectionModel),
				// assignments) finds 0 here, and case 0 builds the model. Its assignments may
				// carry the Namespace and XmlSchemaNamespace ids registered in
				// GetGeneratedDomainProperties. It plays the ConfigurationSectionModel role in the
				// relationships for type definitions, configuration elements, property validators,
				// custom type converters and comments.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionModel), 0);
				// ConfigurationElement maps to 1. Its registered properties are Documentation,
				// HasCustomChildElements and IsReadOnly. It plays the ConfigurationElement role in
				// four relationships: the attribute property link, the element property link, the
				// collection item type link and the element property type link.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationElement), 1);
				// AttributeProperty maps to 2. Assignments may set DefaultValue and CustomEditor
				// through AttributeProperty's own id fields. It is the AttributeProperty end of
				// ConfigurationElementHasAttributeProperties and of
				// AttributePropertyHasPropertyType.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.AttributeProperty), 2);
				// ConfigurationSection maps to 3, with CodeGenOptions, XmlSectionName,
				// ProtectionProvider and CustomProtectionProvider registered. CodeGenOptions is
				// also registered for ConfigurationElementCollection and EnumeratedType, each
				// through its own class's id field, so an assignment must use the id of the class
				// being created.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSection), 3);
				// ConfigurationElementCollection maps to 4 and has seven registered properties,
				// from CollectionType through UseHashForElementKey. It is the collection end of
				// ConfigurationElementCollectionHasItemType, the link watched by the three rules
				// that GetCustomDomainModelTypes adds.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationElementCollection), 4);
				// ElementProperty maps to 5. No domain property is registered with ElementProperty
				// as its owning type, and it is the ElementProperty end of both
				// ConfigurationElementHasElementProperties and ElementPropertyHasType.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ElementProperty), 5);
				// ExternalType maps to 6. Like ElementProperty, it has no property registered
				// under its own type in GetGeneratedDomainProperties.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ExternalType), 6);
				// EnumeratedType maps to 7, with IsFlags, Documentation and CodeGenOptions
				// registered, and it is the EnumeratedType end of EnumeratedTypeHasLiterals.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.EnumeratedType), 7);
				// EnumerationLiteral maps to 8. Worked case: typeof(EnumerationLiteral) gives 8,
				// and case 8 constructs it with Name, Value or Documentation assignments. It
				// becomes part of an enumeration only once an EnumeratedTypeHasLiterals link is
				// created separately through CreateElementLink.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.EnumerationLiteral), 8);
				// ConfigurationSectionGroup maps to 9 and has no properties of its own registered.
				// It plays the ConfigurationSectionGroup role in three relationships: the section
				// property link, the group property link and the link from a group property back
				// to a group.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionGroup), 9);
				// ConfigurationSectionProperty maps to 10, with ConfigurationSectionName
				// registered. It sits between a group and a section, as an end of
				// ConfigurationSectionGroupHasConfigurationSectionProperties and of
				// ConfigurationSectionPropertyHasConfigurationSection.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionProperty), 10);
				// ConfigurationSectionGroupProperty maps to 11, with ConfigurationSectionGroupName
				// registered. It plays the same middle part for nested groups that
				// ConfigurationSectionProperty plays for sections.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionGroupProperty), 11);
				// PropertyValidators, plural, maps to 12. The singular PropertyValidator has no
				// entry, so asking CreateElement for it throws, while this container type is built
				// normally.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.PropertyValidators), 12);
				// CallbackValidator maps to 13, with Callback as its only registered property.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.CallbackValidator), 13);
				// IntegerValidator maps to 14, with MaxValue and MinValue registered through
				// IntegerValidator's own id fields.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.IntegerValidator), 14);
				// LongValidator maps to 15. Its MaxValue and MinValue share names with
				// IntegerValidator's but are registered through LongValidator's id fields, so
				// assignments for a LongValidator must use those ids.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.LongValidator), 15);
				// PositiveTimeSpanValidator maps to 16. Unlike TimeSpanValidator, it has no
				// property registered under its own type, so it takes no type-specific assignments
				// from this list.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.PositiveTimeSpanValidator), 16);
				// TimeSpanValidator maps to 17, with MaxValue and MinValue registered through its
				// own id fields.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.TimeSpanValidator), 17);
				// RegexStringValidator maps to 18, with RegularExpression registered.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.RegexStringValidator), 18);
				// StringValidator maps to 19, with InvalidCharacters, MaxLength and MinLength
				// registered.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.StringValidator), 19);
				// CustomTypeConverter maps to 20, with Name and Documentation registered. It plays
				// the CustomTypeConverter role in three links: the model link, the reference from
				// a ConfigurationProperty and CustomTypeConverterHasType.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.CustomTypeConverter), 20);
				// Attribute maps to 21. The namespace-qualified typeof names the designer's own
				// Attribute class, which has Name registered and is an end of
				// AttributeHasParameters and ConfigurationPropertyHasAttributes.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.Attribute), 21);
				// AttributeParameter maps to 22, with Name and Value registered. It is the
				// AttributeParameter end of AttributeHasParameters.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.AttributeParameter), 22);
				// Comment maps to 23, with Text registered. It is the Comment end of
				// ConfigurationSectionModelHasComments and CommentsReferenceConfigurationItems,
				// whose other end is the Subject role.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.Comment), 23);
				// The diagram maps to 24. Its constructor does nothing but forward the partition
				// and assignments to ConfigurationSectionDesignerDiagramBase.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram), 24);
				// Entries 25 to 30 are connectors. They are requested through CreateElement, not
				// CreateElementLink, because createElementLinkMap holds only the relationship
				// types.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector), 25);
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ElementPropertyHasTypeConnector), 26);
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector), 27);
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector), 28);
				// InheritanceConnector maps to 29. No properties or roles are registered for any
				// connector type in the lists above.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.InheritanceConnector), 29);
				// CommentLink maps to 30, the last connector number before the shapes begin.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.CommentLink), 30);
				// Entries 31 to 36 are shapes, starting with CommentBoxShape at 31.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.CommentBoxShape), 31);
				// ConfigurationShape maps to 32. It is the only shape with properties in
				// GetGeneratedDomainProperties: OutlineDashStyle and OutlineThickness, listed
				// under ConfigurationShape but with ids and handlers from ConfigurationShapeBase.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationShape), 32);
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionShape), 33);
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationElementCollectionShape), 34);
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationElementShape), 35);
				// This is the last of the 37 entries, numbered 0 to 36. Dictionary.Add throws on a
				// repeated key, so a type listed twice makes the first call fail. A new concrete
				// type needs the next number, 37, here, a matching case 37 below, and a place in
				// GetGeneratedDomainModelTypes.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionGroupShape), 36);
			}
			// The out variable gets the case number when TryGetValue succeeds. On a miss the
			// method throws before the number is read.
			int index;
			// Any type not in the map, including a subclass of a listed type, ends here with an
			// ArgumentException, not a null return.
			if (!ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementMap.TryGetValue(elementType, out index))
			{
				// The message text comes from the domain model resources, formatted with the
				// current culture and the simple type name.
				string message = string.Format(System.Globalization.CultureInfo.CurrentCulture, SingletonResourceManager.GetString("UnrecognizedElementType"), elementType.Name);
				// Because the throw comes before the switch, no element is constructed in the
				// partition for an unknown type. The second argument sets the exception's
				// ParamName to elementType.
				throw new global::System.ArgumentException(message, "elementType");
			}
			// The case numbers must stay in step with the values added to createElementMap. If the
			// map and the switch drift apart, the wrong class is created. The default branch is
			// reached only if a map value has no matching case.
			switch (index)
			{
				// Case 0 pairs with the ConfigurationSectionModel entry. Each case passes the
				// caller's partition and property assignments to the constructor unchanged, so the
				// assignments are applied as the element is created.
				case 0:
					return new ConfigurationSectionDesigner.ConfigurationSectionModel(partition, propertyAssignments);
				case 1:
					return new ConfigurationSectionDesigner.ConfigurationElement(partition, propertyAssignments);
				case 2:
					return new ConfigurationSectionDesigner.AttributeProperty(partition, propertyAssignments);
				case 3:
					return new ConfigurationSectionDesigner.ConfigurationSection(partition, propertyAssignments);
				case 4:
					return new ConfigurationSectionDesigner.ConfigurationElementCollection(partition, propertyAssignments);
				case 5:
					return new ConfigurationSectionDesigner.ElementProperty(partition, propertyAssignments);
				case 6:
					return new ConfigurationSectionDesigner.ExternalType(partition, propertyAssignments);
				case 7:
					return new ConfigurationSectionDesigner.EnumeratedType(partition, propertyAssignments);
				case 8:
					return new ConfigurationSectionDesigner.EnumerationLiteral(partition, propertyAssignments);
				case 9:
					return new ConfigurationSectionDesigner.ConfigurationSectionGroup(partition, propertyAssignments);
				case 10:
					return new ConfigurationSectionDesigner.ConfigurationSectionProperty(partition, propertyAssignments);
				case 11:
					return new ConfigurationSectionDesigner.ConfigurationSectionGroupProperty(partition, propertyAssignments);
				case 12:
					return new ConfigurationSectionDesigner.PropertyValidators(partition, propertyAssignments);
				case 13:
					return new ConfigurationSectionDesigner.CallbackValidator(partition, propertyAssignments);
				case 14:
					return new ConfigurationSectionDesigner.IntegerValidator(partition, propertyAssignments);
				case 15:
					return new ConfigurationSectionDesigner.LongValidator(partition, propertyAssignments);
				case 16:
					return new ConfigurationSectionDesigner.PositiveTimeSpanValidator(partition, propertyAssignments);
				case 17:
					return new ConfigurationSectionDesigner.TimeSpanValidator(partition, propertyAssignments);
				case 18:
					return new ConfigurationSectionDesigner.RegexStringValidator(partition, propertyAssignments);
				case 19:
					return new ConfigurationSectionDesigner.StringValidator(partition, propertyAssignments);
				case 20:
					return new ConfigurationSectionDesigner.CustomTypeConverter(partition, propertyAssignments);
				case 21:
					return new ConfigurationSectionDesigner.Attribute(partition, propertyAssignments);
				case 22:
					return new ConfigurationSectionDesigner.AttributeParameter(partition, propertyAssignments);
				case 23:
					return new ConfigurationSectionDesigner.Comment(partition, propertyAssignments);
				// Case 24 runs the only constructor of ConfigurationSectionDesignerDiagram, which
				// hands both arguments on to its base class.
				case 24:
					return new ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram(partition, propertyAssignments);
				case 25:
					return new ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector(partition, propertyAssignments);
				case 26:
					return new ConfigurationSectionDesigner.ElementPropertyHasTypeConnector(partition, propertyAssignments);
				case 27:
					return new ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector(partition, propertyAssignments);
				case 28:
					return new ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector(partition, propertyAssignments);
				case 29:
					return new ConfigurationSectionDesigner.InheritanceConnector(partition, propertyAssignments);
				case 30:
					return new ConfigurationSectionDesigner.CommentLink(partition, propertyAssignments);
				case 31:
					return new ConfigurationSectionDesigner.CommentBoxShape(partition, propertyAssignments);
				// Case 32 builds ConfigurationShape itself. Any OutlineDashStyle or
				// OutlineThickness assignment refers to the ConfigurationShapeBase ids registered
				// for it.
				case 32:
					return new ConfigurationSectionDesigner.ConfigurationShape(partition, propertyAssignments);
				case 33:
					return new ConfigurationSectionDesigner.ConfigurationSectionShape(partition, propertyAssignments);
				case 34:
					return new ConfigurationSectionDesigner.ConfigurationElementCollectionShape(partition, propertyAssignments);
				case 35:
					return new ConfigurationSectionDesigner.ConfigurationElementShape(partition, propertyAssignments);
				// Case 36 is the highest label and pairs with the last map entry,
				// ConfigurationSectionGroupShape.
				case 36:
					return new ConfigurationSectionDesigner.ConfigurationSectionGroupShape(partition, propertyAssignments);
				default:
					return null;
			}
		}
		/// <summary>
		/// Built once on the first CreateElementLink call and shared by all instances. It maps each
		/// relationship type to its case number in the switch below.
		/// </summary>
		private static global::System.Collections.Generic.Dictionary<global::System.Type, int> createElementLinkMap;
		/// <summary>
		/// Creates an ElementLink of specified type
		/// </summary>
		/// <param name="partition">Partition in which to create this ModelElement</param>
		/// <param name="elementLinkType">ElementLink type to create</param>
		/// <param name="propertyAssignments">Properties which need to set atomically at creation time</param>
		/// <param name="roleAssignments">Roles this ElementLink will play</param>
		/// <returns>Newly created ElementLink</returns>
		[DebuggerStepThrough()]
		public sealed override global::Microsoft.VisualStudio.Modeling.ElementLink CreateElementLink(global::Microsoft.VisualStudio.Modeling.Partition partition, global::System.Type elementLinkType, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
		{
			// Both null checks run before the map is built, so a call with a null type leaves the
			// static map untouched. When both arguments are null, the error names elementLinkType
			// because that check comes first.
			if (elementLinkType == null) throw new global::System.ArgumentNullException("elementLinkType");
			// Role assignments are required because a link cannot exist without both role players.
			// The partition is passed on without a check.
			if (roleAssignments == null) throw new global::System.ArgumentNullException("roleAssignments");
			// The link map follows the same lazy pattern as createElementMap: it is filled once,
			// on the first call that passes both null checks, and then shared.
			if (ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap == null)
			{
				// Holds exactly the 23 relationship types, numbered 0 to 22.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap = new System.Collections.Generic.Dictionary<global::System.Type, int>(23);
				// Number 0. The roleAssignments for this link must name the two roles registered
				// in GetGeneratedDomainRoles, ConfigurationElement and AttributeProperty.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties), 0);
				// Number 1. Creating, deleting or re-pointing this link is what the three custom
				// rules from GetCustomDomainModelTypes respond to. Its roles are
				// ConfigurationElementCollection and ConfigurationElement.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType), 1);
				// Number 2, with roles ConfigurationElement and ElementProperty.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationElementHasElementProperties), 2);
				// Number 3. Its roles are ElementProperty and ConfigurationElement, so the player
				// at the type end of this link is a ConfigurationElement.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ElementPropertyHasType), 3);
				// Number 4. Its second role is TypeDefinition, a type with no createElementMap
				// entry, so the role player has to be created as some other mapped type.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.AttributePropertyHasPropertyType), 4);
				// Number 5, with roles ConfigurationSectionModel and TypeDefinition.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions), 5);
				// Worked case: CreateElementLink(partition, typeof(EnumeratedTypeHasLiterals),
				// roles, props) finds 6 here, and case 6 builds the link. The roles must fill
				// EnumeratedType and EnumerationLiteral.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.EnumeratedTypeHasLiterals), 6);
				// Number 7. Its second role is BaseConfigurationType, which CreateElement cannot
				// build directly because it has no entry in createElementMap.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements), 7);
				// Number 8, with roles ConfigurationSectionGroup and ConfigurationSectionProperty.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties), 8);
				// Number 9 ties a ConfigurationSectionProperty to its ConfigurationSection.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection), 9);
				// Number 10, with roles ConfigurationSectionGroup and
				// ConfigurationSectionGroupProperty.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties), 10);
				// Number 11 ties a ConfigurationSectionGroupProperty to a
				// ConfigurationSectionGroup. Together with number 10, it lets one group point at
				// another.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup), 11);
				// Number 12, with roles ConfigurationSectionModel and PropertyValidators.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators), 12);
				// Number 13. It joins the PropertyValidators container to individual validators
				// through the role named PropertyValidator.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.PropertyValidatorsHasValidators), 13);
				// Number 14, with roles ConfigurationProperty and PropertyValidator.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator), 14);
				// Number 15, with roles ConfigurationSectionModel and CustomTypeConverter.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters), 15);
				// Number 16, with roles ConfigurationProperty and CustomTypeConverter.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter), 16);
				// Number 17. Its roles are CustomTypeConverter and TypeBase, and TypeBase has no
				// createElementMap entry.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.CustomTypeConverterHasType), 17);
				// Number 18. Both of its roles, SourceBaseConfigurationType and
				// TargetBaseConfigurationType, are played by BaseConfigurationType, so only the
				// role names in roleAssignments tell the two ends apart.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass), 18);
				// Number 19, with roles Attribute and AttributeParameter.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.AttributeHasParameters), 19);
				// Number 20, with roles ConfigurationProperty and Attribute.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes), 20);
				// Number 21, with roles ConfigurationSectionModel and Comment.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.ConfigurationSectionModelHasComments), 21);
				// Number 22 is the last of the link entries. Its roles are Comment and Subject,
				// the only role here not named after a type.
				ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.Add(typeof(ConfigurationSectionDesigner.CommentsReferenceConfigurationItems), 22);
			}
			// The case number is read only after TryGetValue succeeds, because a miss throws just
			// below.
			int index;
			// Any link type without an entry, including a derived one, is rejected with an
			// ArgumentException.
			if (!ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.createElementLinkMap.TryGetValue(elementLinkType, out index))
			{
				// The format string comes from the UnrecognizedElementLinkType resource, and the
				// type's simple name is filled in, not its full name.
				string message = string.Format(System.Globalization.CultureInfo.CurrentCulture, SingletonResourceManager.GetString("UnrecognizedElementLinkType"), elementLinkType.Name);
				// The throw comes before the switch, so no link and no role assignment is applied
				// for an unknown type.
				throw new global::System.ArgumentException(message, "elementLinkType");
			}
			// The case numbers must match the values in createElementLinkMap one to one.
			switch (index)
			{
				// Case 0 pairs with ConfigurationElementHasAttributeProperties. Every link case
				// passes partition, roleAssignments and propertyAssignments to the constructor in
				// that order.
				case 0:
					return new ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties(partition, roleAssignments, propertyAssignments);
				case 1:
					return new ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType(partition, roleAssignments, propertyAssignments);
				case 2:
					return new ConfigurationSectionDesigner.ConfigurationElementHasElementProperties(partition, roleAssignments, propertyAssignments);
				case 3:
					return new ConfigurationSectionDesigner.ElementPropertyHasType(partition, roleAssignments, propertyAssignments);
				case 4:
					return new ConfigurationSectionDesigner.AttributePropertyHasPropertyType(partition, roleAssignments, propertyAssignments);
				case 5:
					return new ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions(partition, roleAssignments, propertyAssignments);
				case 6:
					return new ConfigurationSectionDesigner.EnumeratedTypeHasLiterals(partition, roleAssignments, propertyAssignments);
				case 7:
					return new ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements(partition, roleAssignments, propertyAssignments);
				case 8:
					return new ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties(partition, roleAssignments, propertyAssignments);
				case 9:
					return new ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection(partition, roleAssignments, propertyAssignments);
				case 10:
					return new ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties(partition, roleAssignments, propertyAssignments);
				case 11:
					return new ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup(partition, roleAssignments, propertyAssignments);
				case 12:
					return new ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators(partition, roleAssignments, propertyAssignments);
				case 13:
					return new ConfigurationSectionDesigner.PropertyValidatorsHasValidators(partition, roleAssignments, propertyAssignments);
				case 14:
					return new ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator(partition, roleAssignments, propertyAssignments);
				case 15:
					return new ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters(partition, roleAssignments, propertyAssignments);
				case 16:
					return new ConfigurationSectionDesigner.ConfigurationPropertyReferencesCustomTypeConverter(partition, roleAssignments, propertyAssignments);
				case 17:
					return new ConfigurationSectionDesigner.CustomTypeConverterHasType(partition, roleAssignments, propertyAssignments);
				// Case 18 builds the inheritance relationship. Its roleAssignments decide which
				// element is the source and which is the target.
				case 18:
					return new ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass(partition, roleAssignments, propertyAssignments);
				case 19:
					return new ConfigurationSectionDesigner.AttributeHasParameters(partition, roleAssignments, propertyAssignments);
				case 20:
					return new ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes(partition, roleAssignments, propertyAssignments);
				case 21:
					return new ConfigurationSectionDesigner.ConfigurationSectionModelHasComments(partition, roleAssignments, propertyAssignments);
				// Case 22 is the highest link label and pairs with
				// CommentsReferenceConfigurationItems.
				case 22:
					return new ConfigurationSectionDesigner.CommentsReferenceConfigurationItems(partition, roleAssignments, propertyAssignments);
				// This branch is reached only if a number in createElementLinkMap has no case
				// label. The caller then gets null, not an exception.
				default:
					return null;
			}
		}
		#endregion
		#region Serialization/Deserialization
		/// <summary>
		/// Delegates to the shared serialization helper instance for this designer.
		/// </summary>
		private void InitializeSerialization(Store store)
		{
			// The work is done by the helper's shared Instance, called with the store passed to
			// this domain model's constructor, so it runs once for each domain model that is
			// constructed.
			ConfigurationSectionDesignerSerializationHelper.Instance.InitializeSerialization(store);
		}
		#endregion // Serialization/Deserialization
		#region GUID constant
		/// <summary>
		/// ConfigurationSectionDesignerDomainModel domain model GUID.
		/// </summary>
		public static readonly global::System.Guid DomainModelId = new global::System.Guid(0x5a49b528, 0x9c4b, 0x4130, 0x90, 0x93, 0x0f, 0xb5, 0xbd, 0xef, 0x29, 0xee);
		#endregion // GUID constant
		#region Custom code
		/// <summary>
		/// These three rules for ConfigurationElementCollectionHasItemType are registered in
		/// addition to the generated types. Without them, the store does not run them when that
		/// link is added, deleted or has its role player changed.
		/// </summary>
		protected override global::System.Type[] GetCustomDomainModelTypes()
		{
			// A new array is returned on every call. These rule types are added on top of
			// GetGeneratedDomainModelTypes, which does not list them.
			return new Type[]{	typeof(ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeAddRule),
									typeof(ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeDeleteRule),
									typeof(ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeRolePlayerChangeRule)
							  };
		}

		#region Resource Strings

		/// <summary>
		/// Created lazily by SingletonResourceManager and shared by all instances.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceManager;

		/// <summary>
		/// SingletonResourceManager property.
		/// </summary>
		public static global::System.Resources.ResourceManager SingletonResourceManager
		{
			// The debugger steps over this getter. The lazy creation inside still runs as usual.
			[DebuggerStepThrough]
			get
			{
				// The manager is created on first access and kept in the static field, so every
				// instance and every error message in the factory methods reads from the same
				// object.
				if (global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.resourceManager == null)
				{
					// Resources are looked up under ResourceBaseName in the assembly that contains
					// this class.
					global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.resourceManager = new global::System.Resources.ResourceManager(ConfigurationSectionDesignerDomainModel.ResourceBaseName, typeof(ConfigurationSectionDesignerDomainModel).Assembly);
				}
				// After the first call, this returns the same cached ResourceManager every time.
				return global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.resourceManager;
			}
		}

		/// <summary>
		/// ResourceManager property for the generated domain model. The singleton resource manager provides access to the satellite resource assembly and resources.
		/// </summary>
		/// <remarks>Specialized on ConfigurationSectionDesignerDomainModel.</remarks>
		public override ResourceManager ResourceManager
		{
			// The instance property returns the static singleton, so resources are looked up under
			// ResourceBaseName no matter which domain model instance is asked.
			[DebuggerStepThrough]
			get { return global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.SingletonResourceManager; }
		}

		/// <summary>
		/// Base name for the domain model resources.
		/// </summary>
		public const string ResourceBaseName = "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx";
		#endregion

		/// <summary>
		/// Both filters are built on first use and then reused for every store and every copy or
		/// delete.
		/// </summary>
		private static IElementVisitorFilter copyClosure = null;
		/// <summary>
		/// This field backs DeleteClosure despite its different name, and it stays null until the
		/// first delete closure is requested.
		/// </summary>
		private static IElementVisitorFilter removeClosure = null;

		/// <summary>
		/// This is static and used only by GetClosureFilter. The chained filter it builds is shared
		/// by every domain model instance.
		/// </summary>
		private static IElementVisitorFilter CopyClosure
		{
			get
			{
				// The null check means the three filters are created and chained once. Later copy
				// requests get the same combined filter object.
				if (copyClosure == null)
				{
					// The designer's own closure is added first, followed by the core modeling
					// closure and then the design surface closure.
					ChainingElementVisitorFilter filter = new ChainingElementVisitorFilter();
					// The designer's copy closure is added to the chain first.
					filter.AddFilter(new ConfigurationSectionDesigner.ConfigurationSectionDesignerCopyClosure());
					// The core modeling copy closure is added after the designer's own.
					filter.AddFilter(new Microsoft.VisualStudio.Modeling.CoreCopyClosure());
					// The design surface copy closure is added last, so the chain ends with the
					// diagram-level filter.
					filter.AddFilter(new Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceCopyClosure());
					// The filter is stored only after all three are added, so a later call never
					// sees a partly built chain in the field.
					copyClosure = filter;
				}
				// This is the cached filter from the first call, not a fresh one.
				return copyClosure;
			}
		}

		/// <summary>
		/// Built the same way as CopyClosure, but with the delete closures of this designer, the
		/// core modeling library and the design surface.
		/// </summary>
		private static IElementVisitorFilter DeleteClosure
		{
			get
			{
				// Lazy creation mirrors CopyClosure: the first request builds the chain and stores
				// it in removeClosure.
				if (removeClosure == null)
				{
					// A separate chaining filter is used, so the copy and delete chains never
					// share filter objects.
					ChainingElementVisitorFilter filter = new ChainingElementVisitorFilter();
					// The designer's delete closure goes first, as in the copy chain.
					filter.AddFilter(new ConfigurationSectionDesigner.ConfigurationSectionDesignerDeleteClosure());
					filter.AddFilter(new Microsoft.VisualStudio.Modeling.CoreDeleteClosure());
					filter.AddFilter(new Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDeleteClosure());
					// The field is set only once the chain holds all three delete closures.
					removeClosure = filter;
				}
				// Every later delete request receives this same object.
				return removeClosure;
			}
		}

		/// <summary>
		/// Provides fine grain control over the use of closures. Specialized for ConfigurationSectionDesignerDomainModel.
		/// </summary>
		public override IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements)
		{
			// Only copy and delete closures are customised here.
			switch (type)
			{
				// Both this case and the delete case return static cached filters, so rootElements
				// is ignored for copy and delete closures.
				case ClosureType.CopyClosure:
					return CopyClosure;
				// A delete closure request gets the chained delete filter in place of the base
				// class's result.
				case ClosureType.DeleteClosure:
					return DeleteClosure;
			}
			// Every other closure type falls back to the base behaviour.
			return base.GetClosureFilter(type, rootElements);
		}

		/// <summary>
		/// Enables the diagram rules used by this domain model.
		/// </summary>
		public static void EnableDiagramRules(Store store)
		{
			// These are the same eight design surface rules listed in
			// GetGeneratedDomainModelTypes. Enabling them lets shapes, decorators, connectors and
			// compartments follow changes to the model.
			if (store == null) throw new ArgumentNullException("store");
			// The rules are switched through the store's RuleManager, so they are enabled for that
			// store only, not for every store using this domain model.
			RuleManager ruleManager = store.RuleManager;
			// FixUpDiagram, DecoratorPropertyChanged and ConnectorRolePlayerChanged come from the
			// design surface library. The five that follow are this designer's compartment rules.
			ruleManager.EnableRule(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.FixUpDiagram));
			ruleManager.EnableRule(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.DecoratorPropertyChanged));
			ruleManager.EnableRule(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorRolePlayerChanged));
			// The five compartment rules cover item add, delete, role player change, role player
			// position change and property change.
			ruleManager.EnableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemAddRule));
			ruleManager.EnableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemDeleteRule));
			ruleManager.EnableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemRolePlayerChangeRule));
			ruleManager.EnableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemRolePlayerPositionChangeRule));
			// This is the last of the eight rules. A rule added to GetGeneratedDomainModelTypes
			// for the diagram also needs a line here and in DisableDiagramRules.
			ruleManager.EnableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemChangeRule));
		}

		/// <summary>
		/// Disables the diagram rules used by this domain model.
		/// </summary>
		public static void DisableDiagramRules(Store store)
		{
			// This mirrors EnableDiagramRules rule for rule, so one call undoes the other. While
			// the rules are off, model changes do not update the diagram.
			if (store == null) throw new ArgumentNullException("store");
			// The same store's RuleManager is used, so disabling affects only the store passed in.
			RuleManager ruleManager = store.RuleManager;
			// The design surface rules are disabled in the same order they are enabled in
			// EnableDiagramRules.
			ruleManager.DisableRule(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.FixUpDiagram));
			ruleManager.DisableRule(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.DecoratorPropertyChanged));
			ruleManager.DisableRule(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorRolePlayerChanged));
			ruleManager.DisableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemAddRule));
			ruleManager.DisableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemDeleteRule));
			ruleManager.DisableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemRolePlayerChangeRule));
			ruleManager.DisableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemRolePlayerPositionChangeRule));
			// After this call, all eight rules are off for the store until EnableDiagramRules is
			// called again.
			ruleManager.DisableRule(typeof(global::ConfigurationSectionDesigner.CompartmentItemChangeRule));
		}
		#endregion // Custom code
	}
	#region DomainModel-level Store extensions
	#endregion // DomainModel-level Store extensions
}
