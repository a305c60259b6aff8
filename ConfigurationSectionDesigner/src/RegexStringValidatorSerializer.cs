using System;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using System.Globalization;
using System.Xml;
using ConfigurationSectionDesigner;


namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializer for RegexStringValidator
	/// </summary>
	public sealed class RegexStringValidatorSerializer : PropertyValidatorSerializer
	{
		#region Constructor
		/// <summary>
		/// RegexStringValidatorSerializer Constructor
		/// </summary>
		public RegexStringValidatorSerializer()
			:	base()
		{
		}
		#endregion

		#region Overrides
		
		#region Properties

		/// <summary>
		/// Xml tag name to use when serializing RegexStringValidator
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "regexStringValidator"; 
			}
		}
		/// <summary>
		/// Xml tag name to use when serializing RegexStringValidator monikers
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "regexStringValidatorMoniker"; 
			}
		}
		/// <summary>
		/// Xml attribute name to use when serializing moniker references
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "name"; 
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Read Xml into model element
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">ModelElement to deserialize into</param>
		/// <param name="reader">Xml Reader</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// No errors
			if(!serializationContext.Result.Failed)
			{
				// An empty element has no children, and moving to a first child here would step
				// past this element's end.
				if (!reader.IsEmptyElement)
				{
					// Move to first child node
					SerializationUtilities.SkipToFirstChild(reader);
					// Extension data is read before the regular child elements because it is
					// written first, directly after the attributes.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The loop stops at the first failure, at end of input, or at the first node
					// that is not an element, such as the closing tag of this element.
					while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Custom serializers from DSL authors will never be
						// passed the wrapper element that surrounds the contents
						// of an ElementListDomainRole, so we never have to
						// skip it here. If a DSL author writes a generic serializer
						// that consumes one of these wrapper nodes, it will
						// break automatically when serializing through the designer because
						// node position will be calculated incorrectly.
						ReadElements(serializationContext, element, reader);
						// If the element wasn't read by one of the subclass serializers,
						// then skip it. This is expected behavior when contents of the domain
						// change independently of the custom XML
						if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Unread child elements are reported and skipped rather than treated
							// as errors, so a file with extra content still loads.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// End of our node
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
        /// ReadPropertiesFromAttributes
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Always call base class before processing
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			RegexStringValidator modelElement;
			// Get an instance of the RegexStringValidator class
			modelElement = element as RegexStringValidator;
			Debug.Assert(modelElement != null, "Expecting an instance of RegexStringValidator");
			// No errors
			if(!serializationContext.Result.Failed)
			{
				string attributeValue;
				// Deserialize RegularExpression Property
				attributeValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader,"regularExpression");
				// A missing attribute leaves the property at its default; only a present but
				// unconvertible value is reported.
				if(attributeValue != null)
				{
					string actualValue;
					if(SerializationUtilities.TryGetValue(serializationContext, attributeValue, out actualValue))
					{
						modelElement.RegularExpression = actualValue;
					}
					else
					{
						// A value that cannot be converted is reported as ignored and the property
						// keeps its current value instead of failing the load.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "regularExpression", typeof(string), attributeValue);
					}
				}
			}
		}

		/// <summary>
		/// Try to create an instance of the element identified by the current Xml element
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if(partition == null)
				throw new ArgumentNullException("partition");
			ModelElement element = null;
			// No errors
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// Only continue if this is a valid tag for this class
				if(string.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		/// <summary>
		/// Create an instance of RegexStringValidator from the current Xml location
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The element starts with no property values; they are filled in later by Read from
			// the attributes.
			return new RegexStringValidator(partition, new PropertyAssignment[] {});
		}

		#region SerializeMonikers

		/// <summary>
		/// Try to create a moniker from an Xml tag
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if(partition == null)
				throw new ArgumentNullException("partition");
			Moniker moniker = null;
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if(string.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}
		/// <summary>
		/// Create a moniker of the appropriate type base on the xml data
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerName = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// An empty name is treated the same as a missing one: a reference with no name cannot
			// be resolved, so it is reported and no moniker is created.
			if(String.IsNullOrEmpty(monikerName))
			{
				// The case of a null reference is benign, but an error condition
				// for a moniker
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			// The relationship serializer turns the name into a moniker that is resolved later
			// against the store, so the target need not be loaded yet.
			Moniker retVal = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, RegexStringValidator.DomainClassId, monikerName, partition.Store);
			// Recording file, line and column lets an unresolved reference be reported at its
			// place in the source file.
			retVal.Location = serializationContext.Location;
			// Line details exist only when the reader tracks positions; otherwise the moniker
			// keeps no line or column.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			// Update moniker to reflect actual moniker locations
			if (lineInfo != null)
			{
				retVal.Line = lineInfo.LineNumber;
				retVal.Column = lineInfo.LinePosition;
			}
			return retVal;
		}
		/// <summary>
		/// Writes the moniker of the model element
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if(writer == null)
				throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if(relSerializer == null)
				throw new ArgumentNullException("relSerializer");
			string reference = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// The reference written here must be the one CreateMonikerInstance reads back through
			// the same attribute name.
			Debug.Assert(!String.IsNullOrEmpty(reference));
			// A reference is written as its own small element holding only the name attribute,
			// never the validator's properties.
			writer.WriteStartElement(MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, reference);
			writer.WriteEndElement();
		}

		#endregion

		/// <summary>
		/// Write model to Xml
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">ModelElement of type RegexStringValidator to serialize</param>
		/// <param name="writer">Xml Writer</param>
		/// <param name="rootElementSettings">RootElementSettings used to serialize model.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if(writer == null)
				throw new ArgumentNullException("writer");
			// Write element start
			if(rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// only the root element gets declaration of package namespace and other scoped namespaces
				writer.WriteStartElement(XmlTagName,rootElementSettings.SchemaTargetNamespace);
				// Namespace declarations are written only when a target namespace is given, so
				// nested elements inherit them instead of repeating them.
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if(rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only for a root element, and only while no error has been
			// recorded.
			if(rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if(!serializationContext.Result.Failed)
			{
				// Child elements are skipped after a failure, but the end tag is still written so
				// the XML stays well formed.
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
        /// WritePropertiesAsAttributes
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Always call base class before processing
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			RegexStringValidator modelElement;
			// Get an instance of the RegexStringValidator class
			modelElement = element as RegexStringValidator;
			Debug.Assert(modelElement != null, "Expecting an instance of RegexStringValidator");
			// No errors
			if(!serializationContext.Result.Failed)
			{
				string regularExpressionConverted;
				regularExpressionConverted = modelElement.RegularExpression;
				// No errors
				if(!serializationContext.Result.Failed)
				{
					// Serialize RegularExpression Property
					if(!String.IsNullOrEmpty(regularExpressionConverted)) ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "regularExpression", regularExpressionConverted);
				}
			}
		}
		
#region Qualification/Resolution

		/// <summary>
		/// Calculate the fully qualified name of a model element from an Xml location
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if(directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			RegexStringValidator modelElement;
			modelElement = element as RegexStringValidator;
			Debug.Assert(modelElement != null, "Expecting an instance of RegexStringValidator!");
			// Combine the moniker value of this element's name to the moniker qualifier to get the new moniker
			string monikerName = modelElement.Name;
			// Get Moniker of Role PropertyValidators
			string valuePropertyValidatorMoniker = null;
			// A validator not yet attached to a collection has no parent to qualify it, so the
			// parent moniker stays null and the name is rooted on its own.
			if (null != modelElement.PropertyValidators)
			{
				DomainClassXmlSerializer valuePropertyValidatorMonikerSerializer = directory.GetSerializer(modelElement.PropertyValidators.GetDomainClass().Id);
				Debug.Assert(valuePropertyValidatorMonikerSerializer != null, "Cannot find serializer for " + modelElement.PropertyValidators.GetDomainClass().Name + "!");
				valuePropertyValidatorMoniker = valuePropertyValidatorMonikerSerializer.CalculateQualifiedName(directory, modelElement.PropertyValidators);
			}

			if(String.IsNullOrEmpty(valuePropertyValidatorMoniker))
			{
				// With no parent collection, or one whose qualified name is empty, the name is
				// rooted directly, e.g. a validator named "v1" gives "/v1".
				return String.Format(CultureInfo.CurrentCulture, "/{0}", monikerName);
			}
			else if(SimpleMonikerResolver.IsFullyQualified(valuePropertyValidatorMoniker))
			{
				// A parent name that is already fully qualified is joined as is, e.g.
				// "/validators" and "v1" give "/validators/v1", so no second leading slash is
				// added.
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", valuePropertyValidatorMoniker, monikerName);
			}
			else
			{
				// A parent name that is not fully qualified is rooted first, e.g. "validators" and
				// "v1" give "/validators/v1"; both forms resolve to the same kind of path.
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", valuePropertyValidatorMoniker, monikerName);
			}
		}
		/// <summary>
		/// From an Xml element, get the qualifier
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if(directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			RegexStringValidator modelElement;
			modelElement = element as RegexStringValidator;
			Debug.Assert(modelElement != null, "Expecting an instance of RegexStringValidator!");
			// Get Moniker of Role PropertyValidators
			if (null != modelElement.PropertyValidators)
			{
				DomainClassXmlSerializer valuePropertyValidatorMonikerSerializer = directory.GetSerializer(modelElement.PropertyValidators.GetDomainClass().Id);
				Debug.Assert(valuePropertyValidatorMonikerSerializer != null, "Cannot find serializer for " + modelElement.PropertyValidators.GetDomainClass().Name + "!");
				// The qualifier comes entirely from the parent collection; this element adds
				// nothing of its own to it.
				return valuePropertyValidatorMonikerSerializer.GetMonikerQualifier(directory, modelElement.PropertyValidators);
			}
			// Without a parent collection there is no qualifier, so an empty string is returned
			// rather than null.
			return String.Empty;
		}
#endregion
		#endregion
		#endregion

	}
}
