namespace ConfigurationSectionDesigner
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
	/// XmlSerializer for CustomizableProperty 'PositiveTimeSpanValidator'.<br/>.
	/// </summary>
	public sealed class PositiveTimeSpanValidatorSerializer : PropertyValidatorSerializer
	{
		#region Constructor
		/// <summary>
		/// PositiveTimeSpanValidatorSerializer Constructor.
		/// </summary>
		public PositiveTimeSpanValidatorSerializer()
		{
		}
		#endregion

		#region Public properties
		/// <summary>
		/// The XML tag name of the PositiveTimeSpanValidator.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "positiveTimeSpanValidator";
			}
		}
	
		/// <summary>
		/// The XML tag name of the PositiveTimeSpanValidator moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "positiveTimeSpanValidatorMoniker";
			}
		}
	
		/// <summary>
		/// The XML attribute name of the PositiveTimeSpanValidator moniker.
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
		/// <remarks>The reader points to the PositiveTimeSpanValidator element that is being serialized in.</remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			#endregion
			#region Read all Properties Attributes
			// Attributes are read before any child element, because the reader can only reach them
			// while it is still on the start tag.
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
					// ReadElements is expected to consume every child it recognises. If the reader
					// is still on an element afterwards, that child was not recognised.
					ReadElements(serializationContext, element, reader);
					// If we don't get anything from the child member at this point, the reader should have moved past the child element
					// to the next child element. If it is still at the same element, this element is actually unexpected.
					if (!serializationContext.Result.Failed && (!reader.EOF && reader.NodeType == XmlNodeType.Element))
					{
						// Skip the element, reporting an error, and move back to the next child element in the list.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skipping the unrecognised child is what lets the loop advance. Without
						// it the loop would keep seeing the same element and never end.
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
		/// Try to create an instance of the PositiveTimeSpanValidator from the current element.
		/// </summary>
		/// <param name="serializationContext">The current serialization context.</param>
		/// <param name="reader">An Xml reader pointing at the element being read.</param>
		/// <param name="partition">The <see cref="Partition"/> into which the new instance should be placed.</param>
		/// <returns>A new PositiveTimeSpanValidator, or <see langword="null"/> if it cannot be created.</returns>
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
			// Nothing is created once the load has already failed, or when the reader is not on a
			// start element, such as at EOF or on an end tag.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Look for an element with the right localname and namespace.
				string xmlName = reader.LocalName;
				// Only an element whose local name matches "positiveTimeSpanValidator" exactly is
				// accepted; any other element yields null so the caller can offer it to another
				// serializer. The namespace is not compared here.
				if (string.Compare(xmlName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					newInstance = CreateInstance(serializationContext, reader, partition);
				}
			}
			return newInstance;  // may be null.
		}

		/// <summary>
		/// Create a new instance of the PositiveTimeSpanValidator element type.
		/// </summary>
		/// <param name="serializationContext">The current serialization context.</param>
		/// <param name="reader">An Xml reader pointing at the element being read.</param>
		/// <param name="partition">The <see cref="Partition"/> into which the new instance should be placed.</param>
		/// <returns>A new instance of the PositiveTimeSpanValidator type.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new ConfigurationSectionDesigner.PositiveTimeSpanValidator(partition);
		}

		/// <summary>
		/// Given an moniker, create an instance of the element whose moniker it is.
		/// </summary>
		/// <param name="serializationContext">The current serialization context.</param>
		/// <param name="reader">An Xml reader pointing at the element being read.</param>
		/// <param name="sourceRolePlayer">The source end of the relationship being dumped. Never null.</param>
		/// <param name="relDomainClassId">The identity of the relationship being dumped. Never null.</param>
		/// <param name="partition">The <see cref="Partition"/> into which the new instance should be placed. Never null.</param>
		/// <returns>A new instance of the PositiveTimeSpanValidator, or <see langword="null"/> if it cannot be created.</returns>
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
				// The moniker tag "positiveTimeSpanValidatorMoniker" is distinct from the element
				// tag, so a reference and a full definition are never confused. A mismatch returns
				// null.
				if (string.Compare(xmlName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					newInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return newInstance;  // may be null.
		}

		/// <summary>
		/// Create an instance of a PositiveTimeSpanValidator moniker.
		/// </summary>
		/// <param name="serializationContext">The current serialization context.</param>
		/// <param name="reader">An Xml reader pointing at the element being read.</param>
		/// <param name="sourceRolePlayer">The source end of the relationship being dumped. Never null.</param>
		/// <param name="relDomainClassId">The identity of the relationship being dumped. Never null.</param>
		/// <param name="partition">The <see cref="Partition"/> into which the new instance should be placed. Never null.</param>
		/// <returns>A new instance of the PositiveTimeSpanValidator moniker.</returns>
		/// <remarks>The role player should be automatically associated with the moniker.</remarks>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// A missing attribute and an empty one are treated the same way below. Both report
			// MissingMoniker and return null instead of building a moniker.
			string name = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(name))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The reference is resolved by the relationship's serializer, not here. Only the
			// unescaped name and the target class id are passed on. If the name is unknown, this
			// does not fail at this point.
			Moniker monikerInstance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, PositiveTimeSpanValidator.DomainClassId, name, partition.Store);
			// The file location, line and column are stored on the moniker so that a reference
			// that cannot be resolved later can be reported at its place in the file. Line info is
			// only present when the reader implements IXmlLineInfo; otherwise Line and Column are
			// left unset.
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
		/// <param name="element">The PositiveTimeSpanValidator to serialize.</param>
		/// <param name="writer">The Xml writer where data should be written.</param>
		/// <param name="rootElementSettings">Configuration settings such as the list of URIs. May be <see langword="null"/>.</param>
		/// <remarks>The writer must be left in the state having written the closing tag of the PositiveTimeSpanValidator element.</remarks>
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
				// The schema namespace is emitted only when the settings give a non-empty one;
				// otherwise the element is written with no namespace.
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
			// Properties must be written before any child element. XmlWriter only accepts
			// attributes while the start tag is still open.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			#endregion
			#region Write all Elements
			// Children are skipped once an error is recorded. The end element is still written
			// below, so the XML stays balanced.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			#endregion
			#region close the PositiveTimeSpanValidator element
			// Close the XmlWriter ModelElement.
			writer.WriteEndElement();
			#endregion
		}
		

		/// <summary>
		/// Calculate the fully qualified name of the PositiveTimeSpanValidator.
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
			PositiveTimeSpanValidator myElement = element as PositiveTimeSpanValidator;
			#endregion
			#region Get the name
			// the name
			string elementName = myElement.Name;
			#endregion
			#region Get the qualified name of the parent in the embedding link
			string qualifiedParentName = null;
			// The qualified name is built from the owning element reached through
			// PropertyValidators. When there is no owner, only the element's own name is used.
			ModelElement parent = myElement.PropertyValidators;
			if (parent != null)
			{
				DomainClassXmlSerializer elementXmlSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				qualifiedParentName = elementXmlSerializer.CalculateQualifiedName(directory, parent);
			}
			#endregion
			#region Compose qualified name
			// For example, with no owner and Name "v", the result is "/v".
			if (string.IsNullOrEmpty(qualifiedParentName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", elementName);
			}
			else 
			{
				// For example, a fully qualified parent "/s/p" gives "/s/p/v". A parent "p" that
				// is not fully qualified gives "/p/v", so the result always begins with '/'.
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
			PositiveTimeSpanValidator myElement = element as PositiveTimeSpanValidator;
			#endregion
			#region Retrieve the parent moniker qualifier
			// The qualifier is inherited unchanged from the owning element.
			ModelElement parent = myElement.PropertyValidators;
			if (parent != null)
			{
				DomainClassXmlSerializer elementXmlSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				return elementXmlSerializer.GetMonikerQualifier(directory, parent);
			}
			#endregion
			// An element without an owner has an empty qualifier rather than null.
			return string.Empty;
		}
		#endregion
	}
}
