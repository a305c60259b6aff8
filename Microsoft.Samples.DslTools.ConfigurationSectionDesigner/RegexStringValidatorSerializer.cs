#pragma warning disable 1591

namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	/// <summary>
	/// RegexStringValidatorSerializer serializes and deserializes models and monikers for
	/// RegexStringValidator class and for instances of domain classes derived from it.
	/// <para>Root XML tag: "regexStringValidator".</para>
	/// </summary>
	public sealed class RegexStringValidatorSerializer : PropertyValidatorSerializer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public RegexStringValidatorSerializer()
		{
		}
		#region Serialization properties

		/// <summary>
		/// Name of xml tag in the serialized model.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This tag must match the tag TryCreateInstance looks for. Changing it stops files
				// saved earlier from loading.
				return "regexStringValidator";
			}
		}

		/// <summary>
		/// Name of moniker tag in the serialized model.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Moniker elements use their own tag, which is distinct from the element tag, so a
				// reference is never read as a full element.
				return "regexStringValidatorMoniker";
			}
		}

		/// <summary>
		///  Name of moniker attribute..
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The moniker attribute is "name", so references resolve by the validator's Name
				// through CalculateQualifiedName.
				return "name";
			}
		}
		#endregion // Serialization properties

		#region Methods to read model

		/// <summary>
		/// Read the serialized Dsl element. The reader points at element to read.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement instance created by TryCreateInstance.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <exception cref="ArgumentNullException">if <paramref name="serializationContext"/> is null.</exception>
		/// <exception cref="System.ArgumentException">Value submitted is unacceptable for domain rules</exception>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element such as <regexStringValidator name="x"/> has no children.
			// SkipToFirstChild must not be called then, because it would move into the following
			// sibling's content.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// The loop only sees element nodes. ReadElements consumes the child elements it
				// recognises, so if the reader is still on an element afterwards, that element was
				// not expected here.
				while (!serializationContext.Result.Failed &&
					   !reader.EOF &&
					   reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed &&
							!reader.EOF &&
							reader.NodeType == global::System.Xml.XmlNodeType.Element)
							{
								// An unknown child element is reported and skipped rather than
								// failing the load. Each pass either consumes or skips one
								// element, so the loop always moves forward.
								ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
					}
			}
			// This final Skip runs on every path, including an empty element or a failed result.
			// It moves the reader past the end of this element so the caller resumes at the next
			// sibling. Removing it would leave the parent reading from inside this element.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read properties serialized as xml attributes from reader.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">ModelElement being deserialized.</param>
        /// <param name="reader">Xml reader pointing at the element or link being deserialized.</param>
		protected sealed override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// The base serializer reads the inherited attributes first, such as the name used for
			// monikers. If it fails, the checks below skip this class's attributes.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator instance = element as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator;
			if (!serializationContext.Result.Failed)
			{
				string serializedValue = reader.GetAttribute( "regularExpression");
				if (serializedValue != null)
				{
					// The value is unescaped and then converted to string. If conversion fails,
					// the raw text is reported through IgnoredPropertyValue and the property is
					// left unchanged.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedValue), out var readValue))
					{
						instance.RegularExpression = readValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "regularExpression", typeof(string), serializedValue);
					}
				}
			}
		}

		/// <summary>
		/// If the reader is correctly positioned on an element handled by this
		/// serializer, then creates and returns a ModelElement instance. Otherwise, returns null.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">Partition in which the element instance is to be created.</param>
		/// <returns>Created instance of ModelElement.</returns>
		/// <exception cref="ArgumentNullException">If any of the submitted parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Value submitted is unacceptable for domain rules</exception>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}

			global::Microsoft.VisualStudio.Modeling.ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Only the local name is compared, so a namespace prefix on the tag does not
				// matter. Any other tag returns null so the caller can offer the node to a
				// different serializer.
				if (string.Compare(localName, XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
					{
						// The instance is created empty here. Read fills in its attributes
						// afterwards.
						instance = CreateInstance(serializationContext, reader, partition);
					}
			}

			return instance;
		}

		/// <summary>
        /// Create element.
        /// </summary>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        /// <param name="partition">Partition in which the element instance is to be created.</param>
        /// <returns>Element instance.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator(partition);
		}


		/// <summary>
		/// If the reader is correctly positioned on a moniker handled by this serializer then creates a Moniker instance otherwise returns null.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="sourceRolePlayer">Source rolePlayer of deserlizing relationship.</param>
		/// <param name="relDomainClassId">Relationship domain class identifier of the containing relationship.</param>
		/// <param name="partition">Partition in which the moniker is to be resolved.</param>
		/// <returns>Created instance of RegexStringValidator.</returns>
		/// <exception cref="ArgumentNullException">If any of the submitted parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Value submitted is unacceptable for domain rules</exception>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}

			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Only a <regexStringValidatorMoniker> element yields a moniker. Any other node
				// returns null without moving the reader.
				if (string.Compare(localName, MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
					{
						moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
			}

			return moniker;
		}

		/// <summary>
		/// Create and return a Moniker instance from the specified reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="sourceRolePlayer">Source rolePlayer of deserlizing relationship.</param>
		/// <param name="relDomainClassId">Relationship domain class identifier of the containing relationship.</param>
		/// <param name="partition">Partition in which the moniker is to be resolved.</param>
		/// <returns>Created instance of Moniker.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The reference is carried by the "name" attribute. A missing or empty value is
			// reported and null is returned, so no moniker is created for that reference.
			string serializedMonikerValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(serializedMonikerValue))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
			// The relationship serializer turns the name into a moniker that is resolved later
			// against the store. It is not looked up here, which lets references point at elements
			// that appear later in the file.
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator.DomainClassId, serializedMonikerValue, partition.Store);
			// The file location and, when the reader supports it, the line and column are recorded
			// on the moniker. An unresolved reference can then be reported at its position in the
			// file.
			moniker.Location = serializationContext.Location;
			global::System.Xml.IXmlLineInfo xmlLineInfo = reader as global::System.Xml.IXmlLineInfo;
			if (xmlLineInfo != null)
			{
				moniker.Line = xmlLineInfo.LineNumber;
				moniker.Column = xmlLineInfo.LinePosition;
			}
			return moniker;
		}
		#endregion  // Methods to read model

		#region Methods to write model

		/// <summary>
		/// Serialize the instance of a type represented by a moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance to serialize.</param>
		/// <param name="writer">XmlWriter to write serialized data.</param>
		/// <param name="sourceRolePlayer">Source rolePlayer of serializing relationship.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
		/// <exception cref="ArgumentNullException">If any of the submitted parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Value submitted is unacceptable for domain rules</exception>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}
			// The reference text comes from the relationship serializer and must be the same text
			// that MonikerizeReference accepts on load.
			string serializedMoniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// The output is a single empty element such as <regexStringValidatorMoniker
			// name="..."/>.
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, serializedMoniker);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the serialized model for element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance to serialize.</param>
		/// <param name="writer">XmlWriter to write serialized data.</param>
		/// <param name="rootElementSettings">settings controlling serialization of the root element</param>
		/// <exception cref="ArgumentNullException">If any of the submitted parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Value submitted is unacceptable for domain rules</exception>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			// The target namespace is written only when the settings provide a non-empty one,
			// which normally happens when this element is the document root. Otherwise the tag
			// goes into the writer's current default namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// ToString(4) emits all four version parts, for example 1.0.0.0. Version throws if
				// the value was built with fewer than four parts.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// Attributes must be written before WriteElements, because XmlWriter cannot add
			// attributes once child content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			// The end tag is written even when the result has failed, so the writer's element
			// nesting stays balanced.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write element properties as xml attributes for element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">XmlWriter to write serialized data.</param>
		protected sealed override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// The inherited attributes are written before this class's own attributes, which keeps
			// the base attributes first on the element.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator instance = element as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator;
			if (!serializationContext.Result.Failed)
			{
				string regularExpression = instance.RegularExpression;
				// An empty or null RegularExpression produces no attribute. On load, a missing
				// attribute keeps whatever value the new instance already has.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(regularExpression))
				{
					writer.WriteAttributeString("regularExpression", regularExpression);
				}
			}
		}
		/// <summary>
		/// Creates qualified name of an instance.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element for which qualified name is to be created.</param>
		/// <returns>Qualified name.</returns>
		/// <exception cref="ArgumentNullException">If any of the submitted parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Value submitted is unacceptable for domain rules</exception>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator instance = element as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator;
			string name = instance.Name;
			string container = null;
			// The qualified name is built from the owning PropertyValidators chain. Two validators
			// with the same Name under different parents therefore get different monikers, but the
			// same Name under the same parent gives duplicates.
			global::Microsoft.VisualStudio.Modeling.ModelElement parent = instance.PropertyValidators;
			if (parent != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				// The parent's own serializer computes its part of the name, so the result nests
				// as deeply as the containment chain goes.
				container = serializer.CalculateQualifiedName(directory, parent);
			}
			if (string.IsNullOrEmpty(container))
			{
				// With no container name, the qualified name is rooted at the element's own name.
				// For example, a validator named "v1" gives "/v1".
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}", name);
			}
			else if (global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(container))
			{
				// A container name that SimpleMonikerResolver already treats as fully qualified is
				// used as it is. For example, "/section" plus "v1" gives "/section/v1".
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", container, name);
			}
			else
			{
				// A container name that is not fully qualified gets a leading slash. For example,
				// "section" plus "v1" gives "/section/v1".
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}/{1}", container, name);
			}
		}
		/// <summary>
		/// Create a string which identifies the domain model for element.  IQualifiedMonikerResolver will use a registered ISerializerLocator service to load the domain model on demand.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element for which moniker qualifier is to be created.</param>
		/// <returns>String representing qualifier.</returns>
		/// <exception cref="ArgumentNullException">If any of the submitted parameters are null.</exception>
		/// <exception cref="System.ArgumentException">Value submitted is unacceptable for domain rules</exception>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator instance = element as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.RegexStringValidator;
			// The qualifier comes from the container, so every element in one containment tree
			// shares the qualifier of its root.
			global::Microsoft.VisualStudio.Modeling.ModelElement container = instance.PropertyValidators;
			if (container != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, container);
			}
			// An empty qualifier marks the reference as pointing into the model currently being
			// serialized.
			return string.Empty; // Element instance belongs to this domain model.
		}
		#endregion  // Methods to write model
	}
}
#pragma warning restore 1591
