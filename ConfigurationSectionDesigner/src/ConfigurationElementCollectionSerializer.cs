using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializes an instance of ConfigurationElementCollection as
	/// "configurationElementCollection": the attributes and children of
	/// ConfigurationElementSerializer, then "collectionType", "xmlItemName", "codeGenOptions",
	/// "addItemName", "removeItemName", "clearItemsName" and "useHashForElementKey", and the
	/// "itemType" child holding the moniker of the item type. References to it are
	/// "configurationElementCollectionMoniker" elements with a "name" attribute.
	/// </summary>
	public class ConfigurationElementCollectionSerializer : ConfigurationElementSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConfigurationElementCollectionSerializer()
		{
		}

		#region XmlSerializerBase

		/// <summary>
		/// Reset this serializer.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Reset"/>
		public override void Reset()
		{
			// The lookup tables are rebuilt on next use.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Gets the XML tag name.
		/// </summary>
		/// <value>The XML tag name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.XmlTagName"/>
		public override string XmlTagName { [DebuggerStepThrough] get { return "configurationElementCollection"; } }

		/// <summary>
		/// Gets the moniker tag name.
		/// </summary>
		/// <value>The moniker tag name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerTagName"/>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "configurationElementCollectionMoniker"; } }

		/// <summary>
		/// Gets the moniker attribute name.
		/// </summary>
		/// <value>The moniker attribute name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerAttributeName"/>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "name"; } }

		#endregion

		#region Read

		/// <summary>
		/// Reads the properties of ConfigurationElementCollection from the attributes of the xml element, after those of
		/// the base classes. A value that does not convert is reported and ignored.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to be read from xml file.</param>
		/// <param name="reader">Xml reader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			ConfigurationElementCollection configurationElementCollection = element as ConfigurationElementCollection;
			Debug.Assert(configurationElementCollection != null, "Expecting an instance of ConfigurationElementCollection");
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "collectionType");
				if (valueAsString != null)
				{
					CollectionTypes value;
					if (SerializationUtilities.TryGetValue<CollectionTypes>(serializationContext, valueAsString, out value))
					{
						configurationElementCollection.CollectionType = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "collectionType", typeof(CollectionTypes), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "xmlItemName");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationElementCollection.XmlItemName = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "xmlItemName", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "codeGenOptions");
				if (valueAsString != null)
				{
					ConfigurationElementCollectionCodeGenOptions value;
					if (SerializationUtilities.TryGetValue<ConfigurationElementCollectionCodeGenOptions>(serializationContext, valueAsString, out value))
					{
						configurationElementCollection.CodeGenOptions = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "codeGenOptions", typeof(ConfigurationElementCollectionCodeGenOptions), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "addItemName");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationElementCollection.AddItemName = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "addItemName", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "removeItemName");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationElementCollection.RemoveItemName = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "removeItemName", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "clearItemsName");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationElementCollection.ClearItemsName = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "clearItemsName", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "useHashForElementKey");
				if (valueAsString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, valueAsString, out value))
					{
						configurationElementCollection.UseHashForElementKey = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "useHashForElementKey", typeof(bool), valueAsString);
					}
				}
			}
		}

		/// <summary>
		/// Reads the child elements of ConfigurationElementCollection after those of the base classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			ConfigurationElementCollection configurationElementCollection = element as ConfigurationElementCollection;
			Debug.Assert(configurationElementCollection != null, "Expecting an instance of ConfigurationElementCollection!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, configurationElementCollection, reader);
		}

		private static void ReadChildElements(SerializationContext serializationContext, ConfigurationElementCollection element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Any other child is left in place for Read to report.
				if (string.Compare(reader.LocalName, "itemType", StringComparison.CurrentCulture) == 0)
				{
					// An empty "itemType" carries no link and is only stepped over.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.SkipToFirstChild(reader);
						ReadConfigurationElementCollectionHasItemTypeInstance(serializationContext, element, reader);
						// Moves past the closing "itemType" tag.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Reads one ConfigurationElementCollectionHasItemType link: the short form is a moniker
		/// of the item type, the full form is the relationship element itself.
		/// </summary>
		private static void ReadConfigurationElementCollectionHasItemTypeInstance(SerializationContext serializationContext, ConfigurationElementCollection element, XmlReader reader)
		{
			// A collection has one item type; content for a second one is skipped.
			if (DomainRoleInfo.GetElementLinks<ConfigurationElementCollectionHasItemType>(element, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Short form: a moniker of the item type, resolved once the whole file is read.
				DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(ConfigurationElement.DomainClassId);
				Debug.Assert(monikerSerializer != null, "Cannot find serializer for ConfigurationElement!");
				Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConfigurationElementCollectionHasItemType.DomainClassId, element.Partition);
				if (moniker != null)
				{
					new ConfigurationElementCollectionHasItemType(element.Partition, new RoleAssignment[] { new RoleAssignment(ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId, element), new RoleAssignment(ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId, moniker) });
					SerializationUtilities.Skip(reader);
					return;
				}

				// Full form: the relationship element, expected only for derived link classes.
				Type expectedRelationshipType = typeof(ConfigurationElementCollectionHasItemType);
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ConfigurationElementCollectionHasItemType.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ConfigurationElementCollectionHasItemType!");
				ConfigurationElementCollectionHasItemType relInstance = relationshipSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationElementCollectionHasItemType;
				if (relInstance != null)
				{
					if (relInstance.GetType() == expectedRelationshipType)
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, expectedRelationshipType);
					}
					DomainRoleInfo.SetRolePlayer(relInstance, ConfigurationElementCollectionHasItemType.ConfigurationElementCollectionDomainRoleId, element);
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(relInstance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + relInstance.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, relInstance, reader);
					return;
				}

				// Neither a moniker nor a relationship: skipped, and the next sibling is tried.
				SerializationUtilities.Skip(reader);
			}
		}

		#endregion

		#region TryCreateInstance

		/// <summary>
		/// Attempts to create an instance with the specified serializationContext, reader, and partition.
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
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag lookup is built on first use and kept until Reset.
					if (this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo domainClass = null;
					if (this.derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ConfigurationElementCollectionSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationElementCollectionSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates an instance of ConfigurationElementCollection; Read then sets the properties present in the file.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>The new element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new ConfigurationElementCollection(partition);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationElementCollection.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationElementCollection!");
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
					instance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ConfigurationElementCollectionSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationElementCollectionSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates a moniker to a ConfigurationElementCollection from the name attribute; it is resolved once the whole
		/// file is read.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>A Moniker, or null when the name is missing.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerAsString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relationshipSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			Moniker myMoniker = relationshipSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, ConfigurationElementCollection.DomainClassId, monikerAsString, partition.Store);
			// Location, line and column let an unresolved reference be reported at its place.
			myMoniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				myMoniker.Line = lineInfo.LineNumber;
				myMoniker.Column = lineInfo.LinePosition;
			}
			return myMoniker;
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationElementCollection.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationElementCollection!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if (descendants != null)
			{
				// Abstract descendants are kept: a reference names an element without creating one.
				foreach (DomainClassInfo descendant in descendants)
				{
					DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (dcSerializer != null)
					{
						string monikerTagName = dcSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}

		#endregion

		#region Write

		/// <summary>
		/// Writes the properties of ConfigurationElementCollection as attributes, after those of the base classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			ConfigurationElementCollection configurationElementCollection = element as ConfigurationElementCollection;
			Debug.Assert(configurationElementCollection != null, "Expecting an instance of ConfigurationElementCollection");
			if (!serializationContext.Result.Failed)
			{
				CollectionTypes propertyValue = configurationElementCollection.CollectionType;
				string propertyValueAsString = SerializationUtilities.GetString<CollectionTypes>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "AddRemoveClearMap" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "AddRemoveClearMap") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "collectionType", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationElementCollection.XmlItemName;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "xmlItemName", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				ConfigurationElementCollectionCodeGenOptions propertyValue = configurationElementCollection.CodeGenOptions;
				string propertyValueAsString = SerializationUtilities.GetString<ConfigurationElementCollectionCodeGenOptions>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "Indexer, AddMethod, RemoveMethod" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "Indexer, AddMethod, RemoveMethod") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "codeGenOptions", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationElementCollection.AddItemName;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "addItemName", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationElementCollection.RemoveItemName;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "removeItemName", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationElementCollection.ClearItemsName;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "clearItemsName", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = configurationElementCollection.UseHashForElementKey;
				string propertyValueAsString = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "false" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "false") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "useHashForElementKey", propertyValueAsString);
					}
				}
			}
		}

		/// <summary>
		/// Writes the child elements of ConfigurationElementCollection after those of the base classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			ConfigurationElementCollection configurationElementCollection = element as ConfigurationElementCollection;
			Debug.Assert(configurationElementCollection != null, "Expecting an instance of ConfigurationElementCollection!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, configurationElementCollection, writer);
		}

		private static void WriteChildElements(SerializationContext serializationContext, ConfigurationElementCollection element, XmlWriter writer)
		{
			// At most one item type link is written, which matches the single link read back.
			ConfigurationElementCollectionHasItemType link = ConfigurationElementCollectionHasItemType.GetLinkToItemType(element);
			if (!serializationContext.Result.Failed && link != null)
			{
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ConfigurationElementCollectionHasItemType.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ConfigurationElementCollectionHasItemType!");
				writer.WriteStartElement("itemType");

				// A derived link class is written in full so its own data is kept; the plain
				// link is written as the moniker of the item type.
				if (link.GetType() != typeof(ConfigurationElementCollectionHasItemType))
				{
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					linkSerializer.Write(serializationContext, link, writer);
				}
				else
				{
					ModelElement target = link.ConfigurationElement;
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					Debug.Assert(targetSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
					targetSerializer.WriteMoniker(serializationContext, target, writer, element, relationshipSerializer);
				}
				writer.WriteEndElement();
			}
		}

		#endregion
	}
}
