namespace ConfigurationSectionDesigner
{
	using System;
	using System.Diagnostics;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// Serializes an instance of class IntegerValidator.
	/// </summary>
	public sealed class IntegerValidatorSerializer : NumberValidatorSerializer
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public IntegerValidatorSerializer()
		{
		}

		#endregion

		#region Fields & properties

		/// <summary>
		/// The name of this element if it is a serialization root element, otherwise name of occurrence if this element is owned.
		/// </summary>
		/// <value>XmlTagName is "integerValidator".</value>
		public override string XmlTagName
		{
			[DebuggerStepThrough] get { return "integerValidator"; }
		}

		/// <summary>
		/// XML tag name for moniker element.
		/// </summary>
		/// <value>MonikerTagName is "integerValidatorMoniker".</value>
		public override string MonikerTagName
		{
			[DebuggerStepThrough] get { return "integerValidatorMoniker"; }
		}

		/// <summary>
		/// XML attribute name for monikers
		/// </summary>
		/// <value>MonikerAttributeName is "name".</value>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough] get { return "name"; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// This method reads an XML element and its subtree into the destination element.
		/// The method is called with the reader positioned on the containing element.
		/// Upon return, the reader is positioned on the next element after the element being processed.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Destination element</param>
		/// <param name="reader">XML reader</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Verify parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Read attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Read all children
			if (!serializationContext.Result.Failed)
			{
				// An empty element such as <integerValidator ... /> has no children, so
				// SkipToFirstChild must not be called on it; the final Skip alone moves past it.
				if (!reader.IsEmptyElement)
				{
					// Position over the first child
					SerializationUtilities.SkipToFirstChild(reader);

					// Extensions are read before the child loop, right after moving onto the first
					// child, so they must appear first in the element; if they come after a known
					// child they go to the unexpected-element path.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Process child elements until done
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						// let the base try first
						base.ReadElements(serializationContext, element, reader);

						// need to make sure we aren't failed or EOF just in case the base class did
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
						{
							// Ignore unrecognized elements
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping the unknown child ensures the loop moves forward; without
							// it the same element would be reported forever.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Position over the next element to continue processing at the parent level
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Helper function to read properties.  Note that we read the properties from the
		/// attributes even if they are represented as elements in the file. The Read method
		/// will do the proper thing.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Destination element</param>
		/// <param name="reader">XML reader</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Read base
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			IntegerValidator integerValidator = element as IntegerValidator;
			Debug.Assert(integerValidator != null, "Expecting an instance of IntegerValidator");

			// Each attribute is guarded separately so that a failure raised by the base attributes
			// or by maxValue stops later attributes from being applied to a half-read element.
			if (!serializationContext.Result.Failed)
			{
				string maxValueString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "maxValue");
				if (maxValueString != null)
				{
					int maxValue;
					// A value that does not parse as an int (for example "2147483648", one past
					// the maximum) is not fatal: a warning is logged, the attribute is ignored and
					// MaxValue keeps whatever the new element already had.
					if (SerializationUtilities.TryGetValue<int>(serializationContext, maxValueString, out maxValue))
					{
						integerValidator.MaxValue = maxValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "maxValue", typeof(int), maxValueString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string minValueString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "minValue");
				if (minValueString != null)
				{
					int minValue;
					// Same rule as maxValue: an unparsable or overflowing minValue is reported and
					// skipped, so MinValue keeps its existing value. No check is made here that
					// MinValue is not greater than MaxValue.
					if (SerializationUtilities.TryGetValue<int>(serializationContext, minValueString, out minValue))
					{
						integerValidator.MinValue = minValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "minValue", typeof(int), minValueString);
					}
				}
			}
		}

		/// <summary>
		/// Tries to create an instance of the element from what is in the XML stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XML reader</param>
		/// <param name="partition">The destination partition</param>
		/// <returns>Successfully created root element</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Verify parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
					
			// Check if the element exists
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string name = reader.LocalName;
				// The comparison is case-sensitive, so "IntegerValidator" does not match and null
				// is returned, letting the caller try other serializers.
				if (String.Compare(name, XmlTagName, StringComparison.CurrentCulture) == 0) // case-sensitive
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		/// <summary>
		/// Creates an element instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XML reader</param>
		/// <param name="partition">The destination partition</param>
		/// <returns>The new element</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The element is created with no property assignments, so any property not present in
			// the attributes keeps the domain class default.
			return new IntegerValidator(partition, new PropertyAssignment[] {});
		}

		/// <summary>
		/// Tries to create an instance of the moniker from what is in the XML stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XML reader</param>
		/// <param name="sourceRolePlayer">Role player on which to set up the reference relationship</param>
		/// <param name="relDomainClassId">Domain class Id for relationship</param>
		/// <param name="partition">The destination partition</param>
		/// <returns>Instance of moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Verify parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			// Check if the element exists
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string name = reader.LocalName;
				if (String.Compare(name, this.MonikerTagName, StringComparison.CurrentCulture) == 0) // case-sensitive
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates an instance of the moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XML reader</param>
		/// <param name="sourceRolePlayer">Role player on which to set up the reference relationship</param>
		/// <param name="relDomainClassId">Domain class Id for relationship</param>
		/// <param name="partition">The destination partition</param>
		/// <returns>The new moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string name = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// Both a missing and an empty name attribute are reported as a missing moniker and
			// give null, so no reference is created for that element.
			if (String.IsNullOrEmpty(name))
			{
				// Moniker attribute is missing or empty
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
				// The reference is not resolved here; the moniker records the target class and
				// name and is resolved later against the store. The asserted relationship
				// serializer is dereferenced directly, so a wrong relDomainClassId throws at this
				// point in release builds.
				Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, IntegerValidator.DomainClassId, name, partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are only available when the reader implements IXmlLineInfo;
				// otherwise the moniker keeps just the file location for error messages.
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					moniker.Line = xmlLineInfo.LineNumber;
					moniker.Column = xmlLineInfo.LinePosition;
				}
				return moniker;
			}
		}

		/// <summary>
		/// This method writes a root element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Root element to write</param>
		/// <param name="writer">XML writer</param>
		/// <param name="sourceRolePlayer">Role player</param>
		/// <param name="relSerializer">Domain Relationship XML serializer</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Verify parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");

			// Matching start tag
			string monikerName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// An empty moniker name would write a reference that CreateMonikerInstance rejects on
			// the next load.
			Debug.Assert(!String.IsNullOrEmpty(monikerName));
			writer.WriteStartElement(this.MonikerTagName);

			// Write attributes
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerName);

			// Matching end tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// This method writes a root element or a nested child element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Root element to write</param>
		/// <param name="writer">XML writer</param>
		/// <param name="rootElementSettings">Settings if writing to root XML element, or <see langword="null"/> if writing a nested element</param>
		public override void Write(SerializationContext serializationContext,
			ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Verify parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// Matching start tag
			if (rootElementSettings != null && ! string.IsNullOrEmpty( rootElementSettings.SchemaTargetNamespace ))
			{
				// Serializing the root element
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);

				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			
			// DSL version attribute is written even if WriteOptionalPropertiesWithDefaultValue is false
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are only written for a root element (rootElementSettings not null), while
			// Read looks for them on every element.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}

			// Matching end tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// Helper function to write properties as attributes
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Source element</param>
		/// <param name="writer">XML writer</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Write base
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			IntegerValidator integerValidator = element as IntegerValidator;
			Debug.Assert(integerValidator != null, "Expecting an instance of IntegerValidator");

			if (!serializationContext.Result.Failed)
			{
				int maxValueValue = integerValidator.MaxValue;
				string maxValueString = SerializationUtilities.GetString<int>(serializationContext, maxValueValue);
				if (!serializationContext.Result.Failed)
				{
					// Only serialize if it is different from the default value
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(maxValueString, "2147483647") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "maxValue", maxValueString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				int minValueValue = integerValidator.MinValue;
				string minValueString = SerializationUtilities.GetString<int>(serializationContext, minValueValue);
				if (!serializationContext.Result.Failed)
				{
					// Only serialize if it is different from the default value
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(minValueString, "-2147483648") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "minValue", minValueString);
					}
				}
			}
		}

		/// <summary>
		/// This method calculates the path to the given element. The actual pathing format
		/// is invariant to the fact that the paths are calculated as monikers.
		/// </summary>
		/// <param name="directory">Directory of serializers</param>
		/// <param name="element">Source element</param>
		/// <returns>Path capable of being parsed by the xml serialization engine.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Verify parameters
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			IntegerValidator integerValidator = element as IntegerValidator;
			Debug.Assert(integerValidator != null, "Expecting an instance of IntegerValidator!");
			
			// Get the moniker for the current instance
			string name = integerValidator.Name;

			// Qualify the moniker based on the optional containing element
			string containingString = null;
			ModelElement containingElement;

			// The qualified name is the parent's qualified name followed by this validator's Name.
			// With a fully qualified parent "/a" and Name "v" the result is "/a/v"; with an
			// unresolved parent "a" it is also "/a/v"; with no parent it is "/v".
			containingElement = integerValidator.PropertyValidators;
			if (containingElement != null)
			{
				DomainClassXmlSerializer containingElementSerializer = directory.GetSerializer(containingElement.GetDomainClass().Id);
				Debug.Assert(containingElementSerializer != null, "Cannot find serializer for " + containingElement.GetDomainClass().Name + "!");
				containingString = containingElementSerializer.CalculateQualifiedName(directory, containingElement);
			}
			
			// An empty parent path is treated like having no parent, so the name is rooted
			// directly under "/".
			if (string.IsNullOrEmpty(containingString))
			{
				// There is no containing element
				return String.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(containingString))
			{
				// The containing element has been resolved and is fully qualified
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", containingString, name);
			}
			else
			{
				// The containing element has not been resolved yet
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", containingString, name);
			}
		}

		/// <summary>
		/// This method gets the moniker for the given element. The moniker is this element's offset within the list
		/// of this element type, qualified by the positional offsets of the parent elements.
		/// </summary>
		/// <param name="directory">Directory of serializers</param>
		/// <param name="element">Source element</param>
		/// <returns>Moniker-able offset.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Verify parameters
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			IntegerValidator integerValidator = element as IntegerValidator;
			Debug.Assert(integerValidator != null, "Expecting an instance of IntegerValidator!");
			
			// Climb upwards until we get to a containing element that uses monikers, qualifying along the way
			ModelElement containingElement;

			// This element adds nothing of its own to the qualifier; it passes on the first
			// containing element's qualifier, or an empty string when it has no parent.
			containingElement = integerValidator.PropertyValidators;
			if (containingElement != null)
			{
				DomainClassXmlSerializer containingElementSerializer = directory.GetSerializer(containingElement.GetDomainClass().Id);
				Debug.Assert(containingElementSerializer != null, "Cannot find serializer for " + containingElement.GetDomainClass().Name + "!");
				return containingElementSerializer.GetMonikerQualifier(directory, containingElement);
			}
			else
			{
				// No containing element so no moniker qualifier
				return string.Empty;
			}
		}
		#endregion
	}
}
