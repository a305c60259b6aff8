using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializes the root ConfigurationSectionModel as "configurationSectionModel" with its "Id",
	/// "namespace" and "xmlSchemaNamespace" attributes and the children "typeDefinitions",
	/// "configurationElements", "propertyValidators", "customTypeConverters" and "comments"
	/// holding what it embeds. References to it are "configurationSectionModelMoniker" elements
	/// with an "Id" attribute. Its qualified name is its Id, and the monikers of the elements it
	/// embeds are built under it, for example "/{Id}/ElementName".
	/// </summary>
	public class ConfigurationSectionModelSerializer : DomainClassXmlSerializer
	{
		#region Lookup tables

		/// <summary>
		/// Maps XML tag names of concrete derived classes to their domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Maps moniker tag names of derived classes to their domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructor

		/// <summary>
		/// ConfigurationSectionModelSerializer Constructor
		/// </summary>
		public ConfigurationSectionModelSerializer()
			: base()
		{
		}

		#endregion

		#region XmlSerializerBase

		/// <summary>
		/// Reset this serializer: the lookup tables are rebuilt on next use.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Reset"/>
		public override void Reset()
		{
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Gets the XML tag name.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.XmlTagName"/>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "configurationSectionModel"; }
		}

		/// <summary>
		/// Gets the moniker tag name.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerTagName"/>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "configurationSectionModelMoniker"; }
		}

		/// <summary>
		/// Gets the moniker attribute name.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerAttributeName"/>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion

		#region Read

		/// <summary>
		/// Reads the specified instance: its attributes, then its child elements. The reader is
		/// left past the element's end tag.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Read"/>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Nothing past the attributes is read once the context has failed; the final Skip
			// still runs so the reader always leaves this element.
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no children, and moving to a first child would step past it.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);

					// Read extensions
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Read child elements
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);

						// An unrecognised child is reported and then skipped so loading can go on
						// with the following siblings.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Skip to end
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the properties of ConfigurationSectionModel from the attributes of the xml element, after those of
		/// the base class. A missing attribute leaves the property at its value; one that does
		/// not convert is reported and ignored.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to be read from xml file.</param>
		/// <param name="reader">Xml reader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			ConfigurationSectionModel configurationSectionModel = element as ConfigurationSectionModel;
			Debug.Assert(configurationSectionModel != null, "Expecting an instance of ConfigurationSectionModel");
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "namespace");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationSectionModel.Namespace = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "namespace", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "xmlSchemaNamespace");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationSectionModel.XmlSchemaNamespace = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "xmlSchemaNamespace", typeof(string), valueAsString);
					}
				}
			}
		}

		/// <summary>
		/// Reads the child elements of ConfigurationSectionModel after those of the base class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.ReadElements"/>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			ConfigurationSectionModel configurationSectionModel = element as ConfigurationSectionModel;
			Debug.Assert(configurationSectionModel != null, "Expecting an instance of ConfigurationSectionModel!");

			// Base child elements are consumed first; only when the reader still sits on an
			// element are this class's own children read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, configurationSectionModel, reader);
		}

		private static void ReadChildElements(SerializationContext serializationContext, ConfigurationSectionModel element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Groups may appear in any order; the first unknown name returns control to the
				// caller, which reports it.
				switch (reader.LocalName)
				{
					case "typeDefinitions":
						// An empty group element has nothing to enumerate, so it is only stepped
						// over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationSectionModelHasTypeDefinitionsInstances(serializationContext, element, reader);
							// Moves past the group's end tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					case "configurationElements":
						// An empty group element has nothing to enumerate, so it is only stepped
						// over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationSectionModelHasConfigurationElementsInstances(serializationContext, element, reader);
							// Moves past the group's end tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					case "propertyValidators":
						// An empty group element has nothing to enumerate, so it is only stepped
						// over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationSectionModelHasPropertyValidatorsInstances(serializationContext, element, reader);
							// Moves past the group's end tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					case "customTypeConverters":
						// An empty group element has nothing to enumerate, so it is only stepped
						// over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationSectionModelHasCustomTypeConvertersInstances(serializationContext, element, reader);
							// Moves past the group's end tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					case "comments":
						// An empty group element has nothing to enumerate, so it is only stepped
						// over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationSectionModelHasCommentsInstances(serializationContext, element, reader);
							// Moves past the group's end tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					default:
						return;
				}
			}
		}

		private static void ReadConfigurationSectionModelHasTypeDefinitionsInstances(SerializationContext serializationContext, ConfigurationSectionModel element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(TypeDefinition.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for TypeDefinition!");
				// The child is first tried as a type definition; any other tag may be the long form
				// of the link itself.
				TypeDefinition instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as TypeDefinition;
				if (instance != null)
				{
					new ConfigurationSectionModelHasTypeDefinitions(element.Partition, new RoleAssignment(ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId, element), new RoleAssignment(ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId, instance));
					// The serializer is fetched again for the actual class of the new instance.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					Type t = typeof(ConfigurationSectionModelHasTypeDefinitions);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionModelHasTypeDefinitions.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationSectionModelHasTypeDefinitions!");
					// Long-form link: it is attached to this element as its owning role player.
					ConfigurationSectionModelHasTypeDefinitions link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionModelHasTypeDefinitions;
					if (link != null)
					{
						// A plain link class should appear in short form; a warning is recorded
						// but loading continues.
						if (link.GetType() == t)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, t);
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId, element);
						dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Read(serializationContext, link, reader);
					}
					else
					{
						// Skip unknown relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		private static void ReadConfigurationSectionModelHasConfigurationElementsInstances(SerializationContext serializationContext, ConfigurationSectionModel element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(BaseConfigurationType.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for BaseConfigurationType!");
				// The child is first tried as a configuration type; any other tag may be the long form
				// of the link itself.
				BaseConfigurationType instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as BaseConfigurationType;
				if (instance != null)
				{
					new ConfigurationSectionModelHasConfigurationElements(element.Partition, new RoleAssignment(ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId, element), new RoleAssignment(ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId, instance));
					// The serializer is fetched again for the actual class of the new instance.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					Type t = typeof(ConfigurationSectionModelHasConfigurationElements);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionModelHasConfigurationElements.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationSectionModelHasConfigurationElements!");
					// Long-form link: it is attached to this element as its owning role player.
					ConfigurationSectionModelHasConfigurationElements link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionModelHasConfigurationElements;
					if (link != null)
					{
						// A plain link class should appear in short form; a warning is recorded
						// but loading continues.
						if (link.GetType() == t)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, t);
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId, element);
						dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Read(serializationContext, link, reader);
					}
					else
					{
						// Skip unknown relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		private static void ReadConfigurationSectionModelHasPropertyValidatorsInstances(SerializationContext serializationContext, ConfigurationSectionModel element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(PropertyValidators.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for PropertyValidators!");
				// The child is first tried as the validator collection; any other tag may be the long form
				// of the link itself.
				PropertyValidators instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as PropertyValidators;
				if (instance != null)
				{
					new ConfigurationSectionModelHasPropertyValidators(element.Partition, new RoleAssignment(ConfigurationSectionModelHasPropertyValidators.ConfigurationSectionModelDomainRoleId, element), new RoleAssignment(ConfigurationSectionModelHasPropertyValidators.PropertyValidatorsDomainRoleId, instance));
					// The serializer is fetched again for the actual class of the new instance.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					Type t = typeof(ConfigurationSectionModelHasPropertyValidators);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionModelHasPropertyValidators.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationSectionModelHasPropertyValidators!");
					// Long-form link: it is attached to this element as its owning role player.
					ConfigurationSectionModelHasPropertyValidators link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionModelHasPropertyValidators;
					if (link != null)
					{
						// A plain link class should appear in short form; a warning is recorded
						// but loading continues.
						if (link.GetType() == t)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, t);
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationSectionModelHasPropertyValidators.ConfigurationSectionModelDomainRoleId, element);
						dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Read(serializationContext, link, reader);
					}
					else
					{
						// Skip unknown relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		private static void ReadConfigurationSectionModelHasCustomTypeConvertersInstances(SerializationContext serializationContext, ConfigurationSectionModel element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(CustomTypeConverter.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for CustomTypeConverter!");
				// The child is first tried as a custom type converter; any other tag may be the long form
				// of the link itself.
				CustomTypeConverter instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as CustomTypeConverter;
				if (instance != null)
				{
					new ConfigurationSectionModelHasCustomTypeConverters(element.Partition, new RoleAssignment(ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId, element), new RoleAssignment(ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId, instance));
					// The serializer is fetched again for the actual class of the new instance.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					Type t = typeof(ConfigurationSectionModelHasCustomTypeConverters);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionModelHasCustomTypeConverters.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationSectionModelHasCustomTypeConverters!");
					// Long-form link: it is attached to this element as its owning role player.
					ConfigurationSectionModelHasCustomTypeConverters link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionModelHasCustomTypeConverters;
					if (link != null)
					{
						// A plain link class should appear in short form; a warning is recorded
						// but loading continues.
						if (link.GetType() == t)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, t);
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId, element);
						dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Read(serializationContext, link, reader);
					}
					else
					{
						// Skip unknown relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		private static void ReadConfigurationSectionModelHasCommentsInstances(SerializationContext serializationContext, ConfigurationSectionModel element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(global::ConfigurationSectionDesigner.Comment.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for Comment!");
				// The child is first tried as a comment; any other tag may be the long form
				// of the link itself.
				global::ConfigurationSectionDesigner.Comment instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::ConfigurationSectionDesigner.Comment;
				if (instance != null)
				{
					new ConfigurationSectionModelHasComments(element.Partition, new RoleAssignment(ConfigurationSectionModelHasComments.ConfigurationSectionModelDomainRoleId, element), new RoleAssignment(ConfigurationSectionModelHasComments.CommentDomainRoleId, instance));
					// The serializer is fetched again for the actual class of the new instance.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					Type t = typeof(ConfigurationSectionModelHasComments);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionModelHasComments.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationSectionModelHasComments!");
					// Long-form link: it is attached to this element as its owning role player.
					ConfigurationSectionModelHasComments link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionModelHasComments;
					if (link != null)
					{
						// A plain link class should appear in short form; a warning is recorded
						// but loading continues.
						if (link.GetType() == t)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, t);
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationSectionModelHasComments.ConfigurationSectionModelDomainRoleId, element);
						dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Read(serializationContext, link, reader);
					}
					else
					{
						// Skip unknown relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		#endregion

		#region TryCreateInstance

		/// <summary>
		/// Attempts to create an instance from the element the reader is on; it does not move the
		/// reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>The new element, or null when the tag is neither this class's nor a derived class's.</returns>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateInstance"/>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag lookup is built on first use and kept until Reset. An unknown tag
					// leaves the result null, which lets the caller try another serializer.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo domainClass = null;
					if (this.derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ConfigurationSectionModelSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionModelSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates the ConfigurationSectionModel with the Id read from the file. A missing Id is
		/// replaced by a new one and reported; an Id that is not a Guid is reported and no element
		/// is created.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>The new element, or null.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idString = reader.GetAttribute("Id");
			try
			{
				Guid id;
				if (string.IsNullOrEmpty(idString))
				{
					id = Guid.NewGuid();
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new Guid(idString);
				}
				return new ConfigurationSectionModel(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
				return null;
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
				return null;
			}
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModel.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationSectionModel!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					// Abstract classes are never instantiated from XML, so they get no entry.
					if (!descendant.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (dcSerializer != null)
						{
							string xmlTagName = dcSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, descendant);
							}
						}
					}
				}
			}
		}

		#endregion

		#region TryCreateMonikerInstance

		/// <summary>
		/// Attempts to create a moniker from the element the reader is on.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>A Moniker, or null when the tag is no moniker tag of this class or a derived class.</returns>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateMonikerInstance"/>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			Moniker instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ConfigurationSectionModelSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionModelSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates a moniker to a ConfigurationSectionModel from its Id attribute; it is resolved once the whole file
		/// is read.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>A Moniker, or null when the Id is missing or not a Guid.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// The Id is brought to the "D" form that CalculateQualifiedName writes.
				Guid id = new Guid(monikerString);
				monikerString = id.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, ConfigurationSectionModel.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerString);
				return null;
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerString);
				return null;
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModel.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationSectionModel!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if (descendants != null)
			{
				// Abstract descendants are kept: a reference names an element without creating one.
				foreach (DomainClassInfo descendant in descendants)
				{
					DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (dcSerializer != null)
					{
						string xmlTagName = dcSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(xmlTagName));
							this.derivedClassMonikers.Add(xmlTagName, descendant);
						}
					}
				}
			}
		}

		#endregion

		#region Write

		/// <summary>
		/// Write a Moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relSerializer">Relationship xml serializer.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteMoniker"/>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");

			// The moniker is the element's Id in "D" form, which is the same form
			// CreateMonikerInstance produces when reading it back.
			string moniker = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(moniker));

			writer.WriteStartElement(this.MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, moniker);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the specified instance: start tag (with the namespace, the domain model
		/// namespaces and the dslVersion when it is the root), attributes, extensions (root only),
		/// child elements and end tag.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="rootElementSettings">RootElementSettings; null when the element is not the root.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Write"/>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");

			// Serialize any input rooted domain namespaces defined in the config file
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// The version is written as four parts, e.g. 1.0.0.0.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write the Id of the element
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for a root element.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			if (!serializationContext.Result.Failed)
			{
				// Write child elements
				this.WriteElements(serializationContext, element, writer);
			}

			// Done; the end tag is written even after a failure, so the output stays balanced.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the properties of ConfigurationSectionModel as attributes, after those of the base class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			ConfigurationSectionModel configurationSectionModel = element as ConfigurationSectionModel;
			Debug.Assert(configurationSectionModel != null, "Expecting an instance of ConfigurationSectionModel");
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationSectionModel.Namespace;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "namespace", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationSectionModel.XmlSchemaNamespace;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "xmlSchemaNamespace", propertyValue);
				}
			}
		}

		/// <summary>
		/// Writes the child elements of ConfigurationSectionModel after those of the base class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteElements"/>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			ConfigurationSectionModel configurationSectionModel = element as ConfigurationSectionModel;
			Debug.Assert(configurationSectionModel != null, "Expecting an instance of ConfigurationSectionModel!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, configurationSectionModel, writer);
		}

		private static void WriteChildElements(SerializationContext serializationContext, ConfigurationSectionModel element, XmlWriter writer)
		{
			ReadOnlyCollection<ConfigurationSectionModelHasTypeDefinitions> linksToInstances = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasTypeDefinitions>(element, ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId);
			// The group element is written only when there is at least one link.
			if (!serializationContext.Result.Failed && linksToInstances.Count > 0)
			{
				writer.WriteStartElement("typeDefinitions");
				Type type = typeof(ConfigurationSectionModelHasTypeDefinitions);
				foreach (ConfigurationSectionModelHasTypeDefinitions link in linksToInstances)
				{
					if (serializationContext.Result.Failed)
						break;
					// Links having derived types represent relationships having properties.
					if (link.GetType() != type)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, link, writer);
					}
					else
					{
						ModelElement childElement = link.TypeDefinition;
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				// Closed even when the loop broke on failure, keeping the output balanced.
				writer.WriteEndElement();
			}
			ReadOnlyCollection<ConfigurationSectionModelHasConfigurationElements> linksToConfigurationElements = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasConfigurationElements>(element, ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId);
			// The group element is written only when there is at least one link.
			if (!serializationContext.Result.Failed && linksToConfigurationElements.Count > 0)
			{
				writer.WriteStartElement("configurationElements");
				Type type = typeof(ConfigurationSectionModelHasConfigurationElements);
				foreach (ConfigurationSectionModelHasConfigurationElements link in linksToConfigurationElements)
				{
					if (serializationContext.Result.Failed)
						break;
					// Links having derived types represent relationships having properties.
					if (link.GetType() != type)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, link, writer);
					}
					else
					{
						ModelElement childElement = link.BaseConfigurationType;
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				// Closed even when the loop broke on failure, keeping the output balanced.
				writer.WriteEndElement();
			}
			ReadOnlyCollection<ConfigurationSectionModelHasPropertyValidators> linksToPropertyValidators = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(element, ConfigurationSectionModelHasPropertyValidators.ConfigurationSectionModelDomainRoleId);
			// The group element is written only when there is at least one link.
			if (!serializationContext.Result.Failed && linksToPropertyValidators.Count > 0)
			{
				writer.WriteStartElement("propertyValidators");
				Type type = typeof(ConfigurationSectionModelHasPropertyValidators);
				foreach (ConfigurationSectionModelHasPropertyValidators link in linksToPropertyValidators)
				{
					if (serializationContext.Result.Failed)
						break;
					// Links having derived types represent relationships having properties.
					if (link.GetType() != type)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, link, writer);
					}
					else
					{
						ModelElement childElement = link.PropertyValidators;
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				// Closed even when the loop broke on failure, keeping the output balanced.
				writer.WriteEndElement();
			}
			ReadOnlyCollection<ConfigurationSectionModelHasCustomTypeConverters> linksToCustomTypeConverters = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasCustomTypeConverters>(element, ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId);
			// The group element is written only when there is at least one link.
			if (!serializationContext.Result.Failed && linksToCustomTypeConverters.Count > 0)
			{
				writer.WriteStartElement("customTypeConverters");
				Type type = typeof(ConfigurationSectionModelHasCustomTypeConverters);
				foreach (ConfigurationSectionModelHasCustomTypeConverters link in linksToCustomTypeConverters)
				{
					if (serializationContext.Result.Failed)
						break;
					// Links having derived types represent relationships having properties.
					if (link.GetType() != type)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, link, writer);
					}
					else
					{
						ModelElement childElement = link.CustomTypeConverter;
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				// Closed even when the loop broke on failure, keeping the output balanced.
				writer.WriteEndElement();
			}
			ReadOnlyCollection<ConfigurationSectionModelHasComments> linksToComments = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasComments>(element, ConfigurationSectionModelHasComments.ConfigurationSectionModelDomainRoleId);
			// The group element is written only when there is at least one link.
			if (!serializationContext.Result.Failed && linksToComments.Count > 0)
			{
				writer.WriteStartElement("comments");
				Type type = typeof(ConfigurationSectionModelHasComments);
				foreach (ConfigurationSectionModelHasComments link in linksToComments)
				{
					if (serializationContext.Result.Failed)
						break;
					// Links having derived types represent relationships having properties.
					if (link.GetType() != type)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, link, writer);
					}
					else
					{
						ModelElement childElement = link.Comment;
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				// Closed even when the loop broke on failure, keeping the output balanced.
				writer.WriteEndElement();
			}
		}

		#endregion

		#region IMonikerSerializationBehavior Members

		/// <summary>
		/// The qualified name of the model is its Id in "D" form. It starts the qualified names
		/// of all the elements the model embeds.
		/// </summary>
		/// <param name="directory">Domain xml serializer directory.</param>
		/// <param name="element">Element.</param>
		/// <returns>The qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			ConfigurationSectionModel configurationSectionModel = element as ConfigurationSectionModel;
			Debug.Assert(configurationSectionModel != null, "Expecting an instance of ConfigurationSectionModel!");
			return configurationSectionModel.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The model has no moniker qualifier, so references to the elements under it are
		/// written with their full qualified names.
		/// </summary>
		/// <param name="directory">Domain xml serializer directory.</param>
		/// <param name="element">Element.</param>
		/// <returns>An empty string.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			return string.Empty;
		}

		#endregion
	}
}
