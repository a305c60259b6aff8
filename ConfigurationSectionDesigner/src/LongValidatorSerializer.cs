namespace ConfigurationSectionDesigner
{
	using System;
	using System.Diagnostics;
	using System.Xml;
	using System.Globalization;
	using System.Diagnostics.CodeAnalysis;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	// Shortcuts:
	using ArgumentNullException = System.ArgumentNullException;
	using Guid = System.Guid;
	using StringComparison = System.StringComparison;
	using Version = System.Version;
	using XmlNodeType = System.Xml.XmlNodeType;

	#region LongValidatorSerializer
    /// <summary>
    /// Serialize/deserialize LongValidators.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Microsoft.VisualStudio.Modeling.PatternManager.InstantiateClass instantiates this class generically.")]
    public sealed class LongValidatorSerializer : NumberValidatorSerializer
    {
		#region Constructor

        /// <summary>
        /// LongValidatorSerializer Constructor
        /// </summary>
        public LongValidatorSerializer()
        {
        }

		#endregion // Constructor

		#region Abstract method implementations

		/// <summary>
        /// Gets the top level element Xml tag name produced by this
        /// serializer.
        /// </summary>
        public override string XmlTagName { [DebuggerStepThrough] get { return "longValidator"; } }

        /// <summary>
        /// Gets the top level element Moniker tag name produced by this
        /// serializer.
        /// </summary>
        public override string MonikerTagName { [DebuggerStepThrough] get { return "longValidatorMoniker"; } }

        /// <summary>
        /// Gets the moniker attribute produced by this serializer.
        /// </summary>
        public override string MonikerAttributeName { [DebuggerStepThrough] get { return "name"; } }

        #endregion // Abstract method implementations

		#region Read-related members

		/// <summary>
        /// Reads from the provided reader to initialize the provided element.
        /// </summary>
        /// <remarks>
        /// On entry, reader is guaranteed to be positioned on an Xml node that
        /// resulted from element's CreateInstance or TryCreateInstance method.
        /// <para>
        /// On exit, reader must be positioned after the Xml content element
        /// representing element.
        /// </para>
        /// </remarks>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="element">ModelElement to initialize from serialized Xml content.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <exception cref="ArgumentNullException">If a required parameter is null.</exception>
        /// <exception cref="ArgumentException">If a provided parameter is invalid.</exception> 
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

			ReadPropertiesFromAttributes(serializationContext, element, reader);

            if (!serializationContext.Result.Failed)
            {
                // Read child elements if this XmlReader node has child nodes.
                if (!reader.IsEmptyElement)
                {
                    // Only called when the element has content; <longValidator/> has no children
                    // and no end tag.
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Read Xml while this node is an Xml Element.
                    while ((!serializationContext.Result.Failed)
                            && (!reader.EOF)
                            && (reader.NodeType == XmlNodeType.Element))
                    {
                        // Any element left after ReadElements was not recognised; it is reported
                        // and skipped so the loop always moves forward.
                        ReadElements(serializationContext, element, reader);
                        if ((!serializationContext.Result.Failed)
                            && (!reader.EOF)
                            && (reader.NodeType == XmlNodeType.Element))
                        {
                            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
            }

            // This always runs, including on failure and for empty elements, so the reader ends
            // past this element as the remarks require.
            SerializationUtilities.Skip(reader);
        } 

		/// <summary>
        /// Read in this class's properties.
        /// </summary>
        /// <remarks>
        /// On entry, reader is guaranteed to be positioned on an Xml node that
        /// resulted from element's CreateInstance or TryCreateInstance method,
        /// and that reading attributes is desired.
        /// <para>
        /// On exit, reader node properties for this class have been read into
        /// element and reader is positioned at its associated Xml element.
        /// </para>
        /// </remarks>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="element">ModelElement to initialize from serialized Xml content.</param>
        /// <param name="reader">XmlReader to read from.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Required by the SDK.")]
        protected sealed override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            // Read in base class's properties.
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The "as" cast gives null for elements of another type, and the property sets would
			// then throw.
			LongValidator longValidator = element as LongValidator;

            #region Read in maxValue property value
            if (!serializationContext.Result.Failed)
            {
                // The long validator reads the same attributes as the integer one; only the parsed
                // type differs, so values up to the long range are accepted here.
                string maxValueValue = reader.GetAttribute("maxValue");
                if (null != maxValueValue)
                {
                    long maxValue;
                    // Text that is not a valid long, or lies outside the long range, is reported
                    // as ignored and the property keeps its current value.
                    if (SerializationUtilities.TryGetValue<long>(SerializationUtilities.UnescapeXmlString(maxValueValue), out maxValue))
                    {
                        longValidator.MaxValue = maxValue;
                    }
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "maxValue", typeof(long), maxValueValue);
					}
                }
            }
            #endregion // Read in maxValue property value
            #region Read in minValue property value
            if (!serializationContext.Result.Failed)
            {
                string minValueValue = reader.GetAttribute("minValue");
                if (null != minValueValue)
                {
                    long minValue;
                    if (SerializationUtilities.TryGetValue<long>(SerializationUtilities.UnescapeXmlString(minValueValue), out minValue))
                    {
                        longValidator.MinValue = minValue;
                    }
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "minValue", typeof(long), minValueValue);
					}
                }
            }
            #endregion // Read in minValue property value
        }

		/// <summary>
        /// Try to create an instance of the DomainClass being handled by this serializer.
        /// </summary>
        /// <remarks>
        /// On entry, reader is positioned on an Xml node that might be
        /// appropriate to deserialize as a type handled by this extension.
        /// <para>
        /// On exit, if this method creates an instance, it should position
        /// reader after initial Xml node so further tryCreateInstance calls by
        /// other extensions, and the default create mechanism, can be
        /// attempted if necessary.  Otherwise, reader must remain positioned on
        /// initial Xml node for further tryCreateInstance calls.
        /// </para>
        /// </remarks>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="reader">XmlReader containing Xml content to deserialize.</param>
        /// <param name="partition">Partition to create element in.</param>
        /// <exception cref="ArgumentNullException">If a required parameter is null.</exception>
        /// <exception cref="ArgumentException">If a provided parameter is invalid.</exception> 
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

            ModelElement elem = null;
            if (!serializationContext.Result.Failed
                && !reader.EOF
                && (reader.NodeType == XmlNodeType.Element))
            {
                string localName = reader.LocalName;
                // The name comparison is case-sensitive; no match returns null and leaves the
                // reader on the node.
                if (String.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    elem = CreateInstance(serializationContext, reader, partition);
                }
            }

            return elem;
        }

        /// <summary>
        /// Create an element that is an instance of LongValidator.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Reader to use when instantiating the ModelElement subclass.</param>
        /// <param name="partition">Partition to create element in.</param>
        /// <returns>The created model element.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // The element starts with no property assignments; Read fills in the values
            // afterwards.
            return new LongValidator(partition, new PropertyAssignment[0]);
        }

		#endregion // Read-related members

		#region Monikerize-related members

		/// <summary>
        /// Try to create a model element that is an instance of a class specified in
        /// reader, and represents a moniker reference to an instance of
        /// LongValidator.
        /// </summary>
        /// <remarks>
        /// On entry, reader is positioned on an Xml node that might be
        /// appropriate to deserialize as a type handled by this extension.
        /// <para>
        /// If this method creates an instance, it should position reader
        /// after initial Xml node so further create mechanisms, including the
        /// default create mechanism, can be attempted if necessary.  Otherwise,
        /// reader must remain positioned on initial Xml node for further
        /// create calls.
        /// </para>
        /// </remarks>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="sourceRolePlayer">Non-null ModelElement being serialized from.</param>
        /// <param name="relDomainClassId">Guid of the relationship being serialized.</param>
        /// <param name="partition">Partition to create element in.</param>
        /// <exception cref="ArgumentNullException">If a required parameter is null.</exception>
        /// <exception cref="ArgumentException">If a provided parameter is invalid.</exception> 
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
            if (!serializationContext.Result.Failed
                && !reader.EOF
                && (reader.NodeType == XmlNodeType.Element))
            {
                string localName = reader.LocalName;
                // Only "longValidatorMoniker" is accepted as a reference to a LongValidator.
                if (String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
            }
            return moniker;
        }

        /// <summary>
        /// Does the work of CreateMonikerInstance.
        /// </summary>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="sourceRolePlayer">Non-null ModelElement being serialized from.</param>
        /// <param name="relDomainClassId">Guid of the relationship being serialized.</param>
        /// <param name="partition">Partition to create element in.</param>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
        {
            string refValue = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
            // An empty or missing name is reported and yields null instead of a moniker with no
            // target.
            if (string.IsNullOrEmpty(refValue))
            {
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }

            // A serializer that is not a DomainRelationshipXmlSerializer makes this null and the
            // next line throw.
            DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
            // The moniker stays unresolved until loading is done and is matched by qualified name
            // against LongValidator elements.
            Moniker monikerForUnresolvedReference = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, LongValidator.DomainClassId, refValue, partition.Store);
            monikerForUnresolvedReference.Location = serializationContext.Location;
            // Only readers with line information let a failed reference be reported at a line and
            // column.
            IXmlLineInfo xmlLineInfo = reader as System.Xml.IXmlLineInfo;
            if (null != xmlLineInfo)
            {
                monikerForUnresolvedReference.Line = xmlLineInfo.LineNumber;
                monikerForUnresolvedReference.Column = xmlLineInfo.LinePosition;
            }
            return monikerForUnresolvedReference;
        }

        /// <summary>
        /// Write out a moniker element.
        /// </summary>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="element">Element to write serialized output for.</param>
        /// <param name="writer">XmlWriter to write serialized output to.</param>
        /// <param name="sourceRolePlayer">Source role player.</param>
        /// <param name="relSerializer">Relationship serializer.</param>
        /// <exception cref="ArgumentNullException">If a required parameter is null.</exception>
        /// <exception cref="ArgumentException">If a provided parameter is invalid.</exception> 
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

			// The text written must match what MonikerizeReference resolves when the file is
			// loaded.
			string moniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

            writer.WriteStartElement(MonikerTagName);
            writer.WriteAttributeString(MonikerAttributeName, moniker);
            writer.WriteEndElement();
        }

		#endregion // Monikerize-related members

		#region Write-related members

		/// <summary>
        /// Write out an LongValidator.
        /// </summary>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="element">Element to write serialized output for.</param>
        /// <param name="writer">XmlWriter to write serialized output to.</param>
        /// <param name="rootElementSettings">root element settings.</param>
        /// <exception cref="ArgumentNullException">If a required parameter is null.</exception>
        /// <exception cref="ArgumentException">If a provided parameter is invalid.</exception> 
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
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

            // This type can be a top-level element in the xml, so create with namespace as required according to settings.
            // In that case, a non-null rootElementSettings param indicates this serialization is top-level and
            // the settings should be considered (if not null) in controlling the serialization behavior.
            if (null != rootElementSettings
                && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(this.XmlTagName);
            }

            // This type can be a top-level element in the xml, so include the version if so directed by settings.
            // In that case, a non-null rootElementSettings param indicates this serialization is top-level and
            // the settings should be considered (if not null) in controlling the serialization behavior.
            if (null != rootElementSettings
                && rootElementSettings.Version != null)
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }

            // Attributes come before child elements because XmlWriter rejects attributes once
            // content has started.
            WritePropertiesAsAttributes(serializationContext, element, writer);
            if (!serializationContext.Result.Failed)
            {
                WriteElements(serializationContext, element, writer);
            }

            // The element is closed even after a failure so the output stays well formed.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Write out LongValidator's properties.
        /// </summary>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="element">Element to write serialized output for.</param>
        /// <param name="writer">XmlWriter to write serialized output to as attributes.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Required by the SDK.")]
        protected sealed override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
        {
            // Write in base class's properties.
            base.WritePropertiesAsAttributes(serializationContext, element, writer);

			LongValidator longValidator = element as LongValidator;

            #region Write out maxValue property value
            if (!serializationContext.Result.Failed)
            {
                long maxValue = longValidator.MaxValue;
                string maxValueValue = SerializationUtilities.GetString<long>(serializationContext, maxValue);
                if (!serializationContext.Result.Failed)
                {
                    // "0" is left out unless optional defaults are requested, so min and max of 0
                    // write no attributes.
                    if (serializationContext.WriteOptionalPropertiesWithDefaultValue
                        || (String.CompareOrdinal(maxValueValue, "0") != 0))
                    {
                        writer.WriteAttributeString("maxValue", maxValueValue);
                    }
                }
            }
            #endregion // Write out maxValue property value.
            #region Write out minValue property value
            if (!serializationContext.Result.Failed)
            {
                long minValue = longValidator.MinValue;
                string minValueValue = SerializationUtilities.GetString<long>(serializationContext, minValue);
                if (!serializationContext.Result.Failed)
                {
                    if (serializationContext.WriteOptionalPropertiesWithDefaultValue
                        || (String.CompareOrdinal(minValueValue, "0") != 0))
                    {
                        writer.WriteAttributeString("minValue", minValueValue);
                    }
                }
            }
            #endregion // Write out minValue property value.

        }

		#endregion // Write-related members

		#region Qualified Name members

		/// <summary>
        /// Calculates the qualified name for a given element.
        /// </summary>
        /// <param name="directory">Directory to look up referenced directly serializers.</param>
        /// <param name="element">Element to produce a moniker for.</param>
        /// <returns>Qualified name for the element within the qualifier it belongs to, string.Empty if no qualified name can be produced.</returns>
        /// <exception cref="ArgumentNullException">If a required parameter is null.</exception>
        /// <exception cref="ArgumentException">If a provided parameter is invalid.</exception> 
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.Insert(System.Int32,System.String)", Justification = "This code will be optimized by Domain-Specific Language Tools so using String.Format would be a pessimization.")]
        [SuppressMessage("Microsoft.Globalization", "CA1310:SpecifyStringComparisonForCorrectness", MessageId = "System.String.Insert(System.Int32,System.String)", Justification = "This code will be optimized by Domain-Specific Language Tools so using String.Format would be a pessimization.")]
        [SuppressMessage("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.String.Insert(System.Int32,System.String)", Justification = "This code will be optimized by Domain-Specific Language Tools so using String.Format would be a pessimization.")]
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

            LongValidator myElement = element as LongValidator;
            string name = myElement.Name;
            string rootName = null;
            // The owner's qualified name becomes the prefix; with no owner the name sits under the
            // root.
            ModelElement elem = myElement.PropertyValidators;
            if (null != elem)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(elem.GetDomainClass().Id);
                rootName = serializer.CalculateQualifiedName(directory, elem);
            }

            // Example: name "r" gives "/r" with no owner, "/p/r" for an owner "p" that is not
            // fully qualified, and "/p/r" for an owner "/p" that is.
            if (String.IsNullOrEmpty(rootName))
            {
                return String.Format(CultureInfo.CurrentCulture, "/{0}", name);
            }
            else
            {
                if (SimpleMonikerResolver.IsFullyQualified(rootName))
                {
                    return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", rootName, name);
                }
                else
                {
                    return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", rootName, name);
                }
            }
        }

        /// <summary>
        /// Calculates the qualifier that owns an element.
        /// </summary>
        /// <param name="directory">Directory to look up referenced direct serializers.</param>
        /// <param name="element">Element to look up qualifier for.</param>
        /// <returns>Qualifier string.  string.Empty if no qualifier is found.</returns>
        /// <exception cref="ArgumentNullException">If a required parameter is null.</exception>
        /// <exception cref="ArgumentException">If a provided parameter is invalid.</exception> 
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

            LongValidator myElement = element as LongValidator;
            // The qualifier comes from the owner; an element without an owner returns the empty
            // string.
            ModelElement elem = myElement.PropertyValidators;
            if (null != elem)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(elem.GetDomainClass().Id);
                return serializer.GetMonikerQualifier(directory, elem);
            }

            return string.Empty;
        }

        #endregion // Qualified Name members
    }
	#endregion // LongValidatorSerializer
}
