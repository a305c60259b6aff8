using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializer for XmlDomainModel EnumerationLiteral.
	/// </summary>
	public class EnumerationLiteralSerializer : DomainClassXmlSerializer
	{
		/// <summary>
		/// Maps XML tag names of non-abstract descendants of EnumerationLiteral to their class
		/// info. It is built on the first unmatched tag and reused by every later call on this
		/// serializer instance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of descendants to their class info. It is built lazily like
		/// derivedClasses. Unlike that table, abstract classes are not excluded here.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// EnumerationLiteralSerializer Constructor
		/// </summary>
		public EnumerationLiteralSerializer() : base()
		{
		}

		/// <summary>
		/// Returns the XML tag name used for an element of this domain class.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "enumerationLiteral";
			}
		}

		/// <summary>
		/// Returns the XML tag name used for a moniker to an element of this domain class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "enumerationLiteralMoniker";
			}
		}

		/// <summary>
		/// Returns the name of the attribute that we use to store monikers for elements of this domain class.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "name";
			}
		}

		/// <summary>
		/// Reads the tree of XML rooted at reader and deserializes it into a subtree of model elements rooted
		/// at element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="reader">XmlReader</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}
			if (reader == null)
			{
				throw new ArgumentNullException(@"reader");
			}

			// The reader should now be at the <domainClass tag, read properties in the tag
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// read nested elements (if we are not at the end tag)
			// Do not consider if the reader is already empty
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				// Leaves the reader on the first child element, or on the end tag when there are
				// no child elements.
				SerializationUtilities.SkipToFirstChild(reader);
				// ReadElements reads nothing for this class, so every child element reaches the
				// check below. Each one is reported as unexpected and skipped. The loop stops at
				// the end tag, at EOF or once the result has failed.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) // read until we are out of this <domainClass> element
				{
					this.ReadElements(serializationContext, element, reader);

					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// Xml should not contain elements that we don't understand
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skipping the unknown element keeps the reader moving forward, so the
						// loop cannot spin on the same node.
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// finish serializing domainClass: advance reader past the current element
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Helper for reading/deserializing properties of a domain element implemented as attributes of an XML element.
		/// Deserializes element's properties from reader's XML attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="reader">XmlReader</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			EnumerationLiteral instance = element as EnumerationLiteral;

			// Each attribute is read only while the result has not failed, so a failure stops the
			// remaining attributes from being applied. A missing attribute leaves the property at
			// its current value. A present but unreadable attribute is reported as ignored and is
			// not assigned.
			if (!serializationContext.Result.Failed)
			{
				// read the Name attribute
				string attribute = reader.GetAttribute("name");
				string value;

				// The raw attribute is unescaped before conversion, which reverses the escaping
				// applied on write.
				if ((null != attribute) && SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attribute), out value))
				{
					instance.Name = value;
				}
                    else if (attribute != null)
                    {
						// Invalid value for simple attribute.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"name", typeof(string), attribute);
                    }

			}

			if (!serializationContext.Result.Failed)
			{
				// read the Value attribute
				string attribute = reader.GetAttribute("value");
				string value;

				if ((null != attribute) && SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attribute), out value))
				{
					instance.Value = value;
				}
                    else if (attribute != null)
                    {
						// Invalid value for simple attribute.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"value", typeof(string), attribute);
                    }

			}

			if (!serializationContext.Result.Failed)
			{
				// read the Documentation attribute
				string attribute = reader.GetAttribute("documentation");
				string value;

				if ((null != attribute) && SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(attribute), out value))
				{
					instance.Documentation = value;
				}
                    else if (attribute != null)
                    {
						// Invalid value for simple attribute.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"documentation", typeof(string), attribute);
                    }

			}
		}

		/// <summary>
		/// Helper for reading/deserializing properties of a domain element implemented as nested XML elements.
		/// Deserializes element's properties from the <paramref name="reader"/>'s XML elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="reader">XmlReader</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
		}

		/// <summary>
		/// Test the xml node to determine if it corresponds to an instance of this domain class
		/// or a derived domain class, and if it is, instantiate and return the corresponding
		/// domain model instance.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Verify that the root is of the expected type.
				string tag = reader.LocalName;
				// Matching is case-sensitive and uses the current culture. Only an exact
				// "enumerationLiteral" tag creates a plain EnumerationLiteral; any other tag falls
				// through to the derived-class lookup.
				if (0 == string.Compare(tag, this.XmlTagName, StringComparison.CurrentCulture))
				{
					// Create an instance.
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Because we can be polymorphic, if we didn't match up with this serializer, we want to expand
					// our search to include any serializers for our subclasses.
					if (this.derivedClasses == null)
					{
						// Set up a dictionary that maps tag names to all of the domain classes
						// that derive from EnumerationLiteral.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// If one of our subclasses matches, create that subclass instance. If no appropriate subclass
					// is found, element will just be set to null, which is our failure value.
					DomainClassInfo derivedClassInfo = null;
					// An unknown tag leaves element null, and TryCreateInstance reports that to
					// its caller as no match. The derived serializer is fetched by class id, and
					// it creates the instance itself, so the subclass controls construction.
					if (derivedClasses.TryGetValue(tag, out derivedClassInfo) && derivedClassInfo != null)
					{
						// We found a derived class that matched up with our tag.
						EnumerationLiteralSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as EnumerationLiteralSerializer;
						// The serializer should have already validated that the tag was correct, so just go ahead and
						// create the object.
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Create an instance.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			// Creates an EnumerationLiteral in the given partition. Its properties are filled in
			// later by Read.
			return new EnumerationLiteral(partition);
		}

		/// <summary>
		/// Scans through the full list of domain classes for the Dsl and places all classes that
		/// derive from EnumerationLiteral into the lookup table.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Tags are keyed with the same culture-sensitive comparer used for the direct tag
			// check. Add throws if two descendants share a tag name, so tag names must be unique
			// across the hierarchy.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo objectClass = domainDataDirectory.GetDomainClass(EnumerationLiteral.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassCollection = objectClass.AllDescendants;
			if (derivedClassCollection != null)
			{
				foreach (DomainClassInfo directDerived in derivedClassCollection)
				{
					// Ignore this class if it is abstract, since it can never match a tag in the xml.
					Type classType = directDerived.ImplementationClass;
					// Abstract classes cannot be instantiated, so they are never registered for
					// element creation.
					if (!classType.IsAbstract)
					{
						DomainClassXmlSerializer directSerializer = serializationContext.Directory.GetSerializer(directDerived.Id);
						if (directSerializer != null)
						{
							// Direct derivations should all use Domain class serializers
							string xmlTagName = directSerializer.XmlTagName;
							// Descendants whose serializer has no tag name cannot be matched from
							// XML, so they are left out.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								this.derivedClasses.Add(xmlTagName, directDerived);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Test to determine if the current Xml Element is a moniker that
		/// represents a reference to this domain class or a subclass.  If it is,
		/// then use CreateMonikerInstance to create it.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">ModelElement</param>
		/// <param name="relDomainClassId">Read moniker for this relationship from the parent element</param>
		/// <param name="partition">Partition</param>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Verify that the root is of the expected type.
				string monikerTag = reader.LocalName;
				if (0 == string.Compare(monikerTag, this.MonikerTagName, StringComparison.CurrentCulture))
				{
					// Create a moniker
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Because we can be polymorphic, if we didn't match up with this serializer, we want to expand
					// our search to include any serializers for our subclasses.
					if (this.derivedClassMonikers == null)
					{
						// Set up a dictionary that maps moniker tag names to all of the domain classes
						// that derive from EnumerationLiteral.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					// If one of our subclasses matches, let that subclass create the moniker. If no appropriate
					// subclass is found, moniker will just be set to null, which is our failure value.
					DomainClassInfo derivedClassInfo = null;
					// When no descendant uses this moniker tag, moniker stays null and is returned
					// as no match.
					if (derivedClassMonikers.TryGetValue(monikerTag, out derivedClassInfo) && derivedClassInfo != null)
					{
						// We found a derived class that matched up with our tag.
						EnumerationLiteralSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as EnumerationLiteralSerializer;
						// The serializer should have already validated that the tag was correct, so just go ahead and
						// create the object.
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Create a moniker instance.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">ModelElement</param>
		/// <param name="relDomainClassId">Read moniker for this relationship from the parent element</param>
		/// <param name="partition">Partition</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// A missing or empty "name" attribute is reported, and null is returned before any
			// relationship serializer is consulted.
			string monikerName = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (string.IsNullOrEmpty(monikerName))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;

			// Turning the name into a moniker is left to the relationship's serializer, so the
			// qualifier rules live with the relationship. The moniker is resolved later against
			// the store.
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, EnumerationLiteral.DomainClassId, monikerName, partition.Store);
			moniker.Location = serializationContext.Location;
			// Line and column are recorded only when the reader tracks positions. They let an
			// unresolved reference be reported at its place in the file.
			System.Xml.IXmlLineInfo info = reader as System.Xml.IXmlLineInfo;
			if (null != info)
			{
				moniker.Line = info.LineNumber;
				moniker.Column = info.LinePosition;
			}

			return moniker;
		}

		/// <summary>
		/// Scans through the full list of domain classes for the Dsl and places all classes that
		/// derive from EnumerationLiteral into the moniker lookup table.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared culture-sensitively, matching the comparison used against
			// MonikerTagName. Duplicate moniker tag names among descendants make Add throw.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo objectClass = domainDataDirectory.GetDomainClass(EnumerationLiteral.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassCollection = objectClass.AllDescendants;
			if (derivedClassCollection != null)
			{
				foreach (DomainClassInfo directDerived in derivedClassCollection)
				{
					DomainClassXmlSerializer directSerializer = serializationContext.Directory.GetSerializer(directDerived.Id);
					if (directSerializer != null)
					{
						// Direct derivations should all use Domain class serializers
						string xmlMonikerTagName = directSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlMonikerTagName))
						{
							this.derivedClassMonikers.Add(xmlMonikerTagName, directDerived);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a moniker element to the stream.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="sourceRolePlayer">ModelElement</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException(@"writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException(@"sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new ArgumentNullException(@"relSerializer");
			}

			// The Id used will be monikerFromReference
			string monikerName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);

			// write the element
			writer.WriteStartElement(this.MonikerTagName);
			// The relationship serializer's SerializeReference produces monikerName, so that
			// serializer is expected to read it back. This element keeps no other data, so the
			// moniker is a single empty element with one attribute.
			writer.WriteAttributeString(this.MonikerAttributeName, monikerName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the subtree rooted at element as XML on stream. 
		/// The method calls other overridden helpers to achieve this.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement to serialize</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="rootElementSettings">RootElementSettings</param>
		/// <remarks>Calls WritePropertiesAsAttributes() and WriteElements()</remarks>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException(@"writer");
			}

			// write the start tag
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The schema namespace is used only when settings carry one. Otherwise the element
				// is written without a namespace.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// write the dslVersion attribute
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}

			// Write all properties as attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write all properties as embedded xmls (for large/multi-line properties)
			if (!serializationContext.Result.Failed)
			{
				// Nested elements are written only if attribute writing did not fail. The end tag
				// is written regardless, so the output stays well formed.
				this.WriteElements(serializationContext, element, writer);
			}

			// write the end tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// Helper for writing/serializing the properties of a domain element as attributes of XML elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement to serialize</param>
		/// <param name="writer">XmlWriter</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			EnumerationLiteral instance = element as EnumerationLiteral;

			// Write the Name attribute
			if (!serializationContext.Result.Failed)
			{
				// Name is always written, even when empty, because it is the attribute monikers
				// use to refer to this element.
				string value = instance.Name;

				if (!serializationContext.Result.Failed)
				{
					writer.WriteAttributeString("name", value);
				}
			}

			// Write the Value attribute
			if (!serializationContext.Result.Failed)
			{
				string value = instance.Value;

				// Empty values are not written.
				if (!serializationContext.Result.Failed && value != null && value != String.Empty)
				{
					writer.WriteAttributeString("value", value);
				}
			}

			// Write the Documentation attribute
			if (!serializationContext.Result.Failed)
			{
				string value = instance.Documentation;

				// Empty values are not written.
				if (!serializationContext.Result.Failed && value != null && value != String.Empty)
				{
					writer.WriteAttributeString("documentation", value);
				}
			}
		}

		/// <summary>
		/// Helper for writing/serializing the properties of a domain element as nested XML elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement to serialize</param>
		/// <param name="writer">XmlWriter</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
		}

		/// <summary>
		/// Calculates the qualified name for the given element using the current serialization
		/// strategy for qualified names.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory</param>
		/// <param name="element">ModelElement</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			EnumerationLiteral enumerationLiteral = element as EnumerationLiteral;
			// The qualified name is the qualified name of the enumerated type followed by the literal's name.
			string name = enumerationLiteral.Name;
			string qualifier = null;
			// The literal's own name is qualified by its owning enumeration. For example, an owner
			// whose qualified name is "Colors" (not fully qualified) gives "/Colors/Red". With no
			// owner, or an owner yielding an empty qualifier, the result is "/Red".
			ModelElement enumeratedType = enumerationLiteral.EnumeratedType;
			if (enumeratedType != null)
			{
				// The owner's own serializer computes its qualified name, so a change to how
				// enumerations are named flows into literal names.
				DomainClassXmlSerializer relatedSerializer = directory.GetSerializer(enumeratedType.GetDomainClass().Id);
				qualifier = relatedSerializer.CalculateQualifiedName(directory, enumeratedType);
			}
			if (string.IsNullOrEmpty(qualifier))
			{
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}", name);
			}
			// When the resolver reports the owner's name as already fully qualified, it is used
			// as-is and only "/name" is appended. Otherwise a leading "/" is added, so both forms
			// begin the same way.
			if (SimpleMonikerResolver.IsFullyQualified(qualifier))
			{
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", qualifier, name);
			}
			return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, name);
		}

		/// <summary>
		/// Returns the qualifier for resolving a moniker to this element.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory</param>
		/// <param name="element">ModelElement</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			EnumerationLiteral enumerationLiteral = element as EnumerationLiteral;
			// The qualifier is taken from the enumerated type that owns this literal.
			ModelElement enumeratedType = enumerationLiteral.EnumeratedType;
			// The qualifier comes entirely from the owning enumeration. A literal with no owner
			// gets an empty qualifier.
			if (enumeratedType != null)
			{
				DomainClassXmlSerializer relatedSerializer = directory.GetSerializer(enumeratedType.GetDomainClass().Id);
				return relatedSerializer.GetMonikerQualifier(directory, enumeratedType);
			}
			return string.Empty;
		}
	}
}
