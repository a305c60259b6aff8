using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Runtime.Versioning;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainXmlSerializer for CallbackValidator
	/// </summary>
	public sealed class CallbackValidatorSerializer : PropertyValidatorSerializer
	{
		#region Constructor

		/// <summary>
		/// CallbackValidatorSerializer Constructor
		/// </summary>
		public CallbackValidatorSerializer()
			: base()
		{
		}

		#endregion

		#region Custom code

		#endregion
		#region Constants

		/// <summary>
		/// Xml element name for instances of CallbackValidator.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "callbackValidator";
			}
		}

		/// <summary>
		/// Xml element name for CallbackValidatorMoniker.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "callbackValidatorMoniker";
			}
		}

		/// <summary>
		/// Xml attribute name for CallbackValidatorMoniker name.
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

		#region Reading methods

		/// <summary>
		/// Read from current reader position.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The ModelElement to read into.</param>
		/// <param name="reader">XmlReader containing required content at current position.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check parameters

			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			#endregion

			// Read attributes.
			ReadPropertiesFromAttributes(serializationContext, element, reader);  // Sealed method.

			// Read elements, if any.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Hook code here if you want to read Xml content before child elements.

				SerializationUtilities.SkipToFirstChild(reader);

				// The loop ends at the parent's closing tag, which is not an Element node, or on
				// the first failure.
				while (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
				{
					// Nested elements are read after the attributes, so a nested value replaces an
					// attribute value for the same property.
					ReadElements(serializationContext, element, reader);  // may replace the attribute values if the embedded/nested elements override the attributes.

					// Ignore other elements.
					if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
					{
						// Elements that ReadElements left unconsumed are reported as unexpected
						// and skipped whole, so one unknown child does not abort the load.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);

						SerializationUtilities.Skip(reader);
						// After SkipToFirstChild or SkipToNextElement or Skip, reader still remains in the current element.
						// If the current element has children, they are skipped. Reader is moved to closing tag.

					}
				}

				// Hook code here if you want to read Xml content after child elements.

			}

			// This runs even on failure or for an empty element, so the reader always ends past
			// this element and the caller can continue with siblings.
			SerializationUtilities.Skip(reader);
			// After SkipToFirstChild or SkipToNextElement or Skip, reader still remains in the current element.
			// If the current element has children, they are skipped. Reader is moved to closing tag.
		}

		#endregion

		#region Custom Serialization

		#endregion

		#region Reading methods

		/// <summary>
		/// Reads the properties/attributes of the specified element
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The Element instance to use.</param>
		/// <param name="reader">The XmlReader to use for reading.</param>
		protected sealed override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base-class attributes are read first, so a failure there stops this class's
			// attributes from being read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			CallbackValidator targetElement = (CallbackValidator)element;

			#region Callback
			if (!serializationContext.Result.Failed)
			{
				string stringValue = reader.GetAttribute("callback");
				// A missing attribute leaves Callback at its current value.
				if (null != stringValue)
				{
					string propertyValue;
					// The value is unescaped before conversion. A value that fails conversion is
					// reported with its raw text and ignored, not assigned.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(stringValue), out propertyValue))
					{
						targetElement.Callback = propertyValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "callback", typeof(String), stringValue);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Try to create an instance of a model element represented by the current element read from the Xml stream.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader positioned at an element.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>Instance of this serializer class's associated domain class.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check parameters

			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}

			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

            #endregion

            ModelElement result = null;
            if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
            {
                string currentElementName = reader.LocalName;
                // The comparison is culture-sensitive but exact in case. Any other tag returns
                // null, so the caller can offer the element to a different serializer.
                if (String.Compare(currentElementName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    result = CreateInstance(serializationContext, reader, partition);
                }
            }

            return result;
        }

		/// <summary>
		/// Create an instance of CallbackValidator.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader positioned at an element.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>Instance of this serializer class's associated domain class.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{

			// CreateInstance() DOES NOT call Read(). It assumes that the caller will handle Read().
			return new CallbackValidator(partition, new PropertyAssignment[]
			{
			});
		}

		#endregion

		#region Reading Monikers method

		/// <summary>
		/// Try to create a moniker.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader with current element being a moniker.</param>
		/// <param name="sourceRolePlayer">Source rolepayer for a reference relationship reading a moniker.</param>
		/// <param name="relDomainClassId">DomainClassId of an explicit reference relationship.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>A Moniker, or null if unsuccessful.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check parameters

			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}

			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}

			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

            #endregion

            Moniker result = null;
            if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
            {
                string currentElementName = reader.LocalName;
                if (String.Compare(currentElementName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
            }
            return result;
        }

		/// <summary>
		/// Create an instance of monikerized class CallbackValidator.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader with current element being a moniker.</param>
		/// <param name="sourceRolePlayer">Source rolepayer for a reference relationship reading a moniker.</param>
		/// <param name="relDomainClassId">DomainClassId of the explicit reference relationship.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>Instance of a monikerized class in this serializer class's family.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string nameString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// A missing or empty name attribute produces a MissingMoniker message and a null
			// result instead of a moniker that would never resolve.
			if (string.IsNullOrEmpty(nameString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			// The reference is recorded by name now and resolved later against the store, so the
			// target may appear after the reference in the file.
			Moniker monikerInstance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, CallbackValidator.DomainClassId, nameString, partition.Store);
			monikerInstance.Location = serializationContext.Location;

			// Line and column are copied only when the reader tracks positions, so that
			// unresolved-moniker messages can point at the source location.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (null != lineInfo)
			{
				monikerInstance.Line = lineInfo.LineNumber;
				monikerInstance.Column = lineInfo.LinePosition;
			}
			return monikerInstance;
		}

		#endregion
		#region Writing methods


		/// <summary>
		/// Write Moniker.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer">XmlWriter positioned to write an embedded element.</param>
		/// <param name="sourceRolePlayer">ModelElement providing the reference.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for the relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check parameters

			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}

			if (relSerializer == null)
			{
				throw new System.ArgumentNullException("relSerializer");
			}

            #endregion

            // The relationship serializer decides the form of the name, for example a qualified
            // path from CalculateQualifiedName.
            string monikerNameString = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

            writer.WriteStartElement(MonikerTagName);
            writer.WriteAttributeString(MonikerAttributeName, monikerNameString);
            writer.WriteEndElement();
        }

		/// <summary>
		/// Write all the properties of the specified element.
		/// If you do not want the objects to be lazily loaded, you can temporarily force them to be loaded here.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer">XmlWriter positioned to write the new element.</param>
		/// <param name="rootElementSettings">Optional specification of namespace and dslVersion, for root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check parameters

			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			#endregion

			// Write element start.
			if ((null != rootElementSettings) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if ((null != rootElementSettings) && (null != rootElementSettings.Version))
			{
				// The version is written with four components, for example 1.0.0.0.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write attributes.
			WritePropertiesAsAttributes(serializationContext, element, writer);  // Sealed method.

			// Write elements, if any.
			if (!serializationContext.Result.Failed)
			{
				// Hook code here if you want to write Xml content before child elements.

				WriteElements(serializationContext, element, writer);  // may write nested/embedded elements.

				// Hook code here if you want to write Xml content after child elements.
			}

			// Write closing tag.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the properties of the specified element as Attributes.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The Element instance to write.</param>
		/// <param name="writer">The XmlWriter to use for writing.</param>
		protected sealed override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			CallbackValidator targetElement = (CallbackValidator)element;

			#region Callback
			if (!serializationContext.Result.Failed)
			{
				string propValue = targetElement.Callback;
				// An empty or null callback writes no attribute, so on the next read Callback
				// stays at whatever the element was created with.
				if (!serializationContext.Result.Failed && !string.IsNullOrEmpty(propValue))
				{
					writer.WriteAttributeString("callback", propValue);
				}
			}
			#endregion
		}
		#endregion

		#region Qualified name calculation methods


		/// <summary>
		/// Calculate qualified names for optimized monikerization.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use.</param>
		/// <param name="element">Element whose qualified name is to be calculated.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters

			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			#endregion

			CallbackValidator callbackValidatorElement = (CallbackValidator)element;
			// The element's own name is the last path segment. The parent's qualified name comes
			// first.
			string nameString = callbackValidatorElement.Name;
			string rolePlayerNaturalName = null;

			// Check parent rolepayer for second priority property.
			ModelElement propertyValidatorsInstance = callbackValidatorElement.PropertyValidators;
			if (propertyValidatorsInstance != null)
			{
				// The parent's own serializer computes its name, so the path is built recursively
				// up through the owners.
				DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(propertyValidatorsInstance.GetDomainClass().Id);
				rolePlayerNaturalName = rolePlayerSerializer.CalculateQualifiedName(directory, propertyValidatorsInstance);
			}
			// With no parent name the result is rooted at "/", for example "/cb1".
			if (string.IsNullOrEmpty(rolePlayerNaturalName))
			{
                return String.Format(CultureInfo.CurrentCulture, "/{0}", nameString);
			}
			// A parent name that is already fully qualified is joined directly, for example
			// "/sec/vals" gives "/sec/vals/cb1". Otherwise a leading "/" is added, for example
			// "vals" gives "/vals/cb1".
			if (SimpleMonikerResolver.IsFullyQualified(rolePlayerNaturalName))
			{
                return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", rolePlayerNaturalName, nameString);
			}

            return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", rolePlayerNaturalName, nameString);

		}

		/// <summary>
		/// Calculate MonikerQualifier using the natural name.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory to use.</param>
		/// <param name="element">Element whose moniker qualifier is to be calculated.</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters

			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			#endregion

			CallbackValidator callbackValidatorElement = (CallbackValidator)element;

			// Check properties for qualifiers.
			ModelElement propertyValidatorsInstance = callbackValidatorElement.PropertyValidators;
			// The qualifier is always taken from the owning validator collection. A validator with
			// no owner gets an empty qualifier.
			if (propertyValidatorsInstance != null)
			{
				DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(propertyValidatorsInstance.GetDomainClass().Id);
				return rolePlayerSerializer.GetMonikerQualifier(directory, propertyValidatorsInstance);
			}

			return string.Empty;

		}

		#endregion

	}
	/// <summary>
	/// DomainXmlSerializer for NumberValidator
	/// </summary>
	public class NumberValidatorSerializer : PropertyValidatorSerializer
	{
		/// <summary>
		/// Tag name to concrete subclass, filled lazily by ConstructDerivedClassesLookupTable.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Moniker tag name to subclass, filled lazily by ConstructDerivedClassMonikersLookupTable.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor

		/// <summary>
		/// NumberValidatorSerializer Constructor
		/// </summary>
		public NumberValidatorSerializer()
			: base()
		{
		}

		#endregion

		#region Custom code

		#endregion
		#region Constants

		/// <summary>
		/// Xml element name for instances of NumberValidator.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The empty tag names mean this abstract class is never written or matched
				// directly. Reading and writing go through the concrete subclasses' own tags.
				return String.Empty;
			}
		}

		/// <summary>
		/// Xml element name for NumberValidatorMoniker.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return String.Empty;
			}
		}

		/// <summary>
		/// Xml attribute name for NumberValidatorMoniker name.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return String.Empty;
			}
		}

		#endregion

		#region Reading methods

		/// <summary>
		/// Read from current reader position.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The ModelElement to read into.</param>
		/// <param name="reader">XmlReader containing required content at current position.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Serializing an abstract class - this method will never be called.

			// The class is abstract, so elements are always read through a concrete subclass
			// serializer.
			throw new System.NotSupportedException();

			#endregion
		}

		#endregion

		#region Custom Serialization

		#endregion

		#region Reading methods

		/// <summary>
		/// Reads the properties/attributes of the specified element
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The Element instance to use.</param>
		/// <param name="reader">The XmlReader to use for reading.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			NumberValidator targetElement = (NumberValidator)element;

			#region ExcludeRange
			// Once an earlier error has marked the result as failed, no further attributes are
			// read.
			if (!serializationContext.Result.Failed)
			{
				string stringValue = reader.GetAttribute("excludeRange");
				if (null != stringValue)
				{
					bool propertyValue;
					// A value that does not parse as a bool is reported and skipped, and loading
					// continues with the property unchanged.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(stringValue), out propertyValue))
					{
						targetElement.ExcludeRange = propertyValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "excludeRange", typeof(bool), stringValue);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Try to create an instance of a model element represented by the current element read from the Xml stream.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader positioned at an element.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>Instance of this serializer class's associated domain class.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check parameters

			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}

			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

            #endregion

            ModelElement result = null;
            if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
            {
                string currentElementName = reader.LocalName;
                // The table is built once per serializer instance, on first use, and then reused
                // for every later element, so changes to the domain classes after that first call
                // are not seen.
                if (derivedClasses == null)
                {
                    ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                }

                DomainClassInfo currentElementInfo = null;
                // The lookup table maps tag names only to concrete descendants, so a tag not
                // listed there, or this abstract class's own empty tag, leaves the result null and
                // the caller can try another serializer.
                if (derivedClasses.TryGetValue(currentElementName, out currentElementInfo) && currentElementInfo != null)
                {
                    // The serializer for the concrete subclass creates the element. A subclass
                    // serializer that is not a NumberValidatorSerializer would make this cast
                    // produce null.
                    NumberValidatorSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(currentElementInfo.Id) as NumberValidatorSerializer;
                    result = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
                }
            }

            return result;
        }

		/// <summary>
		/// Create an instance of NumberValidator.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader positioned at an element.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>Instance of this serializer class's associated domain class.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Serializing an abstract class - this method will never be called.

			// Derived-class dispatch in TryCreateInstance calls the subclass's CreateInstance and
			// never this one.
			throw new System.NotSupportedException();

			#endregion
		}

		#endregion

		#region Reading Monikers method

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, matching the culture-sensitive tag
			// comparison used elsewhere in these serializers. Add throws if two concrete
			// descendants report the same tag name.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo numberValidatorClassInfo = domainDataDirectory.GetDomainClass(NumberValidator.DomainClassId);

			if (numberValidatorClassInfo.AllDescendants != null)
			{
				foreach (DomainClassInfo subClassInfo in numberValidatorClassInfo.AllDescendants)
				{
					Type subClassType = subClassInfo.ImplementationClass;
					// Abstract descendants are left out because their CreateInstance throws
					// NotSupportedException. Only classes that can actually be instantiated may be
					// dispatched to.
					if (!subClassType.IsAbstract) // find concrete classes only
					{
						DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClassInfo.Id);
						if (subClassSerializer != null)
						{
							string tagName = subClassSerializer.XmlTagName;
							// Descendants with an empty tag name, like this class itself, cannot
							// appear as XML elements, so they are not registered.
							if (!string.IsNullOrEmpty(tagName))
							{
								derivedClasses.Add(tagName, subClassInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to create a moniker.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader with current element being a moniker.</param>
		/// <param name="sourceRolePlayer">Source rolepayer for a reference relationship reading a moniker.</param>
		/// <param name="relDomainClassId">DomainClassId of an explicit reference relationship.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>A Moniker, or null if unsuccessful.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check parameters

			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}

			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}

			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

			#endregion
			Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
			{
				string currentElementName = reader.LocalName;
				if (derivedClassMonikers == null)
				{
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				DomainClassInfo currentElementInfo = null;
				// A tag not found in the table gives a null moniker. The caller then treats the
				// element as something other than a NumberValidator reference.
				if (derivedClassMonikers.TryGetValue(currentElementName, out currentElementInfo) && currentElementInfo != null)
				{
					NumberValidatorSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(currentElementInfo.Id) as NumberValidatorSerializer;
					result = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return result;
		}

		/// <summary>
		/// Create an instance of monikerized class NumberValidator.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader with current element being a moniker.</param>
		/// <param name="sourceRolePlayer">Source rolepayer for a reference relationship reading a moniker.</param>
		/// <param name="relDomainClassId">DomainClassId of the explicit reference relationship.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>Instance of a monikerized class in this serializer class's family.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Same handling as CallbackValidator: an empty name gives a message and null. For this
			// abstract class, MonikerAttributeName is empty, so only subclasses with their own
			// attribute name produce monikers.
			string nameString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			if (string.IsNullOrEmpty(nameString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Moniker monikerInstance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, NumberValidator.DomainClassId, nameString, partition.Store);
			monikerInstance.Location = serializationContext.Location;

			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (null != lineInfo)
			{
				monikerInstance.Line = lineInfo.LineNumber;
				monikerInstance.Column = lineInfo.LinePosition;
			}
			return monikerInstance;
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo numberValidatorClassInfo = domainDataDirectory.GetDomainClass(NumberValidator.DomainClassId);

			if (numberValidatorClassInfo.AllDescendants != null)
			{
				// Unlike the element table, abstract descendants are kept here, because a
				// reference may name any class that has a moniker tag. The only filter is a
				// non-empty moniker tag name.
				foreach (DomainClassInfo subClassInfo in numberValidatorClassInfo.AllDescendants)
				{
					DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClassInfo.Id);
					if (subClassSerializer != null)
					{
						string monikerTagName = subClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							// Add throws if two descendants share the same moniker tag name.
							derivedClassMonikers.Add(monikerTagName, subClassInfo);
                        }
					}
				}
			}
		}

		#endregion
		#region Writing methods


		/// <summary>
		/// Write Moniker.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer">XmlWriter positioned to write an embedded element.</param>
		/// <param name="sourceRolePlayer">ModelElement providing the reference.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for the relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// A NumberValidator reference is reported as an error instead of being written.
			// Concrete subclasses override this to emit their own moniker tag.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "NumberValidator");
		}

		/// <summary>
		/// Write all the properties of the specified element.
		/// If you do not want the objects to be lazily loaded, you can temporarily force them to be loaded here.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer">XmlWriter positioned to write the new element.</param>
		/// <param name="rootElementSettings">Optional specification of namespace and dslVersion, for root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Serializing an abstract class - this method will never be called.

			// Writing always goes through the concrete subclass serializer.
			throw new System.NotSupportedException();

			#endregion
		}

		/// <summary>
		/// Writes the properties of the specified element as Attributes.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The Element instance to write.</param>
		/// <param name="writer">The XmlWriter to use for writing.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			NumberValidator targetElement = (NumberValidator)element;

			#region ExcludeRange
			if (!serializationContext.Result.Failed)
			{
				bool propValue = targetElement.ExcludeRange;
				// The string form is compared ordinally with "false" below, so it must keep that
				// exact lowercase spelling.
				string serializedValue = SerializationUtilities.GetString(serializationContext, propValue);
				if (!serializationContext.Result.Failed)
				{
					// The value false is treated as the default and left out unless the context
					// asks for defaults. So excludeRange appears only when it is true, and a
					// missing attribute on read leaves the property at its initial value.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(serializedValue, "false") != 0)
					{
						writer.WriteAttributeString("excludeRange", serializedValue);
					}
				}
			}
			#endregion
		}
		#endregion

		#region Qualified name calculation methods


		/// <summary>
		/// Calculate qualified names for optimized monikerization.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use.</param>
		/// <param name="element">Element whose qualified name is to be calculated.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters

			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			#endregion

			NumberValidator numberValidatorElement = (NumberValidator)element;
			string nameString = numberValidatorElement.Name;
			string rolePlayerNaturalName = null;

			// Check parent rolepayer for second priority property.
			ModelElement propertyValidatorsInstance = numberValidatorElement.PropertyValidators;
			if (propertyValidatorsInstance != null)
			{
				DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(propertyValidatorsInstance.GetDomainClass().Id);
				rolePlayerNaturalName = rolePlayerSerializer.CalculateQualifiedName(directory, propertyValidatorsInstance);
			}
			// Same rule as CallbackValidator: with no parent name the result is "/name", otherwise
			// the parent's path is prefixed.
			if (string.IsNullOrEmpty(rolePlayerNaturalName))
			{
                return String.Format(CultureInfo.CurrentCulture, "/{0}", nameString);
			}
			if (SimpleMonikerResolver.IsFullyQualified(rolePlayerNaturalName))
			{
                return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", rolePlayerNaturalName, nameString);
			}

            return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", rolePlayerNaturalName, nameString);

		}

		/// <summary>
		/// Calculate MonikerQualifier using the natural name.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory to use.</param>
		/// <param name="element">Element whose moniker qualifier is to be calculated.</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters

			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			#endregion

			NumberValidator numberValidatorElement = (NumberValidator)element;

			// Check properties for qualifiers.
			ModelElement propertyValidatorsInstance = numberValidatorElement.PropertyValidators;
			// Same rule as CallbackValidator: the owner supplies the qualifier, or an empty string
			// when there is no owner.
			if (propertyValidatorsInstance != null)
			{
				DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(propertyValidatorsInstance.GetDomainClass().Id);
				return rolePlayerSerializer.GetMonikerQualifier(directory, propertyValidatorsInstance);
			}

			return string.Empty;

		}

		#endregion

	}
}
