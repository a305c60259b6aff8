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
	/// Serializes an instance of ConfigurationSectionGroup as "configurationSectionGroup": the
	/// attributes and the "baseClass" child of BaseConfigurationTypeSerializer, then the
	/// "configurationSectionProperties" and "configurationSectionGroupProperties" children
	/// holding its embedded properties. References to it are "configurationSectionGroupMoniker"
	/// elements with a "name" attribute.
	/// </summary>
	public class ConfigurationSectionGroupSerializer : BaseConfigurationTypeSerializer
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
		/// ConfigurationSectionGroupSerializer Constructor
		/// </summary>
		public ConfigurationSectionGroupSerializer()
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
			get { return "configurationSectionGroup"; }
		}

		/// <summary>
		/// Gets the moniker tag name.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerTagName"/>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "configurationSectionGroupMoniker"; }
		}

		/// <summary>
		/// Gets the moniker attribute name.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerAttributeName"/>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "name"; }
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
		/// Reads the child elements of ConfigurationSectionGroup after those of the base class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.ReadElements"/>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			ConfigurationSectionGroup configurationSectionGroup = element as ConfigurationSectionGroup;
			Debug.Assert(configurationSectionGroup != null, "Expecting an instance of ConfigurationSectionGroup!");

			// Base child elements are consumed first; only when the reader still sits on an
			// element are this class's own children read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, configurationSectionGroup, reader);
		}

		private static void ReadChildElements(SerializationContext serializationContext, ConfigurationSectionGroup element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Groups may appear in any order; the first unknown name returns control to the
				// caller, which reports it.
				switch (reader.LocalName)
				{
					case "configurationSectionProperties":
						// An empty group element has nothing to enumerate, so it is only stepped
						// over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationSectionGroupHasConfigurationSectionPropertiesInstances(serializationContext, element, reader);
							// Moves past the group's end tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					case "configurationSectionGroupProperties":
						// An empty group element has nothing to enumerate, so it is only stepped
						// over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationSectionGroupHasConfigurationSectionGroupPropertiesInstances(serializationContext, element, reader);
							// Moves past the group's end tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					default:
						return;
				}
			}
		}

		private static void ReadConfigurationSectionGroupHasConfigurationSectionPropertiesInstances(SerializationContext serializationContext, ConfigurationSectionGroup element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionProperty.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for ConfigurationSectionProperty!");
				// The child is first tried as a section property; any other tag may be the long form
				// of the link itself.
				ConfigurationSectionProperty instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionProperty;
				if (instance != null)
				{
					new ConfigurationSectionGroupHasConfigurationSectionProperties(element.Partition, new RoleAssignment(ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId, element), new RoleAssignment(ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId, instance));
					// The serializer is fetched again for the actual class of the new instance.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					Type t = typeof(ConfigurationSectionGroupHasConfigurationSectionProperties);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionGroupHasConfigurationSectionProperties.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationSectionGroupHasConfigurationSectionProperties!");
					// Long-form link: it is attached to this element as its owning role player.
					ConfigurationSectionGroupHasConfigurationSectionProperties link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionGroupHasConfigurationSectionProperties;
					if (link != null)
					{
						// A plain link class should appear in short form; a warning is recorded
						// but loading continues.
						if (link.GetType() == t)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, t);
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId, element);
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

		private static void ReadConfigurationSectionGroupHasConfigurationSectionGroupPropertiesInstances(SerializationContext serializationContext, ConfigurationSectionGroup element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionGroupProperty.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for ConfigurationSectionGroupProperty!");
				// The child is first tried as a section group property; any other tag may be the long form
				// of the link itself.
				ConfigurationSectionGroupProperty instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionGroupProperty;
				if (instance != null)
				{
					new ConfigurationSectionGroupHasConfigurationSectionGroupProperties(element.Partition, new RoleAssignment(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId, element), new RoleAssignment(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId, instance));
					// The serializer is fetched again for the actual class of the new instance.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					Type t = typeof(ConfigurationSectionGroupHasConfigurationSectionGroupProperties);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationSectionGroupHasConfigurationSectionGroupProperties!");
					// Long-form link: it is attached to this element as its owning role player.
					ConfigurationSectionGroupHasConfigurationSectionGroupProperties link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionGroupHasConfigurationSectionGroupProperties;
					if (link != null)
					{
						// A plain link class should appear in short form; a warning is recorded
						// but loading continues.
						if (link.GetType() == t)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, t);
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId, element);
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
						ConfigurationSectionGroupSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionGroupSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates an instance of ConfigurationSectionGroup; Read then sets the properties present in the file.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>The new element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new ConfigurationSectionGroup(partition, new PropertyAssignment[0]);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionGroup.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationSectionGroup!");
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
						ConfigurationSectionGroupSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionGroupSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates a moniker to a ConfigurationSectionGroup from the name attribute; it is resolved once the whole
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
			// A reference without its name attribute cannot be resolved.
			if (string.IsNullOrEmpty(monikerAsString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relationshipSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			Moniker myMoniker = relationshipSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, ConfigurationSectionGroup.DomainClassId, monikerAsString, partition.Store);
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
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionGroup.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationSectionGroup!");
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

			// The moniker text comes from the relationship serializer so it matches what
			// MonikerizeReference resolves when the file is read back.
			string nameAsMoniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			Debug.Assert(!string.IsNullOrEmpty(nameAsMoniker));

			writer.WriteStartElement(this.MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, nameAsMoniker);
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
		/// Writes the child elements of ConfigurationSectionGroup after those of the base class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteElements"/>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			ConfigurationSectionGroup configurationSectionGroup = element as ConfigurationSectionGroup;
			Debug.Assert(configurationSectionGroup != null, "Expecting an instance of ConfigurationSectionGroup!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, configurationSectionGroup, writer);
		}

		private static void WriteChildElements(SerializationContext serializationContext, ConfigurationSectionGroup element, XmlWriter writer)
		{
			ReadOnlyCollection<ConfigurationSectionGroupHasConfigurationSectionProperties> linksToInstances = DomainRoleInfo.GetElementLinks<ConfigurationSectionGroupHasConfigurationSectionProperties>(element, ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId);
			// The group element is written only when there is at least one link.
			if (!serializationContext.Result.Failed && linksToInstances.Count > 0)
			{
				writer.WriteStartElement("configurationSectionProperties");
				Type type = typeof(ConfigurationSectionGroupHasConfigurationSectionProperties);
				foreach (ConfigurationSectionGroupHasConfigurationSectionProperties link in linksToInstances)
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
						ModelElement childElement = link.ConfigurationSectionProperty;
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				// Closed even when the loop broke on failure, keeping the output balanced.
				writer.WriteEndElement();
			}
			ReadOnlyCollection<ConfigurationSectionGroupHasConfigurationSectionGroupProperties> linksToSectionGroupProperties = DomainRoleInfo.GetElementLinks<ConfigurationSectionGroupHasConfigurationSectionGroupProperties>(element, ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId);
			// The group element is written only when there is at least one link.
			if (!serializationContext.Result.Failed && linksToSectionGroupProperties.Count > 0)
			{
				writer.WriteStartElement("configurationSectionGroupProperties");
				Type type = typeof(ConfigurationSectionGroupHasConfigurationSectionGroupProperties);
				foreach (ConfigurationSectionGroupHasConfigurationSectionGroupProperties link in linksToSectionGroupProperties)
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
						ModelElement childElement = link.ConfigurationSectionGroupProperty;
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
		/// Calculate a qualified reference name to an instance: its name under the qualified name
		/// of the owning model, e.g. "/{parent}/Name"; "/Name" when there is none.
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
			ConfigurationSectionGroup configurationSectionGroup = element as ConfigurationSectionGroup;
			Debug.Assert(configurationSectionGroup != null, "Expecting an instance of ConfigurationSectionGroup!");
			string monikerTerm = configurationSectionGroup.Name;
			string qualifier = null;
			ModelElement parent = configurationSectionGroup.ConfigurationSectionModel;
			if (parent != null)
			{
				DomainClassXmlSerializer dcSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for " + parent.GetDomainClass().Name + "!");
				qualifier = dcSerializer.CalculateQualifiedName(directory, parent);
			}
			if (string.IsNullOrEmpty(qualifier))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", monikerTerm);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(qualifier))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerTerm);
			}
			else
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, monikerTerm);
			}
		}

		/// <summary>
		/// Get the qualifier portion of the moniker: that of the owning model, or an empty string
		/// when there is none.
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
			ConfigurationSectionGroup configurationSectionGroup = element as ConfigurationSectionGroup;
			Debug.Assert(configurationSectionGroup != null, "Expecting an instance of ConfigurationSectionGroup!");
			ModelElement parent = configurationSectionGroup.ConfigurationSectionModel;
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
