namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics;
	using System.Drawing.Design;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using System.Xml;

	using Drawing = System.Drawing;

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// XmlSerializer for CustomizableProperty 'TimeSpanValidator'.<br/>.
	/// </summary>
	public sealed class TimeSpanValidatorSerializer : NumberValidatorSerializer
	{
		#region Constructor
		/// <summary>
		/// TimeSpanValidatorSerializer Constructor.
		/// </summary>
		public TimeSpanValidatorSerializer()
		{
		}
		#endregion

		#region Public properties
		/// <summary>
		/// The XML tag name of the TimeSpanValidator.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "timeSpanValidator";
			}
		}
	
		/// <summary>
		/// The XML tag name of the TimeSpanValidator moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "timeSpanValidatorMoniker";
			}
		}
	
		/// <summary>
		/// The XML attribute name of the TimeSpanValidator moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "name";
			}
		}
		#endregion
	
		#region Methods
		/// <summary>
		/// Deserializes the information from the Xml reader and updates the element instance.
		/// </summary>
		/// <param name="serializationContext">The XmlSerializers that may be used to serialize child elements and references of this element. Never null.</param>
		/// <param name="element">The element tp update instance.</param>
		/// <param name="reader">The Xml reader holding the data to set xml.</param>
		/// <remarks>The reader points to the TimeSpanValidator element that is being serialized in.</remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Parameters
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
			#endregion
			#region Read all Properties Attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			#endregion
			#region Read all Elements
			// If the element contains a list of child elements, read those, otherwise skip to move to the next element.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Move to the next node at the depth of the first child element.
				SerializationUtilities.SkipToFirstChild(reader);
				// Process each child element, making sure we do not go past EndElement and beyond the
				// end of file. At EOF, XmlReader always pretends to be an end element.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					// If we don't get anything from the child member at this point, the reader should have moved past the child element
					// to the next child element. If it is still at the same element, this element is actually unexpected.
					if (!serializationContext.Result.Failed && (!reader.EOF && reader.NodeType == XmlNodeType.Element))
					{
						// Skip the element, reporting an error, and move back to the next child element in the list.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			#endregion
			#region Read the current element
			// Add any actions to take after reading the element may go here.
			// Move to the next XML element (since we haven't had a child list element to skip past,
			// the reader may still be at the same position as we started).
			SerializationUtilities.Skip(reader);
			#endregion
		}

		/// <summary>
		/// This method sets the values of this element with information from the Xml reader.
		/// </summary>
		/// <param name="serializationContext">The XmlSerializers that may be used to serialize child elements and references of this element. Never null.</param>
		/// <param name="element">The element for which to read the properties.</param>
		/// <param name="reader">The Xml reader holding the data to set xml.</param>
		/// <remarks>The default emitted code for serialization behavior validates that the custom type supports the .NET String to Type converter.</remarks>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "The overridden method checks the arguments.")]
		protected sealed override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base class reads the shared validator attributes first. Only maxValue and
			// minValue are read here.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			TimeSpanValidator myElement = element as TimeSpanValidator;
			// Custom properties serialization is handled here.
			// For type System.TimeSpan, convert the value to that type, reporting if the conversion fails.
			if (!serializationContext.Result.Failed)
			{
				// A missing attribute leaves MaxValue at whatever value the element already has.
				string propString = reader.GetAttribute("maxValue");
				if (propString != null)
				{
					TimeSpan propValue;
					// The value is unescaped before parsing, mirroring the escaping applied on
					// write.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(propString), out propValue))
					{
						myElement.MaxValue = propValue;
					}
					else
					{
						// An unparseable value is reported and ignored, and MaxValue keeps its
						// previous value. Whether this marks the result as Failed, and so skips
						// minValue below, depends on how the message is reported.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "maxValue", typeof(global::System.TimeSpan), propString);
					}
				}
			}
			// For type System.TimeSpan, convert the value to that type, reporting if the conversion fails.
			if (!serializationContext.Result.Failed)
			{
				// minValue is read after maxValue. Each property is set on its own, with no check
				// that the minimum is not above the maximum.
				string propString = reader.GetAttribute("minValue");
				if (propString != null)
				{
					TimeSpan propValue;
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(propString), out propValue))
					{
						myElement.MinValue = propValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "minValue", typeof(global::System.TimeSpan), propString);
					}
				}
			}
		}
		
		/// <summary>
		/// Try to create an instance of the TimeSpanValidator from the current element.
		/// </summary>
		/// <param name="serializationContext">The current serialization context.</param>
		/// <param name="reader">An Xml reader pointing at the element being read.</param>
		/// <param name="partition">The <see cref="Partition"/> into which the new instance should be placed.</param>
		/// <returns>A new TimeSpanValidator, or <see langword="null"/> if it cannot be created.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, global::System.Xml.XmlReader reader, Partition partition)
		{
			#region Check parameters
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
			#endregion
			
			ModelElement newInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Look for an element with the right localname and namespace.
				string xmlName = reader.LocalName;
				// Only "timeSpanValidator" matches. Because of the exact comparison,
				// "positiveTimeSpanValidator" is not taken by this serializer.
				if (string.Compare(xmlName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					newInstance = CreateInstance(serializationContext, reader, partition);
				}
			}
			return newInstance;  // may be null.
		}

		/// <summary>
		/// Create a new instance of the TimeSpanValidator element type.
		/// </summary>
		/// <param name="serializationContext">The current serialization context.</param>
		/// <param name="reader">An Xml reader pointing at the element being read.</param>
		/// <param name="partition">The <see cref="Partition"/> into which the new instance should be placed.</param>
		/// <returns>A new instance of the TimeSpanValidator type.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new Microsoft.Samples.DslTools.ConfigurationSectionDesigner.TimeSpanValidator(partition);
		}

		/// <summary>
		/// Given an moniker, create an instance of the element whose moniker it is.
		/// </summary>
		/// <param name="serializationContext">The current serialization context.</param>
		/// <param name="reader">An Xml reader pointing at the element being read.</param>
		/// <param name="sourceRolePlayer">The source end of the relationship being dumped. Never null.</param>
		/// <param name="relDomainClassId">The identity of the relationship being dumped. Never null.</param>
		/// <param name="partition">The <see cref="Partition"/> into which the new instance should be placed. Never null.</param>
		/// <returns>A new instance of the TimeSpanValidator, or <see langword="null"/> if it cannot be created.</returns>
		/// <remarks>The role player should be automatically associated with the moniker.</remarks>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check parameters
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
			#endregion
			Moniker newInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Look for an element with the right localname and namespace.
				string xmlName = reader.LocalName;
				if (string.Compare(xmlName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					newInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return newInstance;  // may be null.
		}

		/// <summary>
		/// Create an instance of a TimeSpanValidator moniker.
		/// </summary>
		/// <param name="serializationContext">The current serialization context.</param>
		/// <param name="reader">An Xml reader pointing at the element being read.</param>
		/// <param name="sourceRolePlayer">The source end of the relationship being dumped. Never null.</param>
		/// <param name="relDomainClassId">The identity of the relationship being dumped. Never null.</param>
		/// <param name="partition">The <see cref="Partition"/> into which the new instance should be placed. Never null.</param>
		/// <returns>A new instance of the TimeSpanValidator moniker.</returns>
		/// <remarks>The role player should be automatically associated with the moniker.</remarks>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// A missing or empty name is reported as MissingMoniker and returns null.
			string name = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(name))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The reference is resolved against the TimeSpanValidator class id. A moniker tag of
			// this kind therefore only binds to a TimeSpanValidator.
			Moniker monikerInstance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, TimeSpanValidator.DomainClassId, name, partition.Store);
			// The location is kept so that an unresolved reference can be reported at its line and
			// column.
			monikerInstance.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				monikerInstance.Line = lineInfo.LineNumber;
				monikerInstance.Column = lineInfo.LinePosition;
			}
			return monikerInstance;
		}

		/// <summary>
		/// Serialize the specified reference as a moniker element.
		/// </summary>
		/// <param name="serializationContext">The XmlSerializers that may be used to serialize child elements and references of this element. Never null.</param>
		/// <param name="element">The element representing the root of the serialization.</param>
		/// <param name="writer">The Xml writer where data should be written.</param>
		/// <param name="sourceRolePlayer">The ModelElement at the source end of the relationship, whose Moniker names this reference. Never null.</param>
		/// <param name="relSerializer">The serializer for the DomainRelationship used to resolve monikers in this domain. Only valid if some elements may be loaded in multiple partitions. Never null.</param>
		/// <remarks>Never called by the default emitted serialization behavior code.</remarks>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check Parameters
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
			#endregion
			#region Serialize this ModelElement
			// Determine the moniker.
			string monikerValue = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// the moniker is just serialized as an element with an attribute.
			writer.WriteStartElement(MonikerTagName);
			// The attribute name must match MonikerAttributeName, because CreateMonikerInstance
			// reads the value back from that same attribute.
			writer.WriteAttributeString(this.MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
			#endregion
		}

		/// <summary>
		/// Serializes the information to the writer using the other serializers to help when needed.
		/// </summary>
		/// <param name="serializationContext">The XmlSerializers that may be used to serialize child elements and references of this element. Never null.</param>
		/// <param name="element">The TimeSpanValidator to serialize.</param>
		/// <param name="writer">The Xml writer where data should be written.</param>
		/// <param name="rootElementSettings">Configuration settings such as the list of URIs. May be <see langword="null"/>.</param>
		/// <remarks>The writer must be left in the state having written the closing tag of the TimeSpanValidator element.</remarks>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check Parameters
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
			#endregion
			#region Write out a start element for this ModelElement
			// Write out a start element for this ModelElement. If the RootElementSettings tells us to, also set the targetNamespace of the document.
			// In addition, if we have a version info to emit, do it also.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			#endregion
			#region Write all properties as Attributes
			// Properties must be written while the start tag is open, so this comes before
			// WriteElements.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			#endregion
			#region Write all Elements
			// Once an error is recorded, no children are written, but the end element still closes
			// the tag.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			#endregion
			#region close the TimeSpanValidator element
			// Close the XmlWriter ModelElement.
			writer.WriteEndElement();
			#endregion
		}
		
		/// <summary>
		/// This method writes the values of this element as attributes.
		/// </summary>
		/// <param name="serializationContext">The XmlSerializers that may be used to serialize child elements and references of this element. Never null.</param>
		/// <param name="element">The element from which the properties are read.</param>
		/// <param name="writer">The Xml writer where data should be written.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "The overridden method checks the arguments.")]
		protected sealed override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base attributes are written first, then maxValue, then minValue. Read order does not
			// depend on attribute order.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			TimeSpanValidator myElement = element as TimeSpanValidator;
			// Custom properties serialization is handled here.
			// For type System.TimeSpan, convert the value to that type, reporting if the conversion fails.
			if (!serializationContext.Result.Failed)
			{
				// Both values are always written, including when they still hold their defaults.
				TimeSpan propValue = myElement.MaxValue;
				string propertyValueString = SerializationUtilities.GetString(serializationContext, propValue);
				// The attribute is written only if the conversion to a string did not record a
				// failure. Otherwise the attribute is omitted.
				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("maxValue", propertyValueString);
				}
			}
			// For type System.TimeSpan, convert the value to that type, reporting if the conversion fails.
			if (!serializationContext.Result.Failed)
			{
				TimeSpan propValue = myElement.MinValue;
				string propertyValueString = SerializationUtilities.GetString(serializationContext, propValue);
				if (!serializationContext.Result.Failed)
				{
					// After a failed maxValue conversion, minValue is never reached, because the
					// outer check sees the failure first.
					writer.WriteAttributeString("minValue", propertyValueString);
				}
			}
		}
		

		/// <summary>
		/// Calculate the fully qualified name of the TimeSpanValidator.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory to use to get the serializers.</param>
		/// <param name="element">The ModelElement.</param>
		/// <returns>The fully qualified name of the element in the form of: /moniker/elementName. The moniker portion may contain slashes. May not be <see langword="null" />.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters and cast element
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			TimeSpanValidator myElement = element as TimeSpanValidator;
			#endregion
			#region Get the name
			// the name
			string elementName = myElement.Name;
			#endregion
			#region Get the qualified name of the parent in the embedding link
			string qualifiedParentName = null;
			// The qualified name uses the owning element reached through PropertyValidators, the
			// same way as for PositiveTimeSpanValidator.
			ModelElement parent = myElement.PropertyValidators;
			if (parent != null)
			{
				DomainClassXmlSerializer elementXmlSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				qualifiedParentName = elementXmlSerializer.CalculateQualifiedName(directory, parent);
			}
			#endregion
			#region Compose qualified name
			// For example, with no owner and Name "t", the result is "/t".
			if (string.IsNullOrEmpty(qualifiedParentName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", elementName);
			}
			else 
			{
				// For example, parent "/s/p" gives "/s/p/t", and parent "p" gives "/p/t".
				if (SimpleMonikerResolver.IsFullyQualified(qualifiedParentName))
				{
					// We are using the '/' as moniker separator for now.
					return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifiedParentName, elementName);
				}
				else
				{
					return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifiedParentName, elementName);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Retrieves the moniker qualifier.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory to use to get the serializers.</param>
		/// <param name="element">The ModelElement.</param>
		/// <returns>The moniker qualifier element. May be <see langword="null" />.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters and cast element
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			TimeSpanValidator myElement = element as TimeSpanValidator;
			#endregion
			#region Retrieve the parent moniker qualifier
			// The qualifier is taken from the owning element. It is empty when there is no owner.
			ModelElement parent = myElement.PropertyValidators;
			if (parent != null)
			{
				DomainClassXmlSerializer elementXmlSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return elementXmlSerializer.GetMonikerQualifier(directory, parent);
			}
			#endregion
			return string.Empty;
		}
		#endregion
	}
}
