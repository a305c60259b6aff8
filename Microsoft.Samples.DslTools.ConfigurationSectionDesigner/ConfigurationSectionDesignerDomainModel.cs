/*
 * Registers the configuration-section designer's domain model with a modeling Store and acts as
 * its factory and metadata source. The Store reads the type, property and role tables from the
 * reflection overrides, then calls CreateElement and CreateElementLink to build instances from a
 * Type plus property and role assignments. Those two factories share lazily built static
 * Type-to-index maps, so every model instance uses the same lookup tables, and both report unknown
 * types through the shared SingletonResourceManager. Copy and delete walks get cached chained
 * visitor filters from GetClosureFilter. EnableDiagramRules and DisableDiagramRules turn the eight
 * diagram-synchronising rules on or off as a group on a given Store's RuleManager.
 */
#pragma warning disable 1591 

namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Resources;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Validation;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// Domain Model ConfigurationSectionDesigner
	/// </summary>
	[DomainObjectId("5a49b528-9c4b-4130-9093-0fb5bdef29ee")]
	[DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class ConfigurationSectionDesignerDomainModel : DomainModel
	{
		#region Constructor, domain model Id

		/// <summary>
		/// ConfigurationSectionDesignerDomainModel domain model Id.
		/// </summary>
		public static readonly System.Guid DomainModelId = new System.Guid(0x5a49b528, 0x9c4b, 0x4130, 0x90, 0x93, 0xf, 0xb5, 0xbd, 0xef, 0x29, 0xee);

		/// <summary>
		/// ConfigurationSectionDesignerDomainModel Constructor.
		/// </summary>
		/// <param name="store">Store where this domain model is to reside.</param>
		public ConfigurationSectionDesignerDomainModel(Store store)
			: base(store, DomainModelId)
		{
		}

		#endregion
		#region Domain model reflection

		/// <summary>
		/// Returns the collection of classes for this domain model.
		/// </summary>
		protected override global::System.Type[] GetCustomDomainModelTypes()
		{
			// Lists the three rules that react to adding, deleting or re-pointing a
			// ConfigurationElementCollectionHasItemType link. They are reported apart from the
			// main type list, so a new rule must be added here as well as written, or the Store
			// will not know about it; unlike the diagram rules, EnableDiagramRules and
			// DisableDiagramRules never touch these three.
			return new global::System.Type[] {
					typeof(ConfigurationElementCollectionHasItemTypeAddRule),
					typeof(ConfigurationElementCollectionHasItemTypeDeleteRule),
					typeof(ConfigurationElementCollectionHasItemTypeRolePlayerChangeRule)
				};
		}

		/// <summary>
		/// Returns the collection of DomainClasses for this domain model.
		/// </summary>
		protected sealed override global::System.Type[] GetGeneratedDomainModelTypes()
		{
			// Lists 33 types in this order: eleven domain classes, eight relationships, the
			// diagram, two connectors, three shapes, then eight diagram rules. The rules from
			// FixUpDiagram onward are the same eight types that EnableDiagramRules and
			// DisableDiagramRules switch. ConfigurationProperty and TypeDefinition appear here but
			// have no entry in createElementMap, so CreateElement rejects them even though the
			// model knows them.
			return new global::System.Type[] {
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementProperty),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ExternalType),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasElementProperties),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementPropertyHasType),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributePropertyHasPropertyType),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedTypeHasLiterals),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementPropertyHasTypeConnector),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementShapeBase),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionShape),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionShape),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.FixUpDiagram),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.DecoratorPropertyChanged),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConnectorRolePlayerChanged),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.CompartmentItemAddRule),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.CompartmentItemDeleteRule),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.CompartmentItemRolePlayerChangeRule),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.CompartmentItemRolePlayerPositionChangeRule),
					typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.CompartmentItemChangeRule)
				};
		}

		/// <summary>
		/// Gets the list of properties for the domain model.
		/// </summary>
		protected sealed override DomainMemberInfo[] GetGeneratedDomainProperties()
		{
			// Returns 29 descriptors, each pairing an owning class, the property name, its
			// property-id field and its nested handler type. The name string must match the
			// property the id belongs to; adding a domain property to a class without an entry
			// here leaves the Store unaware of it. Several names repeat across classes, such as
			// Name on ConfigurationElement, ConfigurationProperty, TypeDefinition and
			// EnumerationLiteral, and are told apart only by the owning type and id.
			return new DomainMemberInfo[] {
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel), "Namespace", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel.NamespaceDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel.NamespacePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel), "XmlSchemaNamespace", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel.XmlSchemaNamespaceDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel.XmlSchemaNamespacePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel), "AutoTransformTemplates", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel.AutoTransformTemplatesDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel.AutoTransformTemplatesPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement), "Name", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.NameDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.NamePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement), "TypeName", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.TypeNameDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.TypeNamePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement), "Documentation", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.DocumentationDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.DocumentationPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement), "HasCustomChildElements", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.HasCustomChildElementsDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.HasCustomChildElementsPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement), "Namespace", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.NamespaceDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement.NamespacePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty), "DefaultValue", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.DefaultValueDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty.DefaultValuePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection), "CodeGenOptions", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection.CodeGenOptionsDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection.CodeGenOptionsPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection), "XmlSectionName", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection.XmlSectionNameDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection.XmlSectionNamePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection), "CollectionType", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection.CollectionTypeDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection.CollectionTypePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection), "XmlItemName", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection.XmlItemNameDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection.XmlItemNamePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection), "CodeGenOptions", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection.CodeGenOptionsDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection.CodeGenOptionsPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty), "Name", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.NameDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.NamePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty), "IsRequired", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.IsRequiredDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.IsRequiredPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty), "IsKey", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.IsKeyDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.IsKeyPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty), "IsDefaultCollection", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.IsDefaultCollectionDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.IsDefaultCollectionPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty), "XmlName", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.XmlNameDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.XmlNamePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty), "IsReadOnly", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.IsReadOnlyDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.IsReadOnlyPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty), "Documentation", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.DocumentationDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationProperty.DocumentationPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition), "Name", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition.NameDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition.NamePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition), "Namespace", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition.NamespaceDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TypeDefinition.NamespacePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType), "IsFlags", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType.IsFlagsDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType.IsFlagsPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType), "Documentation", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType.DocumentationDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType.DocumentationPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType), "CodeGenOptions", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType.CodeGenOptionsDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType.CodeGenOptionsPropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral), "Name", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral.NameDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral.NamePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral), "Value", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral.ValueDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral.ValuePropertyHandler)),
					new DomainMemberInfo(typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral), "Documentation", global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral.DocumentationDomainPropertyId, typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral.DocumentationPropertyHandler))
				};
		}

		/// <summary>
		/// Gets the list of relationships for the domain model.
		/// </summary>
		protected sealed override DomainRolePlayerInfo[] GetGeneratedDomainRoles()
		{
			// Returns 16 role descriptors, exactly two per relationship: the source role first,
			// then the target, each with its role id. The eight relationships here are the same
			// eight that createElementLinkMap can build. For example, ElementPropertyHasType
			// contributes an ElementProperty role and a ConfigurationElement role, so one element
			// property links to one configuration element as its type.
			return new DomainRolePlayerInfo[] {
					new DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasConfigurationElements), "ConfigurationSectionModel", ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasConfigurationElements), "ConfigurationElement", ConfigurationSectionModelHasConfigurationElements.ConfigurationElementDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationElementHasAttributeProperties), "ConfigurationElement", ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationElementHasAttributeProperties), "AttributeProperty", ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationElementCollectionHasItemType), "ConfigurationElementCollection", ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationElementCollectionHasItemType), "ConfigurationElement", ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationElementHasElementProperties), "ConfigurationElement", ConfigurationElementHasElementProperties.ConfigurationElementDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationElementHasElementProperties), "ElementProperty", ConfigurationElementHasElementProperties.ElementPropertyDomainRoleId),
					new DomainRolePlayerInfo(typeof(ElementPropertyHasType), "ElementProperty", ElementPropertyHasType.ElementPropertyDomainRoleId),
					new DomainRolePlayerInfo(typeof(ElementPropertyHasType), "ConfigurationElement", ElementPropertyHasType.ConfigurationElementDomainRoleId),
					new DomainRolePlayerInfo(typeof(AttributePropertyHasPropertyType), "AttributeProperty", AttributePropertyHasPropertyType.AttributePropertyDomainRoleId),
					new DomainRolePlayerInfo(typeof(AttributePropertyHasPropertyType), "TypeDefinition", AttributePropertyHasPropertyType.TypeDefinitionDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasTypeDefinitions), "ConfigurationSectionModel", ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId),
					new DomainRolePlayerInfo(typeof(ConfigurationSectionModelHasTypeDefinitions), "TypeDefinition", ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId),
					new DomainRolePlayerInfo(typeof(EnumeratedTypeHasLiterals), "EnumeratedType", EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId),
					new DomainRolePlayerInfo(typeof(EnumeratedTypeHasLiterals), "EnumerationLiteral", EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId)
				};
		}
		/// <summary>
		/// CreateElement overload (from Store, parameters given).
		/// </summary>
		public sealed override ModelElement CreateElement(global::Microsoft.VisualStudio.Modeling.Partition partition, global::System.Type elementType, PropertyAssignment[] propertyAssignments)
		{
			// Only elementType is checked for null here; partition and propertyAssignments go
			// straight to the chosen constructor, which decides how to treat null.
			if (elementType == null)
			{
				throw new global::System.ArgumentNullException("elementType");
			}

 			// Built on the first call and then reused for the life of the process, since the field
 			// is static and shared by every domain model instance. The map holds 15 entries
 			// although its initial capacity is 17. The integers are only switch labels: they must
 			// stay unique and each must have a matching case below.
 			if (createElementMap == null)
 			{
 				createElementMap = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(17) {
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel), 0 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement), 1 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty), 2 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection), 3 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection), 4 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementProperty), 5 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ExternalType), 6 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType), 7 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral), 8 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram), 9 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector), 10 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementPropertyHasTypeConnector), 11 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementShapeBase), 12 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionShape), 13 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionShape), 14 }
 					};
 			}

			// Receives the switch label for elementType when the lookup succeeds; the match is on
			// the exact Type, so a subclass of a listed type is not found and is rejected.
			int createElementMap_index;
			// A Type missing from the map, including ConfigurationProperty and TypeDefinition,
			// both relationship types and the eight rule types, falls into the exception below
			// rather than being created.
			if (!createElementMap.TryGetValue(elementType, out createElementMap_index))
			{
				// Formats the localized UnrecognizedElementType template from the shared resources
				// with the short type name, using the current culture, and names elementType as
				// the bad argument.
				throw new global::System.ArgumentException(global::System.String.Format(global::System.Globalization.CultureInfo.CurrentCulture, ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("UnrecognizedElementType"), elementType.Name), "elementType");
			}

			// Turns the index back into a constructor call. For example, asking for ExternalType
			// finds index 6 and reaches the case that builds a new ExternalType in the given
			// partition with the given property assignments.
			switch (createElementMap_index)
			{
				// Index 0 creates the root ConfigurationSectionModel element.
				case 0:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel(partition, propertyAssignments);
				case 1:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElement(partition, propertyAssignments);
				case 2:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributeProperty(partition, propertyAssignments);
				case 3:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSection(partition, propertyAssignments);
				case 4:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollection(partition, propertyAssignments);
				case 5:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementProperty(partition, propertyAssignments);
				// Index 6 builds an ExternalType, one of the two TypeDefinition kinds that this
				// factory can create directly.
				case 6:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ExternalType(partition, propertyAssignments);
				case 7:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedType(partition, propertyAssignments);
				case 8:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumerationLiteral(partition, propertyAssignments);
				// Indexes 9 through 14 build the diagram, connector and shape types rather than
				// domain elements; they share the same factory and partition.
				case 9:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram(partition, propertyAssignments);
				case 10:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector(partition, propertyAssignments);
				case 11:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementPropertyHasTypeConnector(partition, propertyAssignments);
				case 12:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementShapeBase(partition, propertyAssignments);
				case 13:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionShape(partition, propertyAssignments);
				case 14:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionShape(partition, propertyAssignments);
			}
			// Every index stored in createElementMap has a case above, so this line is reached
			// only if the map and the switch fall out of step.
			return null;
		}

		/// <summary>
		/// Lazily filled cache shared by all instances, mapping each creatable element Type to its
		/// switch label in CreateElement.
		/// </summary>
		private static global::System.Collections.Generic.Dictionary<global::System.Type, int> createElementMap;

		/// <summary>
		/// CreateElementLink overload (from Store, parameters given).
		/// </summary>
		public sealed override ElementLink CreateElementLink(global::Microsoft.VisualStudio.Modeling.Partition partition, global::System.Type elementLinkType, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
		{
			// The link type and its role assignments are both required; propertyAssignments is
			// passed on unchecked and may be null where the link constructor allows it.
			if (elementLinkType == null)
			{
				throw new global::System.ArgumentNullException("elementLinkType");
			}
			if (roleAssignments == null)
			{
				throw new global::System.ArgumentNullException("roleAssignments");
			}

 			// Built once on first use and shared like createElementMap, with capacity 8 matching
 			// its eight relationship entries. Each relationship listed here must also have its two
 			// roles in GetGeneratedDomainRoles.
 			if (createElementLinkMap == null)
 			{
 				createElementLinkMap = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(8) {
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements), 0 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties), 1 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType), 2 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasElementProperties), 3 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementPropertyHasType), 4 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributePropertyHasPropertyType), 5 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions), 6 },
 						{ typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedTypeHasLiterals), 7 }
 					};
 			}

			// Receives the switch label for elementLinkType; lookup is on the exact Type, so plain
			// element types and connector types passed here are rejected.
			int createElementLinkMap_index;
			// An unknown link type, such as a domain class or a shape passed by mistake, ends in
			// the exception below rather than a null result.
			if (!createElementLinkMap.TryGetValue(elementLinkType, out createElementLinkMap_index))
			{
				// Uses the UnrecognizedElementLinkType template from the shared resources, filled
				// with the short type name and formatted with the current culture.
				throw new global::System.ArgumentException(global::System.String.Format(global::System.Globalization.CultureInfo.CurrentCulture, ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("UnrecognizedElementLinkType"), elementLinkType.Name), "elementLinkType");
			}

			// Maps the index to the matching link constructor; for example,
			// EnumeratedTypeHasLiterals has index 7 and becomes a link joining an enumerated type
			// to one literal through the given role assignments.
			switch (createElementLinkMap_index)
			{
				// Index 0 links the model root to one of its configuration elements.
				case 0:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements(partition, roleAssignments, propertyAssignments);
				case 1:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties(partition, roleAssignments, propertyAssignments);
				case 2:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType(partition, roleAssignments, propertyAssignments);
				case 3:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationElementHasElementProperties(partition, roleAssignments, propertyAssignments);
				case 4:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ElementPropertyHasType(partition, roleAssignments, propertyAssignments);
				// Index 5 links an attribute property to its TypeDefinition, the counterpart of
				// ElementPropertyHasType at index 4 for element properties.
				case 5:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.AttributePropertyHasPropertyType(partition, roleAssignments, propertyAssignments);
				case 6:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasTypeDefinitions(partition, roleAssignments, propertyAssignments);
				case 7:
					return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.EnumeratedTypeHasLiterals(partition, roleAssignments, propertyAssignments);
			}
			// Every index stored in createElementLinkMap has a case above, so this line is reached
			// only if the map and the switch fall out of step.
			return null;
		}

		/// <summary>
		/// Lazily filled cache shared by all instances, mapping each relationship Type to its
		/// switch label in CreateElementLink.
		/// </summary>
		private static global::System.Collections.Generic.Dictionary<global::System.Type, int> createElementLinkMap;

		/// <summary>
		/// Gets the Resource manager for the domain model.
		/// </summary>
		public override global::System.Resources.ResourceManager ResourceManager
		{
			// Tells the debugger to step over this getter, since it only forwards to the shared
			// manager.
			[DebuggerStepThrough]
			get
			{
				// Every instance returns the same static manager, so lookups of display names and
				// error templates behave alike across all stores and partitions.
				return ConfigurationSectionDesignerDomainModel.SingletonResourceManager;
			}
		}

		/// <summary>Base name of the resource file (apropros the logical resource model).</summary>
		public const string ResourceBaseName = "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx";

		/// <summary>Singleton resource file. (The same instance is used across all partitions)</summary>
		public static global::System.Resources.ResourceManager SingletonResourceManager
		{
			// Makes the debugger step over this lazy getter when tracing resource lookups.
			[DebuggerStepThrough]
			get
			{
				// The manager is created on first access and kept for the life of the process;
				// later calls return the same object.
				if (resourceManager == null)
				{
					// Reads resources under ResourceBaseName from the assembly that defines this
					// class, so the resource file must be embedded in that same assembly under
					// that base name.
					resourceManager = new global::System.Resources.ResourceManager(ResourceBaseName, typeof(ConfigurationSectionDesignerDomainModel).Assembly);
				}
				return resourceManager;
			}
		}

		/// <summary>
		/// Backing field for SingletonResourceManager; it stays null until the first access.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceManager;

		/// <summary>
		/// Returns an IElementVisitorFilter for pruning a traversal either for Copy or Delete.
		/// Normally, a filter is specified either to the DirectedWalker constructor or to the
		/// ModelElement.Walk method call. However, ModelElement.Copy and ModelElement.Delete use the
		/// filter provided by this method because the traversal needs to be pruned on a per domain
		/// class basis. If you do not use these methods or otherwise need domain specific pruning, you
		/// can safely return null (the default) from this method.
		/// </summary>
		/// <param name="type">Traversal type</param>
		/// <param name="rootElements">Elements to copy.</param>
		/// <returns></returns>
		public override IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements)
		{
			// Only copy and delete walks get this model's own filters; any other closure type is
			// left to the base DomainModel.
			switch (type)
			{
				// Returns the shared, cached copy filter; rootElements is not used when choosing
				// it.
				case ClosureType.CopyClosure:
					return CopyClosure;
				// Returns the shared, cached delete filter; like the copy case, it does not depend
				// on rootElements.
				case ClosureType.DeleteClosure:
					return DeleteClosure;
				default:
					// Hands any other closure type to the base implementation, along with the root
					// elements.
					return base.GetClosureFilter(type, rootElements);
			}
		}

		/// <summary>
		/// Returns the closure filter for the Copy closure.
		/// </summary>
		private static IElementVisitorFilter CopyClosure
		{
			// Builds the chained filter on first use and returns the same instance afterwards.
			get
			{
				// Checks for a cached filter, so repeated copy operations reuse one filter chain
				// instead of building a new one each time.
				if (copyClosure == null)
				{
					// Combines the filters below in one chaining filter, so a copy walk is pruned
					// by both this model's rules and the diagram surface's rules.
					ChainingElementVisitorFilter filter = new ChainingElementVisitorFilter();
					// Added first, so this model's copy rules come ahead of the design-surface
					// copy rules in the chain.
					filter.AddFilter(new ConfigurationSectionDesignerCopyClosure());
					// Adds the design-surface copy rules so diagram elements are handled during
					// the same walk.
					filter.AddFilter(new CoreDesignSurfaceCopyClosure());
					// Caches the chain in the static field, shared by every instance of this
					// domain model.
					copyClosure = filter;
				}
				// Returns the cached chain, either just built or from an earlier call.
				return copyClosure;
			}
		}
		/// <summary>
		/// Returns the closure filter for the Delete closure.
		/// </summary>
		private static IElementVisitorFilter DeleteClosure
		{
			// Builds the delete filter on first use and returns the same instance afterwards; it
			// is stored in removeClosure.
			get
			{
				// Checks removeClosure, the field that holds the delete filter.
				if (removeClosure == null)
				{
					// Joins this model's delete rules with the design surface's delete rules into
					// one filter.
					ChainingElementVisitorFilter filter = new ChainingElementVisitorFilter();
					// Added first, ahead of the design-surface delete rules, mirroring the order
					// used for copying.
					filter.AddFilter(new ConfigurationSectionDesignerDeleteClosure());
					// Adds the design-surface delete rules so diagram parts are handled in the
					// same delete walk.
					filter.AddFilter(new CoreDesignSurfaceDeleteClosure());
					// Stores the delete chain in removeClosure; the DeleteClosure property reads
					// it from here.
					removeClosure = filter;
				}
				// Returns the cached delete chain.
				return removeClosure;
			}
		}

		/// <summary>
		/// Cache for CopyClosure, shared by all instances and filled on first use.
		/// </summary>
		private static IElementVisitorFilter copyClosure;
		/// <summary>
		/// Cache for DeleteClosure, shared by all instances and filled on first use.
		/// </summary>
		private static IElementVisitorFilter removeClosure;

		#endregion

		#region Diagram rule helpers
		/// <summary>
		/// Enables the rules on the domain model's diagram that specifically deal with updating the diagram when the model changes.
		/// This includes fixing up the diagram when the domain model changes, and also making sure all the elements on the diagram
		/// are properly shown.
		/// You can use the diagram without enabling these rules, but you will need to ensure that the diagram is updated yourself.
		/// One way of doing this is by using the Fixup process on the diagram and its elements (see
		/// DslDiagrams.FixupDiagram.FixupAllLinkedElements).
		/// </summary>
		/// <param name="store">The store for which the diagram rules are to be enabled.</param>
		public static void EnableDiagramRules(Store store)
		{
			// A null store is rejected before any rule changes, so a failed call leaves no rule
			// half-enabled.
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			// Rules are switched per Store through its RuleManager, so enabling them on one store
			// does not affect another.
			RuleManager ruleManager = store.RuleManager;
			// Enables the same eight rule types that close GetGeneratedDomainModelTypes, in that
			// list's order; a new diagram rule needs a line here and a matching line in
			// DisableDiagramRules.
			ruleManager.EnableRule(typeof(FixUpDiagram));
			// Enables the rule for decorator property changes, along with the fix-up and connector
			// rules.
			ruleManager.EnableRule(typeof(DecoratorPropertyChanged));
			ruleManager.EnableRule(typeof(ConnectorRolePlayerChanged));
			ruleManager.EnableRule(typeof(CompartmentItemAddRule));
			ruleManager.EnableRule(typeof(CompartmentItemDeleteRule));
			ruleManager.EnableRule(typeof(CompartmentItemRolePlayerChangeRule));
			ruleManager.EnableRule(typeof(CompartmentItemRolePlayerPositionChangeRule));
			// Enables the last compartment rule; the three
			// ConfigurationElementCollectionHasItemType rules from GetCustomDomainModelTypes are
			// not touched.
			ruleManager.EnableRule(typeof(CompartmentItemChangeRule));
		}

		/// <summary>
		/// Disables the rules on the domain model's diagram that specifically deal with updating the diagram when the model changes.
		/// This includes fixing up the diagram when the domain model changes, and also making sure all the elements on the diagram
		/// are properly shown.
		/// You can use the diagram without enabling these rules, but you will need to ensure that the diagram is updated yourself.
		/// One way of doing this is by using the Fixup process on the diagram and its elements (see
		/// DslDiagrams.FixupDiagram.FixupAllLinkedElements).
		/// </summary>
		/// <param name="store">The store for which the diagram rules are to be disabled.</param>
		public static void DisableDiagramRules(Store store)
		{
			// A null store is rejected before any rule changes, so a failed call leaves no rule
			// half-disabled.
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}
			// Uses the given store's RuleManager, so disabling applies to that store only.
			RuleManager ruleManager = store.RuleManager;
			// Disables exactly the eight rule types that EnableDiagramRules enables, in the same
			// order, so the two methods stay mirror images.
			ruleManager.DisableRule(typeof(FixUpDiagram));
			// Disables the decorator rule, which stops decorator property changes from being
			// handled while the rules are off.
			ruleManager.DisableRule(typeof(DecoratorPropertyChanged));
			ruleManager.DisableRule(typeof(ConnectorRolePlayerChanged));
			ruleManager.DisableRule(typeof(CompartmentItemAddRule));
			ruleManager.DisableRule(typeof(CompartmentItemDeleteRule));
			ruleManager.DisableRule(typeof(CompartmentItemRolePlayerChangeRule));
			ruleManager.DisableRule(typeof(CompartmentItemRolePlayerPositionChangeRule));
			// Disables the last compartment rule; the three collection item-type rules stay as
			// they were.
			ruleManager.DisableRule(typeof(CompartmentItemChangeRule));
		}
		#endregion
	}
}
#pragma warning restore 1591
