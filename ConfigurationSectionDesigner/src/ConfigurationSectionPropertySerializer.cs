using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializes an instance of ConfigurationSectionProperty as "configurationSectionProperty"
	/// with its "containedConfigurationSection" child holding the moniker of the configuration
	/// section it stands for. ConfigurationSectionProperty elements are not monikerizable.
	/// </summary>
	public class ConfigurationSectionPropertySerializer : DomainClassXmlSerializer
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
		/// ConfigurationSectionPropertySerializer Constructor
		/// </summary>
		public ConfigurationSectionPropertySerializer()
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
			get { return "configurationSectionProperty"; }
		}

		/// <summary>
		/// Gets the moniker tag name.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerTagName"/>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the moniker attribute name.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerAttributeName"/>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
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
		/// Reads the child elements of ConfigurationSectionProperty after those of the base class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.ReadElements"/>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			ConfigurationSectionProperty configurationSectionProperty = element as ConfigurationSectionProperty;
			Debug.Assert(configurationSectionProperty != null, "Expecting an instance of ConfigurationSectionProperty!");

			// Base child elements are consumed first; only when the reader still sits on an
			// element are this class's own children read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, configurationSectionProperty, reader);
		}

		private static void ReadChildElements(SerializationContext serializationContext, ConfigurationSectionProperty element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Groups may appear in any order; the first unknown name returns control to the
				// caller, which reports it.
				switch (reader.LocalName)
				{
					case "containedConfigurationSection":
						// An empty element carries no link and is only stepped over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationSectionPropertyHasConfigurationSectionInstance(serializationContext, element, reader);
							// Moves past the closing tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Reads one ConfigurationSectionPropertyHasConfigurationSection link: the short form is a moniker of the configuration section, the full form is the
		/// relationship element itself.
		/// </summary>
		private static void ReadConfigurationSectionPropertyHasConfigurationSectionInstance(SerializationContext serializationContext, ConfigurationSectionProperty element, XmlReader reader)
		{
			// At most one link is kept; content for a second one is skipped.
			if (DomainRoleInfo.GetElementLinks<ConfigurationSectionPropertyHasConfigurationSection>(element, ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Short form: a moniker, resolved once the whole file is read.
				DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(ConfigurationSection.DomainClassId);
				Debug.Assert(monikerSerializer != null, "Cannot find serializer for ConfigurationSection!");
				Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConfigurationSectionPropertyHasConfigurationSection.DomainClassId, element.Partition);
				if (moniker != null)
				{
					new ConfigurationSectionPropertyHasConfigurationSection(element.Partition, new RoleAssignment[] { new RoleAssignment(ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId, element), new RoleAssignment(ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId, moniker) });
					SerializationUtilities.Skip(reader);
					return;
				}

				// Full form: the relationship element, expected only for derived link classes.
				Type expectedRelationshipType = typeof(ConfigurationSectionPropertyHasConfigurationSection);
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionPropertyHasConfigurationSection.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ConfigurationSectionPropertyHasConfigurationSection!");
				ConfigurationSectionPropertyHasConfigurationSection relInstance = relationshipSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionPropertyHasConfigurationSection;
				if (relInstance != null)
				{
					if (relInstance.GetType() == expectedRelationshipType)
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, expectedRelationshipType);
					}
					DomainRoleInfo.SetRolePlayer(relInstance, ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId, element);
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
						ConfigurationSectionPropertySerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionPropertySerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates an instance of ConfigurationSectionProperty; Read then sets the properties present in the file.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>The new element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new ConfigurationSectionProperty(partition, new PropertyAssignment[0]);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionProperty.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationSectionProperty!");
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
						ConfigurationSectionPropertySerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionPropertySerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// ConfigurationSectionProperty elements are not monikerizable, so no moniker is ever created for them.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>Never returns.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			throw new NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionProperty.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationSectionProperty!");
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
			// Writing a reference to this element only records a message and writes no XML.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionProperty");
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
		/// Writes the child elements of ConfigurationSectionProperty after those of the base class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteElements"/>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			ConfigurationSectionProperty configurationSectionProperty = element as ConfigurationSectionProperty;
			Debug.Assert(configurationSectionProperty != null, "Expecting an instance of ConfigurationSectionProperty!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, configurationSectionProperty, writer);
		}

		private static void WriteChildElements(SerializationContext serializationContext, ConfigurationSectionProperty element, XmlWriter writer)
		{
			// At most one section link is written, which matches the single link read back.
			ReadOnlyCollection<ConfigurationSectionPropertyHasConfigurationSection> links = DomainRoleInfo.GetElementLinks<ConfigurationSectionPropertyHasConfigurationSection>(element, ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId);
			if (!serializationContext.Result.Failed && links.Count > 0)
			{
				ConfigurationSectionPropertyHasConfigurationSection link = links[0];
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionPropertyHasConfigurationSection.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ConfigurationSectionPropertyHasConfigurationSection!");
				writer.WriteStartElement("containedConfigurationSection");
				// A derived link class is written in full so its own data is kept; the plain link
				// is written as the moniker of its target.
				if (link.GetType() != typeof(ConfigurationSectionPropertyHasConfigurationSection))
				{
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					linkSerializer.Write(serializationContext, link, writer);
				}
				else
				{
					ModelElement target = link.ConfigurationSection;
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					Debug.Assert(targetSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
					targetSerializer.WriteMoniker(serializationContext, target, writer, element, relationshipSerializer);
				}
				writer.WriteEndElement();
			}
		}

		#endregion

		#region IMonikerSerializationBehavior Members

		/// <summary>
		/// The qualified name is that of the owning group: the property has no name of its own
		/// and is never referenced by moniker. It is empty when there is no owner.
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
			ConfigurationSectionProperty configurationSectionProperty = element as ConfigurationSectionProperty;
			Debug.Assert(configurationSectionProperty != null, "Expecting an instance of ConfigurationSectionProperty!");
			ModelElement parent = DomainClassInfo.FindEmbeddingElement(configurationSectionProperty);
			if (parent != null)
			{
				DomainClassXmlSerializer dcSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for " + parent.GetDomainClass().Name + "!");
				return dcSerializer.CalculateQualifiedName(directory, parent);
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// The moniker qualifier is that of the owning group, or an empty string when there is
		/// none.
		/// </summary>
		/// <param name="directory">Domain xml serializer directory.</param>
		/// <param name="element">Element.</param>
		/// <returns>The moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			ConfigurationSectionProperty configurationSectionProperty = element as ConfigurationSectionProperty;
			Debug.Assert(configurationSectionProperty != null, "Expecting an instance of ConfigurationSectionProperty!");
			ModelElement parent = DomainClassInfo.FindEmbeddingElement(configurationSectionProperty);
			if (parent != null)
			{
				DomainClassXmlSerializer dcSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for " + parent.GetDomainClass().Name + "!");
				return dcSerializer.GetMonikerQualifier(directory, parent);
			}
			else
			{
				return string.Empty;
			}
		}

		#endregion
	}
}
