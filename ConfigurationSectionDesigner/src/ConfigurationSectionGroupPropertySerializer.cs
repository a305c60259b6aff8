#pragma warning disable 1591

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializes <see cref="ConfigurationSectionGroupProperty"/> instances.
	/// </summary>
	public class ConfigurationSectionGroupPropertySerializer : Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer
	{
		#region Fields

		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion //Fields

		#region Construction

		/// <summary>
		/// Initializes an instance of this class.
		/// </summary>
		public ConfigurationSectionGroupPropertySerializer() : base()
		{
		}
		#endregion //Construction

		#region Methods

		/// <summary>
		/// Resets the serializer for use with another serialization context.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Dropping both lookup tables forces them to be rebuilt against the next context's
			// serializer directory.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion //Methods

		#region Properties

		/// <summary>
		/// Gets the XML tag name used to serialize a <see cref="ConfigurationSectionGroupProperty"/> element.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "configurationSectionGroupProperty";
			}
		}

		/// <summary>
		/// Gets the moniker tag name; <see cref="ConfigurationSectionGroupProperty"/> elements are not monikerizable.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the moniker attribute name; <see cref="ConfigurationSectionGroupProperty"/> elements are not monikerizable.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion //Properties

		#region Read

		/// <summary>
		/// Reads a <see cref="ConfigurationSectionGroupProperty"/> instance and its nested elements from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="ConfigurationSectionGroupProperty"/> instance to be deserialized.</param>
		/// <param name="reader">XML reader to use for deserialization.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// After an attribute read failure the children are not parsed, but the element is
			// still skipped so the reader stays aligned.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					
					// Extension data is read before any child elements, which matches the order in
					// which Write emits it.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Each pass must either consume an element or report and skip one. Otherwise
					// the loop would spin on the same node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// This skip runs on every path, including a failed result, and moves the reader past
			// this element's end tag. Callers rely on that final reader position.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads core DSL properties from attributes in the <see cref="ConfigurationSectionGroupProperty"/> element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="ConfigurationSectionGroupProperty"/> instance to be deserialized.</param>
		/// <param name="reader">XML reader to use for deserialization.</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Reads child element instances from the <see cref="ConfigurationSectionGroupProperty"/> element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="ConfigurationSectionGroupProperty"/> instance to be deserialized.</param>
		/// <param name="reader">XML reader to use for deserialization.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			// A null cast is asserted only in debug builds. In release builds a non-matching
			// element reaches ReadChildElements as null.
			ConfigurationSectionGroupProperty configurationSectionGroupPropertyInstance = element as ConfigurationSectionGroupProperty;
			System.Diagnostics.Debug.Assert(configurationSectionGroupPropertyInstance != null, "Expecting an instance of ConfigurationSectionGroupProperty!");
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, configurationSectionGroupPropertyInstance, reader);
			}
		}

		private static void ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ConfigurationSectionGroupProperty element, System.Xml.XmlReader reader)
		{
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// ConfigurationSectionGroupPropertyHasConfigurationSectionGroup
				if (string.Compare(reader.LocalName, "containedConfigurationSectionGroup", System.StringComparison.CurrentCulture) == 0)
				{
					// An empty containedConfigurationSectionGroup element carries no target. It is
					// consumed without creating a link.
					if (reader.IsEmptyElement)
					{
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					else
					{
						Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
						ReadConfigurationSectionGroupPropertyHasConfigurationSectionGroupInstance(serializationContext, element, reader);
						// This skip consumes the end tag of the containedConfigurationSectionGroup
						// wrapper, so the reader is left on its next sibling.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		private static void ReadConfigurationSectionGroupPropertyHasConfigurationSectionGroupInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ConfigurationSectionGroupProperty element, System.Xml.XmlReader reader)
		{
			// Only one contained group is kept per property. If a link from this element already
			// exists, the whole remaining group element is skipped without a message, so a second
			// group in the file is silently dropped.
			if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ConfigurationSectionGroupPropertyHasConfigurationSectionGroup>(element, ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId).Count > 0)
			{
				// Ignore the rest if one has already been set
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader); // skip the ConfigurationSectionGroup element
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionGroup.DomainClassId);
				System.Diagnostics.Debug.Assert(domainSerializer != null, "Cannot find serializer for ConfigurationSectionGroup!");
				
                // The short form is tried first. The group serializer turns a moniker tag into a
                // reference, and creating the link with that moniker lets the store resolve the
                // target later, after every element has been read.
                Microsoft.VisualStudio.Modeling.Moniker moniker = domainSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.DomainClassId, element.Partition);
				if (moniker != null)
				{	
					// Constructing the link with both role assignments adds it to the partition,
					// so the method only skips past the moniker element and returns.
					new ConfigurationSectionGroupPropertyHasConfigurationSectionGroup(element.Partition, 
						new Microsoft.VisualStudio.Modeling.RoleAssignment(ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId, element), 
						new Microsoft.VisualStudio.Modeling.RoleAssignment(ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId, moniker));

					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					return;
				}
				
				System.Type expectedRelationshipType = typeof(ConfigurationSectionGroupPropertyHasConfigurationSectionGroup);

				Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer domainRelSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.DomainClassId) as Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
				System.Diagnostics.Debug.Assert(domainRelSerializer != null, "Cannot find serializer for ConfigurationSectionGroupPropertyHasConfigurationSectionGroup!");
				
                // If no moniker matched, the long form is tried next. That form writes the
                // relationship element in full, optionally as a derived relationship type, with
                // the target nested inside it.
                ConfigurationSectionGroupPropertyHasConfigurationSectionGroup link = domainRelSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationSectionGroupPropertyHasConfigurationSectionGroup;
				if (link != null)
				{
					// A link of exactly the base relationship type should have been written in
					// short form, because the writer uses the full form only for derived link
					// types. The file is still accepted, but a message is recorded.
					if (link.GetType() == expectedRelationshipType)
					{
						// Serialized explicitly, expected to match short form
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, expectedRelationshipType);
					}
					// The source role is set before the link is read, so the link's own serializer
					// sees a complete source when it reads the target.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(link, ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId, element);

					// Deserialize the target
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					xmlSerializer.Read(serializationContext, link, reader);
					return;
				}

				// An element that is neither a moniker nor a relationship instance is skipped, and
				// the loop tries the next sibling. The loop ends on a failed result, at end of
				// file, or on a non-element node.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
		}
		#endregion //Read

		#region Factory

		/// <summary>
		/// Attempts to create an element from the specified element name and namespace and deserializes
		/// the element and its children from XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to use for deserialization.</param>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> to deserialize element instances into.</param>
		/// <returns>A <see cref="Microsoft.VisualStudio.Modeling.ModelElement"/> if the specified element is recognized by this serializer, null if not.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			Microsoft.VisualStudio.Modeling.ModelElement result = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The element is either an exact match for this class's tag or one of the tags of
				// its concrete descendants. Any other tag returns null, so the caller can try a
				// different serializer.
				if (string.Compare(localName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on first use and is cleared by Reset. This
					// keeps its contents tied to one serialization context's directory.
					if (this.derivedClasses == null) 
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);
					
                    Microsoft.VisualStudio.Modeling.DomainClassInfo elementClassInfo = null;
					if (this.derivedClasses.TryGetValue(localName, out elementClassInfo) && (elementClassInfo != null))
					{
						// A derived tag is created through the derived class's own serializer.
						// That serializer must itself derive from this one, or the cast yields
						// null.
						ConfigurationSectionGroupPropertySerializer elementSerializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as ConfigurationSectionGroupPropertySerializer;
						System.Diagnostics.Debug.Assert(elementSerializer != null, "Cannot find serializer for " + elementClassInfo.Name + "!");
						result = elementSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Creates a <see cref="ConfigurationSectionGroupProperty"/> instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to use for deserialization.</param>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> to deserialize element instances into.</param>
		/// <returns><see cref="ConfigurationSectionGroupProperty"/> instance</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The element is created with no property values. Attributes are applied afterwards by
			// Read, not here.
			return new ConfigurationSectionGroupProperty(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment[0]);
		}

		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			
			// Keys are tag names, compared with the current culture in the same way as the direct
			// tag check in TryCreateInstance.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo info = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupProperty.DomainClassId);
			System.Diagnostics.Debug.Assert(info != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = info.AllDescendants;
			
            if (descendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in descendants)
				{
					System.Type type = derivedClass.ImplementationClass;
					// Abstract descendants are left out because an instance could not be created
					// from their tag.
					if (type.IsAbstract)
					{   
                        // Skip abstract classes for deserialization
						continue;
					}

					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string tagName = serializer.XmlTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Two descendants sharing a tag would make Add throw. The assert
							// surfaces the clash earlier in debug builds.
							System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
							this.derivedClasses.Add(tagName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Attempts to create an element from the specified element name and namespace and deserializes
		/// in 'moniker' form.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to use for deserialization.</param>
		/// <param name="sourceRolePlayer">Model element playing the source role of this relationship.</param>
		/// <param name="relDomainClassId">Identifier of the relationship domain class.</param>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> to deserialize <see cref="Moniker"/> into.</param>
		/// <returns><see cref="Moniker"/> instance if the specified element is recognized by this serializer, null if not.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			Microsoft.VisualStudio.Modeling.Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// This class does not support monikers. A match here would reach
				// CreateMonikerInstance, which always throws.
				if (string.Compare(localName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Monikers are looked up among descendants whose serializers supply a
					// non-empty moniker tag. Unlike the element table, abstract classes are not
					// filtered out here.
					if (this.derivedClassMonikers == null) 
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
					
                    Microsoft.VisualStudio.Modeling.DomainClassInfo elementClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out elementClassInfo) && (elementClassInfo != null))
					{
						ConfigurationSectionGroupPropertySerializer elementSerializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as ConfigurationSectionGroupPropertySerializer;
						System.Diagnostics.Debug.Assert(elementSerializer != null, "Cannot find serializer for " + elementClassInfo.Name + "!");
						result = elementSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Creates a <see cref="Moniker"/> instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to use for deserialization.</param>
		/// <param name="sourceRolePlayer">Model element playing the source role of this relationship.</param>
		/// <param name="relDomainClassId">Identifier of the relationship domain class.</param>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> to deserialize <see cref="Moniker"/> into.</param>
		/// <returns><see cref="Moniker"/> instance</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Monikers are never created for this class. A path that reaches this method ends with
			// NotSupportedException.
			throw new System.NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo info = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupProperty.DomainClassId);
			System.Diagnostics.Debug.Assert(info != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = info.AllDescendants;
			
            if (descendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in descendants)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion // Factory

		#region Write

		/// <summary>
		/// Writes a Moniker instance for a <see cref="ConfigurationSectionGroupProperty"/> element.
		/// </summary>
		/// <remarks>Note that <see cref="ConfigurationSectionGroupProperty"/> elements are not monikerizable.
		/// This method reports a serialization message instead.</remarks>
		/// <param name="serializationContext"><see cref="Microsoft.VisualStudio.Modeling.SerializationResult"/> in which to record serialization messages.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">The XmlWriter to be used during serialization.</param>
		/// <param name="sourceRolePlayer">Model element playing the source role of this element. In an XML hosting environment, this element is the XML parent of this element.</param>
		/// <param name="relSerializer">The <see cref="Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer"/> that serializes the relationship in which this element has been designated as the target.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Writing a reference to this element only records a message and writes no XML. The
			// caller still continues with its own output.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionGroupProperty");
			return;
		}

		/// <summary>
		/// Writes a <see cref="ConfigurationSectionGroupProperty"/> instance and its children to XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="ConfigurationSectionGroupProperty"/> instance to serialize.</param>
		/// <param name="writer">XML writer to use for serialization.</param>
		/// <param name="rootElementSettings">Root element settings for serializing the root element of an XML document. Null if this element is not a root element.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			// Namespace declarations are written only when the element is the document root and a
			// target namespace is given. Nested elements inherit that namespace from their
			// ancestors.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Version.ToString(4) throws if the version has fewer than four components. An example
			// is a version created from just "1.2".
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Extensions are written only for the root element. The reader calls ReadExtensions
			// for every non-empty element, so extension handling that is present for non-root
			// elements would not round-trip.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			// The end tag is written even after a failure, so the writer's element nesting stays
			// balanced.
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes core DSL properties as attributes in the <see cref="ConfigurationSectionGroupProperty"/> element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="ConfigurationSectionGroupProperty"/> instance to serialize.</param>
		/// <param name="writer">XML writer to use for serialization.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes child element instances to the <see cref="ConfigurationSectionGroupProperty"/> element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element"><see cref="ConfigurationSectionGroupProperty"/> instance to serialize.</param>
		/// <param name="writer">XML writer to use for serialization.</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			ConfigurationSectionGroupProperty configurationSectionGroupPropertyInstance = element as ConfigurationSectionGroupProperty;
			System.Diagnostics.Debug.Assert(configurationSectionGroupPropertyInstance != null, "Expecting an instance of ConfigurationSectionGroupProperty!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, configurationSectionGroupPropertyInstance, writer);
		}

		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ConfigurationSectionGroupProperty element, System.Xml.XmlWriter writer)
		{
			// At most one link is written, which matches the reader keeping only the first one.
			ConfigurationSectionGroupPropertyHasConfigurationSectionGroup targetLink = ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.GetLinkToContainedConfigurationSectionGroup(element);
			if (!serializationContext.Result.Failed && targetLink != null)
			{
				Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer domainRelSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.DomainClassId) as Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
				System.Diagnostics.Debug.Assert(domainRelSerializer != null, "Cannot find serializer for ConfigurationSectionGroupPropertyHasConfigurationSectionGroup!");

				// The wrapper tag must equal the name ReadChildElements compares against, or saved
				// links will not load.
				writer.WriteStartElement("containedConfigurationSectionGroup");
				
				System.Type type = typeof(ConfigurationSectionGroupPropertyHasConfigurationSectionGroup);
				// A derived link is written in full so its type and any extra data survive. The
				// base link is written only as a moniker to the target, which is the short form
				// the reader tries first.
				if (targetLink.GetType() != type)
				{
					// Serialize the derived link in full
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(targetLink.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + targetLink.GetDomainClass().Name + "!");
					xmlSerializer.Write(serializationContext, targetLink, writer);
				}
				else
				{
					// Serialize target
					Microsoft.VisualStudio.Modeling.ModelElement target = targetLink.ConfigurationSectionGroup;
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
					xmlSerializer.WriteMoniker(serializationContext, target, writer, element, domainRelSerializer);
				}

                writer.WriteEndElement();
			}
		}
		#endregion //Write

		#region Helpers

		/// <summary>
		/// Helper method to qualify the XML tag name of the specified element.
		/// </summary>
		/// <param name="directory">The <see cref="Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory"/> used for serialization.</param>
		/// <param name="element">The element to qualify.</param>
		/// <returns>Qualified string name.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			ConfigurationSectionGroupProperty propertyInstance = element as ConfigurationSectionGroupProperty;
			System.Diagnostics.Debug.Assert(propertyInstance != null, "Expecting an instance of ConfigurationSectionGroupProperty!");

			// The qualified name is taken from the owning group, so this element is named after
			// its group. With no group the name is empty.
			Microsoft.VisualStudio.Modeling.ModelElement parent = propertyInstance.ConfigurationSectionGroup;
			if (parent != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer xmlSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + parent.GetDomainClass().Name + "!");
				return xmlSerializer.CalculateQualifiedName(directory, parent);
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Helper method to get a namepace-qualifier for serializing a moniker of the specified element.
		/// </summary>
		/// <param name="directory">The <see cref="Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory"/> used for serialization.</param>
		/// <param name="element">The target element to qualify.</param>
		/// <returns>The namespace-qualifier string.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			ConfigurationSectionGroupProperty propertyInstance = element as ConfigurationSectionGroupProperty;
			System.Diagnostics.Debug.Assert(propertyInstance != null, "Expecting an instance of ConfigurationSectionGroupProperty!");

			// The moniker qualifier likewise comes from the owning group's serializer. It is
			// empty when no group is linked.
			Microsoft.VisualStudio.Modeling.ModelElement parent = propertyInstance.ConfigurationSectionGroup;
			if (parent != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer xmlSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + parent.GetDomainClass().Name + "!");
				return xmlSerializer.GetMonikerQualifier(directory, parent);
			}
			else
			{
				return string.Empty;
			}
		}
		#endregion //Helpers
	}
}
