namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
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

	#region IntegerValidatorSerializer
    /// <summary>
    /// Serialize/deserialize IntegerValidators.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Microsoft.VisualStudio.Modeling.PatternManager.InstantiateClass instantiates this class generically.")]
    public sealed class IntegerValidatorSerializer : NumberValidatorSerializer
    {
		#region Constructor

        /// <summary>
        /// IntegerValidatorSerializer Constructor
        /// </summary>
        public IntegerValidatorSerializer()
        {
        }

		#endregion // Constructor

		#region Abstract method implementations

		/// <summary>
        /// Gets the top level element Xml tag name produced by this
        /// serializer.
        /// </summary>
        [DebuggerStepThrough]
        public override string XmlTagName { get { return "integerValidator"; } }

        /// <summary>
        /// Gets the top level element Moniker tag name produced by this
        /// serializer.
        /// </summary>
        [DebuggerStepThrough]
        public override string MonikerTagName { get { return "integerValidatorMoniker"; } }

        /// <summary>
        /// Gets the moniker attribute produced by this serializer.
        /// </summary>
        [DebuggerStepThrough]
        public override string MonikerAttributeName { get { return "name"; } }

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

			// Attributes must be read while the reader is still on the start element, before
			// SkipToFirstChild moves it into the content.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

            // Once a failure has been recorded, child content is not read at all; the trailing
            // Skip still moves past the element.
            if (!serializationContext.Result.Failed)
            {
                // Read child elements if this XmlReader node has child nodes.
                if (!reader.IsEmptyElement)
                {
                    // An element like <integerValidator/> has no end tag and no children, so
                    // SkipToFirstChild is called only when content exists.
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Read Xml while this node is an Xml Element.
                    while ((!serializationContext.Result.Failed)
                            && (!reader.EOF)
                            && (reader.NodeType == XmlNodeType.Element))
                    {
                        // ReadElements consumes the child elements it knows; if the reader is
                        // still on an element afterwards, that element was not recognised and is
                        // reported and skipped so the loop keeps moving instead of spinning on it.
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

            // This runs on every path, including failure and empty elements, so the reader always
            // ends past this element as the remarks require; removing it would leave the caller
            // reading this element's content as its own.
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

			// The "as" cast gives null for a ModelElement that is not an IntegerValidator, and the
			// property sets below would then throw; callers are expected to pass only elements
			// this serializer created.
			IntegerValidator isdElement = element as IntegerValidator;

            #region Read in maxValue property value
            // Each property step checks for an earlier failure first, so one bad value stops
            // further reads instead of piling up messages.
            if (!serializationContext.Result.Failed)
            {
                string maxValueValue = reader.GetAttribute("maxValue");
                // A missing attribute leaves the property at the value the element was created
                // with; this matches the writer, which leaves out a value of 0 unless optional
                // defaults are requested.
                if (null != maxValueValue)
                {
                    int maxValue;
                    // The value is unescaped before parsing; text that is not a valid int, for
                    // example "abc" or a number above 2147483647, is not applied and is reported
                    // as an ignored value without failing the load.
                    if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(maxValueValue), out maxValue))
                    {
                        isdElement.MaxValue = maxValue;
                    }
					else
					{
						// The raw attribute text, not the unescaped text, is passed to the message
						// so the report shows what is actually in the file.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "maxValue", typeof(int), maxValueValue);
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
                    int minValue;
                    // Same rule as maxValue: a value outside the int range or not a number is
                    // reported and skipped, and the property keeps its current value.
                    if (SerializationUtilities.TryGetValue<int>(SerializationUtilities.UnescapeXmlString(minValueValue), out minValue))
                    {
                        isdElement.MinValue = minValue;
                    }
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "minValue", typeof(int), minValueValue);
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
            // Nothing is created after a recorded failure, at end of input, or when the reader is
            // not on an element, for example on whitespace or a comment.
            if (!serializationContext.Result.Failed
                && !reader.EOF
                && (reader.NodeType == XmlNodeType.Element))
            {
                string lo = reader.LocalName;
                // The tag name is compared case-sensitively under the current culture; on a
                // mismatch null is returned and the reader is not moved, so other serializers can
                // try the same node.
                if (String.Compare(lo, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    elem = CreateInstance(serializationContext, reader, partition);
                }
            }

            return elem;
        }

        /// <summary>
        /// Create an element that is an instance of IntegerValidator.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Reader to use when instantiating the ModelElement subclass.</param>
        /// <param name="partition">Partition to create element in.</param>
        /// <returns>The created model element.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // The element is created with no property assignments; its values are filled in
            // afterwards by Read from the XML attributes.
            return new IntegerValidator(partition, new PropertyAssignment[0]);
        }

		#endregion // Read-related members

		#region Monikerize-related members

		/// <summary>
        /// Try to create a model element that is an instance of a class specified in
        /// reader, and represents a moniker reference to an instance of
        /// IntegerValidator.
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
                string lo = reader.LocalName;
                // Only a "integerValidatorMoniker" element is treated as a reference; any other
                // tag returns null and leaves the reader in place for other handlers.
                if (String.Compare(lo, MonikerTagName, StringComparison.CurrentCulture) == 0)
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
            if (string.IsNullOrEmpty(refValue))
            {
                // An empty name attribute is reported the same way as a missing one, and null is
                // returned so the caller can treat the reference as absent instead of building a
                // moniker with no target.
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }

            // The directory must hold a DomainRelationshipXmlSerializer for relDomainClassId; the
            // "as" cast yields null for any other serializer type, and the next line would then
            // throw a NullReferenceException.
            DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
            // The moniker is created unresolved; it names an IntegerValidator by its qualified
            // name and is matched to the real element only after the whole file has been loaded.
            Moniker monikerForUnresolvedReference = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, IntegerValidator.DomainClassId, refValue, partition.Store);
            // Location, line and column are stored so that a reference that later fails to resolve
            // can be reported against the place it came from in the file.
            monikerForUnresolvedReference.Location = serializationContext.Location;
            // Only readers that implement IXmlLineInfo can give a position; for other readers the
            // moniker keeps only the file location.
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

			// The relationship serializer decides the reference text, so the moniker written here
			// and the one resolved on load through MonikerizeReference must agree.
			string moniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

            writer.WriteStartElement(MonikerTagName);
            // The reference goes into the "name" attribute, the same attribute
            // CreateMonikerInstance reads back.
            writer.WriteAttributeString(MonikerAttributeName, moniker);
            writer.WriteEndElement();
        }

		#endregion // Monikerize-related members

		#region Write-related members

		/// <summary>
        /// Write out an IntegerValidator.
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
                && rootElementSettings.Version != (Version)null)
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }

            // Attributes must be written before WriteElements, because once a child element has
            // been started XmlWriter no longer accepts attributes for this element.
            WritePropertiesAsAttributes(serializationContext, element, writer);
            if (!serializationContext.Result.Failed)
            {
                WriteElements(serializationContext, element, writer);
            }

            // The end element is written even after a failure, so the surrounding XML stays well
            // formed.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Write out IntegerValidator's properties.
        /// </summary>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="element">Element to write serialized output for.</param>
        /// <param name="writer">XmlWriter to write serialized output to as attributes.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Required by the SDK.")]
        protected sealed override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
        {
            // Write in base class's properties.
            base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// As on the read side, any element that is not an IntegerValidator leaves this null
			// and the property reads below would throw.
			IntegerValidator isdElement = element as IntegerValidator;

            #region Write out maxValue property value
            if (!serializationContext.Result.Failed)
            {
                int maxValue = isdElement.MaxValue;
                string maxValueValue = SerializationUtilities.GetString<int>(serializationContext, maxValue);
                // GetString can record a failure in the context; in that case the attribute is not
                // written at all instead of writing bad text.
                if (!serializationContext.Result.Failed)
                {
                    // A value whose text is "0" is left out unless the context asks for optional
                    // values with defaults, so a validator with max 0 and min 0 is written with
                    // neither attribute; the reader then keeps the element's initial values.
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
                int minValue = isdElement.MinValue;
                string minValueValue = SerializationUtilities.GetString<int>(serializationContext, minValue);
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

            // The qualified name is built from the owner's qualified name and this element's Name.
            IntegerValidator myElement = element as IntegerValidator;
            string name = myElement.Name;
            string rootName = null;
            // PropertyValidators is the owning element; with no owner the name stands alone under
            // the root.
            ModelElement elem = myElement.PropertyValidators;
            if (null != elem)
            {
                // The owner's serializer is found through its domain class id, so the owner's own
                // naming rules are used and not this class's.
                DomainClassXmlSerializer serializer = directory.GetSerializer(elem.GetDomainClass().Id);
                rootName = serializer.CalculateQualifiedName(directory, elem);
            }

            // Worked example: with no owner and name "range" the result is "/range"; with owner
            // name "a" that is not fully qualified it is "/a/range"; with a fully qualified owner
            // name "/a" it is "/a/range", because a second leading slash is not added.
            if (String.IsNullOrEmpty(rootName))
            {
                return String.Format(CultureInfo.CurrentCulture, "/{0}", name);
            }
            else
            {
                // Adding "/" in front of a name that is already fully qualified would give a
                // doubled slash, so this check keeps the path in one form.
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

            // The qualifier is taken from the owner; this element adds none of its own.
            IntegerValidator myElement = element as IntegerValidator;
            ModelElement elem = myElement.PropertyValidators;
            if (null != elem)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(elem.GetDomainClass().Id);
                return serializer.GetMonikerQualifier(directory, elem);
            }

            // An element without an owner has no qualifier, and the empty string says so to the
            // caller.
            return string.Empty;
        }

        #endregion // Qualified Name members
    }
	#endregion // IntegerValidatorSerializer
}
