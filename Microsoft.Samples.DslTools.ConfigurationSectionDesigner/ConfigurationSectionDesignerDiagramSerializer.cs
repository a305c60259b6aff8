namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	using System;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Drawing.Drawing2D;
	using System.Drawing.Design;
	using System.Globalization;
	using System.IO;
	using System.IO.IsolatedStorage;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.Schema;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>DiagramSerializer for ConfigurationSectionDesignerDiagram.</summary>
	public class ConfigurationSectionDesignerDiagramSerializer : DiagramSerializer
	{
		/// <summary>Dictionary for looking up the derived classes.</summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		
		/// <summary>Dictionary for looking up the monikers' derived classes.</summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>ConfigurationSectionDesignerDiagramSerializer Constructor.</summary>
		public ConfigurationSectionDesignerDiagramSerializer()
		{
		}

		/// <summary>XML tag name for this class.</summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return @"minimalLanguageDiagram";
			}
		}

		/// <summary>XML tag name for the moniker.</summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return @"minimalLanguageDiagramMoniker";
			}
		}

		/// <summary>Name of the XML moniker attribute.</summary>
		/// <remarks>This class is the serializer of a root element.</remarks>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return @"Id";
			}
		}

		/// <summary>Read the ConfigurationSectionDesignerDiagram for this tag.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ConfigurationSectionDesignerDiagram instance to be deserialized.</param>
		/// <param name="reader">XmlReader to read the serialized data from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}

			// read the attributes as properties
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// handle the element child elements
			if (false == serializationContext.Result.Failed && false == reader.IsEmptyElement)
			{
				// Skip the element tag
				SerializationUtilities.SkipToFirstChild(reader);

				// Read the child elements
				while (false == serializationContext.Result.Failed && false == reader.EOF && XmlNodeType.Element == reader.NodeType)
				{
					this.ReadElements(serializationContext, element, reader);

					// If ReadElements stops on an element it did not consume, that element is
					// reported and skipped. This keeps the loop advancing and prevents it from
					// spinning on the same node.
					if (false == serializationContext.Result.Failed && false == reader.EOF && XmlNodeType.Element == reader.NodeType)
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Skip past the closing tag
			SerializationUtilities.Skip(reader);
		}
		/// <summary>Creates an instance of the XML element that this serializer handles.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader from which to read data.</param>
		/// <param name="partition">Partition to create the element in.</param>
		/// <returns>The new element, or null on failure.</returns>
		/// <remarks>If this serializer is handling one or more dsl domain classes as subclasses, then
		/// this should return the correct instance based on the tag and default class.</remarks>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}
			if (null == partition)
			{
				throw new ArgumentNullException("partition");
			}

			ModelElement element = null;
			if (false == serializationContext.Result.Failed && false == reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				string nameInXml = reader.LocalName;
				if (0 == string.Compare(nameInXml, this.XmlTagName, StringComparison.CurrentCulture))
				{
					// This is the type requested, so just call the default implementation for creating the instance
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// This might be for a subclass.  Go check
					if (this.derivedClasses == null)
					{
						// The table is built once, on the first tag that does not match, and
						// reused for every later read by this serializer instance. Descendants
						// registered after that point are not picked up.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainInfo = null;
					// Subclass tags map to their own serializer, cast to this type. A descendant
					// whose serializer is not a ConfigurationSectionDesignerDiagramSerializer
					// makes the cast yield null, so the next line would throw; descendants must
					// keep a serializer derived from this class.
					if (this.derivedClasses.TryGetValue(nameInXml, out domainInfo) && domainInfo != null)
					{
						ConfigurationSectionDesignerDiagramSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainInfo.Id) as ConfigurationSectionDesignerDiagramSerializer;
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		/// <summary>Create a new instance of ConfigurationSectionDesignerDiagram.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">Partition in which to create the instance.</param>
		/// <returns>New ConfigurationSectionDesignerDiagram instance, or null on failure.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// get the required attributes which have not already been handled
			string currentAttribute;

			currentAttribute = reader.GetAttribute("Id");
			Guid idAsGuid;
			try
			{
				// A missing Id is not fatal. A fresh Guid is generated and reported so the rest of
				// the diagram can still load, but anything in the file that referred to the old Id
				// will no longer resolve.
				if (string.IsNullOrEmpty(currentAttribute))
				{
					// report the missing value, but continue as we want to recover as much as we can
					idAsGuid = Guid.NewGuid();
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idAsGuid);
				}
				else
				{
					// A malformed Id throws FormatException or OverflowException. The catches
					// below report it as an invalid property and the method returns null instead
					// of propagating.
					idAsGuid = new Guid(currentAttribute);
				}

				return new ConfigurationSectionDesignerDiagram(
					partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, idAsGuid));
			}
			catch (ArgumentNullException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), currentAttribute);
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), currentAttribute);
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), currentAttribute);
			}
			return null;
		}

		/// <summary>Construct the derived class lookup table.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory to look up the domain class.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys use the current culture, the same as the tag comparison in TryCreateInstance,
			// so lookups and direct matches agree. Two descendants with the same XML tag make Add
			// throw ArgumentException.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionDesignerDiagram.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = classInfo.AllDescendants;
			if (null != descendants)
			{
				foreach (DomainClassInfo currentInfo in descendants)
				{
					Type implementationClass = currentInfo.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are left out. A tag
					// naming an abstract class falls through and TryCreateInstance returns null.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(currentInfo.Id);
						if (null != serializer)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								this.derivedClasses.Add(xmlTagName, currentInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>Create a new instance of a moniker.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">ModelElement which is the source of the relationship including this moniker.</param>
		/// <param name="relDomainClassId">Guid to identify the relationship.</param>
		/// <param name="partition">Partition in which to create the instance.</param>
		/// <returns>New Moniker instance for a ConfigurationSectionDesignerDiagram, or null on failure.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}
			if (null == sourceRolePlayer)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (null == partition)
			{
				throw new ArgumentNullException("partition");
			}

			Moniker moniker = null;
			if (false == serializationContext.Result.Failed && false == reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				string nameInXml = reader.LocalName;
				if (0 == string.Compare(nameInXml, this.MonikerTagName, StringComparison.CurrentCulture))
				{
					// This is the type requested, so just call the default implementation for creating the instance
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// This might be for a subclass. Go check
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo domainInfo = null;
					if (this.derivedClassMonikers.TryGetValue(nameInXml, out domainInfo) && domainInfo != null)
					{
						ConfigurationSectionDesignerDiagramSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainInfo.Id) as ConfigurationSectionDesignerDiagramSerializer;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		/// <summary>Create a new moniker instance.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">ModelElement which is the source of the relationship including this moniker.</param>
		/// <param name="relDomainClassId">Guid to identify the relationship.</param>
		/// <param name="partition">Partition in which to create the instance.</param>
		/// <returns>New Moniker instance for a ConfigurationSectionDesignerDiagram, or null on failure.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute is unescaped before checking, so a value that is empty after
			// unescaping is reported as a missing moniker rather than as an invalid Guid.
			string currentAttribute = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(currentAttribute))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
			}
			else
			{
				try
				{
					Guid monikerId = new Guid(currentAttribute);
					// The Guid is parsed and then reformatted in "D" form, so any accepted Guid
					// spelling becomes the same key. For example "{AAAAAAAA-...}" and
					// "aaaaaaaa-..." both become the lowercase hyphenated form that
					// CalculateQualifiedName writes, and the moniker resolves against it.
					currentAttribute = monikerId.ToString("D", CultureInfo.CurrentCulture);
					Moniker moniker = new Moniker(new MonikerKey(currentAttribute, relDomainClassId, ConfigurationSectionDesignerDiagram.DomainClassId, partition.Store), partition.Store);
					moniker.Location = serializationContext.Location;
					// Line and column are recorded only when the reader tracks positions, so
					// unresolved-moniker messages can point into the file. Otherwise they stay at
					// their defaults.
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
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), currentAttribute);
				}
				catch (OverflowException)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), currentAttribute);
				}
			}
			return null;
		}

		/// <summary>Construct the derived class monikers lookup table.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory to look up the domain class.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the element table, abstract descendants are not filtered here, because a
			// moniker only refers to an existing element and never creates one. A duplicate
			// moniker tag makes Add throw.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionDesignerDiagram.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = classInfo.AllDescendants;
			if (null != descendants)
			{
				foreach (DomainClassInfo currentInfo in descendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(currentInfo.Id);
					if (null != serializer)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							this.derivedClassMonikers.Add(tagName, currentInfo);
						}
					}
				}
			}
		}

		/// <summary>Writes a moniker for a ConfigurationSectionDesignerDiagram as an element.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ConfigurationSectionDesignerDiagram instance to be serialized.</param>
		/// <param name="writer">XmlWriter to write serialized data to.</param>
		/// <param name="sourceRolePlayer">ModelElement which is the source of the relationship including this moniker.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for serializer of the relationship including this moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (null == writer)
			{
				throw new ArgumentNullException("writer");
			}
			if (null == sourceRolePlayer)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (null == relSerializer)
			{
				throw new ArgumentNullException("relSerializer");
			}

			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);

			// Write the moniker tag
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		/// <summary>Write ConfigurationSectionDesignerDiagram as a root element.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ConfigurationSectionDesignerDiagram to be serialized.</param>
		/// <param name="writer">XmlWriter to write serialized data to.</param>
		/// <param name="rootElementSettings">RootElementSettings instance containing settings to use writing this root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (null == writer)
			{
				throw new ArgumentNullException("writer");
			}

			if (null != rootElementSettings && 
				!string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A target namespace is written only when the settings give one. Without it the
				// root element has no namespace, so ReadRootElement finds no namespace on reading
				// and skips schema validation.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (null != rootElementSettings &&
				rootElementSettings.Version != null)
			{
				// Version.ToString(4) requires all four components. A Version built with fewer
				// components, such as "1.0", makes it throw ArgumentException.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// The Id is always written in "D" form so it matches the key produced by
			// CalculateQualifiedName and the monikers that refer to this diagram.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are skipped if writing the attributes failed, but the end tag below
			// is still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>Calculate the qualifier name or key to be used for this element.</summary>
		/// <param name="directory">DomainXmlSerializerDirectory to look up serializers.</param>
		/// <param name="element">ModelElement instance for which a name is required.</param>
		/// <returns>Unique name (or key) for the provided element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (null == directory)
			{
				throw new ArgumentNullException("directory");
			}

			if (null == element)
			{
				throw new ArgumentNullException("element");
			}

			// As we're a diagram, use the Id as the key
			ConfigurationSectionDesignerDiagram diagram = element as ConfigurationSectionDesignerDiagram;
			// The cast is not checked, so an element that is not a
			// ConfigurationSectionDesignerDiagram makes this line throw NullReferenceException.
			// Diagrams are keyed only by Id, with no qualifier prefix.
			return diagram.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>Determine the qualifier to be used for the XML at this level.</summary>
		/// <param name="directory">DomainXmlSerializerDirectory to look up serializers.</param>
		/// <param name="element">ModelElement to get the qualifier for.</param>
		/// <returns>Qualifier for the passed in element when descending the XML should be one of
		/// <see cref="String.Empty"/>, <see langword="null"/>, or a value identifier.</returns>
		/// <remarks>
		/// The qualifier returned from this method determines what string should be passed to
		/// <see cref="DomainXmlSerializer.CalculateQualifiedName"/> for elements serialized
		/// under <paramref name="element"/>.
		/// </remarks>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (null == directory)
			{
				throw new ArgumentNullException("directory");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			// An empty qualifier means elements nested under a diagram build their qualified names
			// without any diagram prefix.
			return string.Empty;
		}

		/// <summary>Read the root element and schema for ConfigurationSectionDesignerDiagram.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element to serialize into.</param>
		/// <param name="reader">XmlReader for reading serialized data.</param>
		/// <param name="schemaResolver">ISchemaResolver object to resolve the schema.</param>
		public override void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, ISchemaResolver schemaResolver)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}

			// check the version
			CheckVersion(serializationContext, reader);

			// check the schema
			if (!serializationContext.Result.Failed)
			{
				if (null != schemaResolver)
				{
					string targetNamespace = reader.NamespaceURI;
					if (!string.IsNullOrEmpty(targetNamespace))
					{
						IList<string> filenames = schemaResolver.ResolveSchema(targetNamespace);
						if (null != filenames && filenames.Count > 0)
						{
							// When several schema files resolve for the namespace, the ambiguity
							// is reported and the first file is still used.
							if (filenames.Count > 1)
							{
								ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.AmbiguousSchema(serializationContext, reader, targetNamespace, filenames[0]);
							}
							XmlSchemaSet schemaSet = new XmlSchemaSet(reader.NameTable);
							// Only the first resolved schema is used.
							schemaSet.Add(targetNamespace, filenames[0]);
							XmlReaderSettings readerSettings = new XmlReaderSettings();
							// Auto conformance lets the validating reader wrap a reader that is
							// already positioned on the root element rather than at the start of
							// the document.
							readerSettings.ConformanceLevel = ConformanceLevel.Auto;
							readerSettings.ValidationType = ValidationType.Schema;
							readerSettings.Schemas = schemaSet;
							ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback eventCallback = new ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback(serializationContext);
							readerSettings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(eventCallback.Handler);
							using (XmlReader validatingReader = XmlReader.Create(reader, readerSettings))
							{
								// The handler reports positions from the validating reader, which
								// is the one that actually advances while reading.
								eventCallback.Reader = validatingReader; // Avoid Schema_DOMNotSupported for the error info
								this.Read(serializationContext, element, validatingReader);
							}
							// Return here so the document is not read a second time without
							// validation by the Read call below.
							return;
						}
						else
						{
							// A namespaced file with no matching schema is reported but still read
							// without validation.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.NoSchema(serializationContext, reader, targetNamespace);
						}
					}
				}
				// This is reached when there is no resolver, the root has no namespace, or no
				// schema was found.
				this.Read(serializationContext, element, reader);
			}
		}

		/// <summary>Check the version of the file being loaded.</summary>
		/// <param name="serializationContext">SerializationContext used for reporting errors.</param>
		/// <param name="reader">XmlReader to read the version attribute from.</param>
		private static void CheckVersion(SerializationContext serializationContext, XmlReader reader)
		{
			// load the version and compare with this model
			Version expectedVersion = new Version("1.0.0.0");
			string version = reader.GetAttribute("dslVersion");
			// A missing dslVersion attribute is accepted silently, and the file is read as if it
			// matched.
			if (null != version)
			{
				try
				{
					Version actualVersion = new Version(version);
					if (actualVersion != expectedVersion)
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.VersionMismatch(serializationContext, reader, expectedVersion, actualVersion);
					}
				}
				catch (ArgumentException)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), version);
				}
				catch (FormatException)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), version);
				}
				catch (OverflowException)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), version);
				}
			}
		}

		/// <summary>Write ConfigurationSectionDesignerDiagram as a root element.</summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ConfigurationSectionDesignerDiagram to be serialized.</param>
		/// <param name="writer">XmlWriter to write serialized data to.</param>
		public override void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (null == writer)
			{
				throw new ArgumentNullException("writer");
			}

			RootElementSettings settings = new RootElementSettings();
			// This must stay equal to expectedVersion in CheckVersion, or files saved here would
			// be reported as mismatched when they are loaded again.
			settings.Version = new Version("1.0.0.0");
			this.Write(serializationContext, element, writer, settings);
		}

		#region Nested class ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback
		/// <summary>
		/// Schema validation callback handler class registered when loading to a stream model.
		/// </summary>
		private sealed class ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback
		{
			/// <summary>SerializationContext for reporting errors.</summary>
			private SerializationContext serializationContext;
			/// <summary>XmlReader for error reporting.</summary>
			private XmlReader reader;
			
			/// <summary>ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback Constructor.</summary>
			/// <param name="serializationContext">SerializationContext to pass to the Handler callback.</param>
			internal ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback(SerializationContext serializationContext)
			{
				this.serializationContext = serializationContext;
			}
			
			/// <summary>Reader property.</summary>
			internal XmlReader Reader { [DebuggerStepThrough] set { this.reader = value; } }
			
			/// <summary>Callback handler for errors.</summary>
			/// <param name="sender">Source of the event.</param>
			/// <param name="e">Event arguments.</param>
			internal void Handler(object sender, System.Xml.Schema.ValidationEventArgs e)
			{
				// Validation errors are turned into serialization messages on the context instead
				// of being thrown by the validating reader.
				if (null != this.serializationContext)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.SchemaValidationError(this.serializationContext, this.reader, e.Message);
				}
			}
		} 
		#endregion
	}
}
