#pragma warning disable 1591

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// StringValidatorSerializer serializes and deserializes models and monikers for
	/// StringValidator class and for instances of domain classes derived from it.
	/// <para>Root XML tag: "stringValidator".</para>
	/// </summary>
	public sealed class StringValidatorSerializer : PropertyValidatorSerializer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public StringValidatorSerializer()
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
				// This tag must match the tag TryCreateInstance compares against. Renaming it
				// breaks existing files.
				return "stringValidator";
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
				// This is the tag written by WriteMoniker and matched by TryCreateMonikerInstance.
				return "stringValidatorMoniker";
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
				// References resolve by Name, the same as for the regex validator.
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
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// Child elements left over after ReadElements are reported and skipped one at a
				// time until a non-element node or a failure.
				while (!serializationContext.Result.Failed &&
					   !reader.EOF &&
					   reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed &&
							!reader.EOF &&
							reader.NodeType == global::System.Xml.XmlNodeType.Element)
							{
								ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
					}
			}
			// Skipping here always leaves the reader after this element's end tag, as in the regex
			// validator's Read.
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
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			global::ConfigurationSectionDesigner.StringValidator instance = element as global::ConfigurationSectionDesigner.StringValidator;
			if (!serializationContext.Result.Failed)
			{
				string serializedValue = reader.GetAttribute( "invalidCharacters");
				if (serializedValue != null)
				{
					// The attribute text is unescaped before it is converted. Any character
					// sequences that were escaped on write therefore come back as the original
					// characters.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedValue), out var readValue))
					{
						instance.InvalidCharacters = readValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "invalidCharacters", typeof(string), serializedValue);
					}
				}
			}
			// Each attribute is guarded by its own Failed check. Once one step marks the context
			// failed, the remaining attributes are not read.
			if (!serializationContext.Result.Failed)
			{
				string serializedValue = reader.GetAttribute( "maxLength");
				if (serializedValue != null)
				{
					// maxLength must parse as an int. A non-numeric or out-of-range value such as
					// "abc" or "99999999999" is reported as ignored, and MaxLength keeps its
					// current value without stopping the load.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<int>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedValue), out var readValue))
					{
						instance.MaxLength = readValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "maxLength", typeof(int), serializedValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string serializedValue = reader.GetAttribute( "minLength");
				if (serializedValue != null)
				{
					// minLength follows the same parse rule as maxLength. A bad value is reported
					// and ignored, not thrown. Nothing here checks that minLength is at most
					// maxLength.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<int>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedValue), out var readValue))
					{
						instance.MinLength = readValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "minLength", typeof(int), serializedValue);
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
				// Returning null for a tag other than "stringValidator" lets the caller try the
				// other validator serializers on the same node.
				if (string.Compare(localName, XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
					{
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
			return new global::ConfigurationSectionDesigner.StringValidator(partition);
		}


		/// <summary>
		/// If the reader is correctly positioned on a moniker handled by this serializer then creates a Moniker instance otherwise returns null.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="sourceRolePlayer">Source rolePlayer of deserlizing relationship.</param>
		/// <param name="relDomainClassId">Relationship domain class identifier of the containing relationship.</param>
		/// <param name="partition">Partition in which the moniker is to be resolved.</param>
		/// <returns>Created instance of StringValidator.</returns>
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
				// Only a <stringValidatorMoniker> element yields a moniker. Any other node returns
				// null.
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
			// A missing or empty "name" attribute is reported and produces no moniker.
			string serializedMonikerValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(serializedMonikerValue))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
			// This is the same deferred resolution as for the regex validator, but typed to
			// StringValidator.DomainClassId. Only elements of that class can match.
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, global::ConfigurationSectionDesigner.StringValidator.DomainClassId, serializedMonikerValue, partition.Store);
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
			string serializedMoniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// The output is a single empty element such as <stringValidatorMoniker name="..."/>,
			// which TryCreateMonikerInstance reads back.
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
				// All four version parts are written, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// Attributes go before any child elements, because XmlWriter rejects attributes after
			// content.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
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
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			global::ConfigurationSectionDesigner.StringValidator instance = element as global::ConfigurationSectionDesigner.StringValidator;
			if (!serializationContext.Result.Failed)
			{
				string invalidCharacters = instance.InvalidCharacters;
				// A null or empty InvalidCharacters is not written at all. Reading then leaves the
				// property untouched, so an empty value and an absent one cannot be told apart in
				// the file.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(invalidCharacters))
				{
					writer.WriteAttributeString("invalidCharacters", invalidCharacters);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int maxLength = instance.MaxLength;
				// The int is converted through SerializationUtilities so that the same formatting
				// is used for reading and writing. If the conversion fails, the context is marked
				// failed and the attribute is not written.
				string targetValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<int>(serializationContext, maxLength);
				if (!serializationContext.Result.Failed)
				{
					// Zero is the default for MaxLength, so it is left out unless the context asks
					// for defaults to be written. For example, MaxLength 0 writes nothing and
					// MaxLength 25 writes maxLength="25". On load, an absent attribute leaves the
					// property at its current value, so the round trip holds only while zero stays
					// the default.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(targetValue, "0") != 0)
					{
						writer.WriteAttributeString("maxLength", targetValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				int minLength = instance.MinLength;
				string targetValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<int>(serializationContext, minLength);
				if (!serializationContext.Result.Failed)
				{
					// This works the same way as maxLength. A MinLength of 0 is omitted, and any
					// other value such as 3 is written as minLength="3". The comparison is ordinal
					// against the text "0" produced by GetString.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(targetValue, "0") != 0)
					{
						writer.WriteAttributeString("minLength", targetValue);
					}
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
			global::ConfigurationSectionDesigner.StringValidator instance = element as global::ConfigurationSectionDesigner.StringValidator;
			string name = instance.Name;
			string container = null;
			global::Microsoft.VisualStudio.Modeling.ModelElement parent = instance.PropertyValidators;
			if (parent != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(parent.GetDomainClass().Id);
				container = serializer.CalculateQualifiedName(directory, parent);
			}
			if (string.IsNullOrEmpty(container))
			{
				// With no container this gives "/name", for example "/len1".
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}", name);
			}
			else if (global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(container))
			{
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", container, name);
			}
			else
			{
				// A relative container is rooted, for example "props" plus "len1" gives
				// "/props/len1".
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
			global::ConfigurationSectionDesigner.StringValidator instance = element as global::ConfigurationSectionDesigner.StringValidator;
			global::Microsoft.VisualStudio.Modeling.ModelElement container = instance.PropertyValidators;
			if (container != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				// The container's serializer supplies the qualifier. An empty string means the
				// current model.
				return serializer.GetMonikerQualifier(directory, container);
			}
			return string.Empty; // Element instance belongs to this domain model.
		}
		#endregion  // Methods to write model
	}
}
#pragma warning restore 1591
