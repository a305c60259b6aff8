using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using ConfigurationSectionDesigner;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// EnumeratedTypeSerializer serializes and deserializes EnumeratedType class.
	/// </summary>
	/// <remarks>
	/// Overrides ReadPropertiesFromAttributes, passing on the call to the base class then reads
	/// property values that are serialized as XML attributes.
	/// 
	/// Overrides ReadElements, passing on the call to the base class then reads elements (properties
	/// and child elements).
	/// 
	/// Overrides TryCreateInstance, which acts as a factory for the model element that the XML is
	/// deserialized into.
	/// 
	/// Overrides CreateInstance, which actually instantiates the model element.
	/// 
	/// Overrides TryCreateMonikerInstance, which acts as a factory for instantiating the moniker.
	/// 
	/// Overrides CreateMonikerInstance, which actually instantiates the moniker that the XML is
	/// deserialized into.
	/// 
	/// Overrides WriteMoniker, which serializes a moniker.
	/// 
	/// Overrides Write, which serializes the EnumeratedType
	/// object to XML, includes serializing extensions
	/// that store functional extensions associated with the EnumeratedType object.
	/// 
	/// Overrides WritePropertiesAsAttributes, passing on the call to base class then writes
	/// property values as XML attributes.
	/// 
	/// Overrides WriteElements, passing on the call to the base class then writes child
	/// elements.
	/// 
	/// Overrides TryCreateInstance and CreateInstance.  These methods
	/// are used to create instances of derived classes, using the
	/// element name to identify the class to instantiate.
	/// 
	/// </remarks>

	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	public class EnumeratedTypeSerializer : TypeDefinitionSerializer
	{
		#region Lookup tables

		/// <summary>
		/// Maps XML tag names of derived classes to their domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Maps moniker tag names of derived classes to their domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion // Lookup tables

		#region Reset implementation

		/// <summary>
		/// Resets this instance, clearing any cached data.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both lookup tables makes them rebuild on next use, so the serializer can be
			// reused with a different domain model or serializer directory.
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#endregion // Reset implementation

		#region Xml Tag Names and Attribute Names

		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "enumeratedType";
			}
		}

		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "enumeratedTypeMoniker";
			}
		}

		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "name";
			}
		}

		#endregion // Xml Tag Names and Attribute Names

		#region Serializer Overrides

		/// <summary>
		/// XmlReader must be positioned on the element tag.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The element instance being deserialized.</param>
		/// <param name="reader">The XmlReader to read from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				// Read child elements
				if (!reader.IsEmptyElement)
				{
					// Move to the first child element.
					SerializationUtilities.SkipToFirstChild(reader);
					// Extensions are read right after moving to the first child and before the
					// loop, so any extension elements are consumed before ReadElements looks for
					// claimed children.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The loop ends on a failed result, end of input, or a non-element node such
					// as the parent's end tag.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						// ReadElements returns on the first element neither this class nor a base
						// class claims. That element is reported and skipped here, and the loop
						// then retries ReadElements, so unknown elements may sit between known
						// ones without stopping the read.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// encountered unexpected XML element
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Always runs, even after a failed read or an empty element, so the reader moves past
			// this element's end tag and the caller resumes on the next sibling. Removing it would
			// leave the reader inside this element and misalign every later read.
			SerializationUtilities.Skip(reader);
		}

		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			EnumeratedType instanceOfEnumeratedType = element as EnumeratedType;

			Debug.Assert(instanceOfEnumeratedType != null,
				"Expecting an instance of EnumeratedType");

			if (!serializationContext.Result.Failed)
			{
				string strIsFlags = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isFlags");
				// A missing attribute returns null and leaves the property at its constructed
				// value. A value that cannot be parsed is reported and ignored rather than failing
				// the load.
				if (strIsFlags != null)
				{
					bool isFlags;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, strIsFlags, out isFlags))
					{
						instanceOfEnumeratedType.IsFlags = isFlags;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isFlags", typeof(bool), strIsFlags);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string strDocumentation = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "documentation");
				if (strDocumentation != null)
				{
					string documentation;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, strDocumentation, out documentation))
					{
						instanceOfEnumeratedType.Documentation = documentation;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "documentation", typeof(string), strDocumentation);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string strCodeGenOptions = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "codeGenOptions");
				if (strCodeGenOptions != null)
				{
					TypeDefinitionCodeGenOptions codeGenOptions;
					if (SerializationUtilities.TryGetValue<TypeDefinitionCodeGenOptions>(serializationContext, strCodeGenOptions, out codeGenOptions))
					{
						instanceOfEnumeratedType.CodeGenOptions = codeGenOptions;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "codeGenOptions", typeof(TypeDefinitionCodeGenOptions), strCodeGenOptions);
					}
				}
			}
		}

		/// <summary>
		/// Called to read the child elements of the serialized object.  Note that properties
		/// serialized as child elements are included in this.  Overrides base class virtual
		/// method to read child elements.  This is called with the XmlReader positioned on the
		/// first element that is claimed by the model type that we are reading or one of
		/// its base classes, and checks for EOF or no more occurrences to exit the method.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The element instance being deserialized.</param>
		/// <param name="reader">The XmlReader to read from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			EnumeratedType instanceOfEnumeratedType = element as EnumeratedType;

			Debug.Assert(instanceOfEnumeratedType != null,
				"Expecting an instance of EnumeratedType!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, instanceOfEnumeratedType, reader);
		}

		/// <summary>
		/// Helper function called from ReadElements.  Child elements are read here.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The element instance being deserialized.</param>
		/// <param name="reader">The XmlReader to read from.</param>
		private static void ReadChildElements(SerializationContext serializationContext, EnumeratedType element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Tag matching is case-sensitive but uses the current culture's string comparison,
				// not an ordinal one. The same holds for the derived-class lookup tables.
				if (string.Compare(reader.LocalName, "literals", StringComparison.CurrentCulture) == 0)
				{
					// An empty "<literals/>" has no end tag, so it is skipped in one step and no
					// literals are added.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// Move to the first child element
						SerializationUtilities.SkipToFirstChild(reader);
						// Read the element
						ReadEnumeratedTypeHasLiteralsInstances(serializationContext, element, reader);
						
						// Moves past the closing "literals" tag after the loop, which stops at
						// that end tag.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Helper function used by ReadChildElements to read elements from
		/// an embedding relationship.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The element instance being deserialized.</param>
		/// <param name="reader">The XmlReader to read from.</param>
		private static void ReadEnumeratedTypeHasLiteralsInstances(SerializationContext serializationContext, EnumeratedType element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The base literal serializer picks the concrete class from the tag, including
				// derived literal classes.
				DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(EnumerationLiteral.DomainClassId);
				Debug.Assert(domainClassSerializer != null, "Cannot find serializer for EnumerationLiteral!");
				
				// Create an instance of the class that will be used to represent
				// the element in the model.  TryCreateInstance will create an instance
				// of the appropriate subclass (or will return null if one cannot be found)
				EnumerationLiteral newLiteral = domainClassSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as EnumerationLiteral;
				
				if (newLiteral != null)
				{
					// newLiteral is expected to have been added to the model
					// fragment, this forces the correct (empty) state of the model
					// fragment should there be an XML error that aborts serialization
					// otherwise subsequent model errors get thrown off
					element.Literals.Add(newLiteral);

					// Long-form element.
					domainClassSerializer = serializationContext.Directory.GetSerializer(newLiteral.GetDomainClass().Id);
		            Debug.Assert(
		                domainClassSerializer != null,
		                "Cannot find serializer for " + newLiteral.GetDomainClass().Name + "!");
					
					domainClassSerializer.Read(serializationContext, newLiteral, reader);
				}
				else
				{
					// When the tag is not a literal, it may be the long form that wraps the
					// literal in an explicit relationship element. The plain relationship class is
					// expected in short form, so only derived relationship classes should appear
					// as long form.
					Type shortFormTypeToMatch = (typeof(EnumeratedTypeHasLiterals));
                    DomainRelationshipXmlSerializer domainRelationshipSerializer = serializationContext.Directory.GetSerializer(EnumeratedTypeHasLiterals.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(domainRelationshipSerializer != null, "Cannot find serializer for EnumeratedTypeHasLiterals!");
					EnumeratedTypeHasLiterals newLink =
						(domainRelationshipSerializer).TryCreateInstance(
							serializationContext, reader, element.Partition) as EnumeratedTypeHasLiterals;

					// Relationship element
					if (newLink != null)
					{
						// A plain EnumeratedTypeHasLiterals written as a relationship element is
						// still read, but a message is logged because the writer would have
						// produced the short form for it.
						if (newLink.GetType() == shortFormTypeToMatch)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(EnumeratedTypeHasLiterals));
						}
						// The enumerated type role is set here from the containing element. The
						// relationship's own Read then fills in the literal side from the nested
						// XML.
						DomainRoleInfo.SetRolePlayer(newLink, EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId, element);
						
						domainClassSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
		                Debug.Assert(
		                    domainClassSerializer != null,
		                    "Cannot find serializer for " + newLink.GetDomainClass().Name + "!");
						
						domainClassSerializer.Read(serializationContext, newLink, reader);
					}
					else
					{
						// Encountered unrecognized element.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement instance = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// We will only create an element if we can match the tag and class
				// between the domain model and the XML file.
				string tagName = reader.LocalName;
				
				// An exact tag match builds an EnumeratedType directly. Any other tag is tried
				// against the derived-class table. If nothing matches, null is returned so the
				// caller can try other types.
				if (string.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The XML tag did not match the class that we are serializing.
					// Search for a derived class that matches the tag name.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					
					DomainClassInfo derivedClass = null;
					// A tag with no matching derived class leaves instance null. The unknown
					// element is then handled by the caller.
					if (derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// If we found a matching derived class then get the associated serializer
						// for that derived class and delegate calls to it.
						EnumeratedTypeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as EnumeratedTypeSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// CreateInstance is called directly on the derived serializer, not
						// TryCreateInstance, so the tag is not checked again and the lookup cannot
						// recurse.
						instance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// An empty property assignment leaves every property at its domain default. Read then
			// overwrites only the attributes that are present.
			return new EnumeratedType(
				partition, new PropertyAssignment[]{});
		}

		/// <summary>
		/// This function constructs a lookup table that maps XML tag names into
		/// the associated domain classes.  Note that only non-abstract derived classes
		/// that have a serializer with an XML tag name are added to the lookup table.
		/// When an element is successfully mapped to a domain class via this lookup
		/// table then serialization calls for said element are passed on to the
		/// serializer for the derived domain class.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory instance for extracting domain class information.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(EnumeratedType.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			ReadOnlyCollection<DomainClassInfo> allDescendants = rootClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo classToCheck in allDescendants)
				{
					// Skip abstract classes; there is no point in processing them
					Type classToCheckImplementationType = classToCheck.ImplementationClass;
		            // Abstract descendants are left out because CreateInstance cannot instantiate
		            // them.
		            if (!classToCheckImplementationType.IsAbstract)
		            {
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(classToCheck.Id);
						if (derivedSerializer != null)
						{
							// Check that this class supports serialization
							string tagName = derivedSerializer.XmlTagName;
							// Descendants whose serializer has no XML tag name cannot appear as
							// elements, so they are not mapped.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two descendants with the same tag would make Add throw in
								// release builds. The assert reports it earlier in debug builds.
								Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, classToCheck);
							}
						}
		            } // not abstract class
				}
			}
		}

		/// <summary>
		/// XmlReader must be positioned on the element tag.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="reader">The XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">The source of the link during the deserialization process.</param>
		/// <param name="relDomainClassId">The id of the relationship that this moniker is owned by.</param>
		/// <param name="partition">The partition into which the referenced element is deserialized for a cross-file non-owning reference.</param>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");
			
			Moniker monikerInstance = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// We will only create an element if we can match the tag and class
				// between the domain model and the XML file.
				string tagName = reader.LocalName;
				
				if (string.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					monikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The XML tag did not match the class that we are serializing.
					// Search for a derived class that matches the tag name.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					
					DomainClassInfo derivedClass = null;
					// An unknown moniker tag yields null, so the caller decides how to report the
					// unresolved reference.
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// If we found a matching derived class then get the associated serializer
						// for that derived class and delegate calls to it.
						EnumeratedTypeSerializer monikerSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as EnumeratedTypeSerializer;
						Debug.Assert(monikerSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						monikerInstance = monikerSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return monikerInstance;
		}

		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerRef = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty name attribute cannot be resolved, so it is reported and no
			// moniker is created. Callers must handle a null return.
			if (string.IsNullOrEmpty(monikerRef))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			// The name is turned into a moniker through the owning relationship's serializer. The
			// reference is only resolved later, which is why the location, line and column are
			// recorded for error messages.
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, EnumeratedType.DomainClassId, monikerRef, partition.Store);
			moniker.Location = serializationContext.Location;
			// Line and column are set only when the reader tracks positions, and otherwise keep
			// their default values.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		/// <summary>
		/// This function constructs a lookup table that maps moniker tag names into
		/// the associated domain classes.  Note that only derived classes that
		/// have a serializer with a moniker tag name are added to the lookup table.
		/// When an element is successfully mapped to a domain class via this lookup
		/// table then serialization calls for said element are passed on to the
		/// serializer for the derived domain class.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory instance for extracting domain class information.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(EnumeratedType.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			ReadOnlyCollection<DomainClassInfo> allDescendants = rootClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo classToCheck in allDescendants)
				{
					// Unlike the element table, abstract classes are kept here, because a
					// reference may name an element of an abstract type without creating one.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(classToCheck.Id);
					if (derivedSerializer != null)
					{
						// Check that this class supports serialization
						string tagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, classToCheck);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes a moniker.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The ModelElement object to serialize.</param>
		/// <param name="writer">The XmlWriter to write to.</param>
		/// <param name="sourceRolePlayer">The source of the link during the serialization process.</param>
		/// <param name="relSerializer">The owning relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");

			// The written name comes from the relationship serializer's reference form and not
			// simply the element's Name property, so it matches what MonikerizeReference expects
			// when the file is read back.
			string sourceId = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			Debug.Assert(!string.IsNullOrEmpty(sourceId));
			writer.WriteStartElement(MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, sourceId);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes the model element to the given XmlWriter. The model element
		/// being serialized should write an element (and setup any namespaces if this
		/// is a root element being serialized) before writing any sub elements.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The ModelElement object to serialize.</param>
		/// <param name="writer">The XmlWriter to write to.</param>
		/// <param name="rootElementSettings">Settings for the root element to be written out by the serializer. If this is null
		/// then the serializer will simply start writing out the element and will not attempt to setup any namespaces.
		/// If this is not null however, the serializer will include the namespaces from the DomainModels schemas into the
		/// element being written.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");

			#region Serialize start of current element

			// Use an empty namespace if we haven't been supplied one
			if(rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if(rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4)); // We want build and revision numbers as well

			WritePropertiesAsAttributes(serializationContext, element, writer);
			
			#endregion //Serialize start of current element

			// Extensions are written only for a root element, with non-null rootElementSettings,
			// mirroring where Read picks them up.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Serialize child elements
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// The end element is written even after a failure, so the writer's element nesting
			// stays balanced.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Called to write the properties serialized as XML attributes.  Overrides base class virtual
		/// method to write XML attributes.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The element instance to serialize.</param>
		/// <param name="writer">The XmlWriter to write to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			EnumeratedType instanceOfEnumeratedType = element as EnumeratedType;

			Debug.Assert(instanceOfEnumeratedType != null,
				"Expecting an instance of EnumeratedType");

			if(!serializationContext.Result.Failed)
			{
    			bool isFlags = instanceOfEnumeratedType.IsFlags;
    			string strIsFlags = SerializationUtilities.GetString(serializationContext, isFlags);
                if (!serializationContext.Result.Failed)
    			{
    				// isFlags is left out when it equals its default "false", unless the context
    				// asks for defaults to be written. On read, a missing attribute leaves the
    				// property unchanged, so omitting it relies on the new element having the same
    				// default.
    				if (serializationContext.WriteOptionalPropertiesWithDefaultValue
                        || (string.CompareOrdinal(strIsFlags,"false") != 0))
                    {
        				ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isFlags", strIsFlags);
    				}
    			}
            }

			if(!serializationContext.Result.Failed)
			{
    			string documentation = instanceOfEnumeratedType.Documentation;
                if (!serializationContext.Result.Failed)
    			{
    				// Null or empty documentation is never written, even when defaults are
    				// requested, so an empty string does not survive a save and load.
    				if (!string.IsNullOrEmpty(documentation)) ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "documentation", documentation);
    			}
            }

			if(!serializationContext.Result.Failed)
			{
    			TypeDefinitionCodeGenOptions codeGenOptions = instanceOfEnumeratedType.CodeGenOptions;
    			string strCodeGenOptions = SerializationUtilities.GetString(serializationContext, codeGenOptions);
                if (!serializationContext.Result.Failed)
    			{
    				// codeGenOptions is left out when its text is "TypeDefinition", treated as the
    				// default, unless defaults are requested.
    				if (serializationContext.WriteOptionalPropertiesWithDefaultValue
                        || (string.CompareOrdinal(strCodeGenOptions,"TypeDefinition") != 0))
                    {
        				ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "codeGenOptions", strCodeGenOptions);
    				}
    			}
            }
		}

		/// <summary>
		/// Called to write the child elements serialized into sub-elements.
		/// Note that properties serialized as child elements are included in this.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The element instance to serialize.</param>
		/// <param name="writer">The XmlWriter to write to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			EnumeratedType instanceOfEnumeratedType = element as EnumeratedType;

			Debug.Assert(instanceOfEnumeratedType != null,
				"Expecting an instance of EnumeratedType!");

			if(!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instanceOfEnumeratedType, writer);
		}

		/// <summary>
		/// Called to write child elements
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.
		/// Any serialization messages are added to the ValidationController contained within
		/// the SerializationContext.</param>
		/// <param name="element">The element instance to serialize.</param>
		/// <param name="writer">The XmlWriter to write to.</param>
		private static void WriteChildElements(SerializationContext serializationContext, EnumeratedType element, XmlWriter writer)
		{
			// Serialize links through embedding relationship
            ReadOnlyCollection<EnumeratedTypeHasLiterals> linksToLiterals = EnumeratedTypeHasLiterals.GetLinksToLiterals(element);
            // No "literals" wrapper is written for a type with no literals. The reader treats a
            // missing wrapper the same as an empty one.
            if (!serializationContext.Result.Failed && linksToLiterals.Count > 0)
			{
                // Write a start element for the role
                writer.WriteStartElement("literals");

                // Get the runtime type for an instance of EnumeratedTypeHasLiterals
                Type shortFormTypeToMatch = typeof(EnumeratedTypeHasLiterals);

				foreach (EnumeratedTypeHasLiterals linkToSerialize in linksToLiterals)
				{
					// Stop serializing in case of failure.
					if (serializationContext.Result.Failed)
						break;

					// Links of the exact EnumeratedTypeHasLiterals class are written in short form
					// as the literal element alone. Derived link classes are written through their
					// own serializer as full relationship elements, matching the two branches in
					// the reader.
					if (linkToSerialize.GetType() != shortFormTypeToMatch)
					{
						DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(linkToSerialize.GetDomainClass().Id);
			            Debug.Assert(
			                domainClassSerializer != null,
			                "Cannot find serializer for " + linkToSerialize.GetDomainClass().Name + "!");
			
			            domainClassSerializer.Write(serializationContext, linkToSerialize, writer);
					}
					else
					{
						ModelElement modelElement = linkToSerialize.@EnumerationLiteral;
						// We are able to serialize a short-form element
						DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(modelElement.GetDomainClass().Id);
                        Debug.Assert(
                            domainClassSerializer != null,
                            "Cannot find serializer for " + modelElement.GetDomainClass().Name + "!");
						domainClassSerializer.Write(serializationContext, modelElement, writer);
					}
				}

				writer.WriteEndElement();
			}
		}

		#region Support for User Derived Serializers

		/// <summary>
		/// Assembles the non-owning fully qualified name for this
		/// element.
		/// </summary>
		/// <param name="directory">Serializer Directory</param>
		/// <param name="element">Domain element being serialized</param>
		/// <returns>Fully qualified name string</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			EnumeratedType instanceOfEnumeratedType = element as EnumeratedType;

			Debug.Assert(instanceOfEnumeratedType != null,
				"Expecting an instance of EnumeratedType!");

			string partialName = instanceOfEnumeratedType.Name;
			string containerQualifiedName = null;

			// Use DomainPath
            ModelElement container = instanceOfEnumeratedType.ConfigurationSectionModel;
            // The container's qualified name is computed recursively by its own serializer.
            if (container != null)
            {
                var serializer = directory.GetSerializer(container.GetDomainClass().Id);
                Debug.Assert(
                    serializer != null,
                    "Cannot find serializer for " + container.GetDomainClass().Name + "!");
                containerQualifiedName = serializer.CalculateQualifiedName(
                    directory, container);
            }
			// With no container, or a container with an empty name, the result is rooted, for
			// example "/Color". A fully qualified container name is joined directly, giving
			// "Section/Color". A partial container name gets a leading slash, giving
			// "/Section/Color".
			if (string.IsNullOrEmpty(containerQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", partialName);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(containerQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", containerQualifiedName, partialName);
			}
			else
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", containerQualifiedName, partialName);
			}
		}

		/// <summary>
		/// Build the moniker qualifier from the serializer directory and the element.
		/// This should be similar to CalculateQualifiedName.
		/// </summary>
		/// <param name="directory">Serializer directory</param>
		/// <param name="element">An element to serialize</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			EnumeratedType instanceOfEnumeratedType = element as EnumeratedType;

			Debug.Assert(instanceOfEnumeratedType != null,
				"Expecting an instance of EnumeratedType!");

			// Use DomainPath
            ModelElement container = instanceOfEnumeratedType.ConfigurationSectionModel;
            // The qualifier comes entirely from the container, so enumerated types in the same
            // model share one qualifier and are told apart by name.
            if (container != null)
            {
                var serializer = directory.GetSerializer(container.GetDomainClass().Id);

                Debug.Assert(
                    serializer != null,
                    "Cannot find serializer for " + container.GetDomainClass().Name + "!");

                return serializer.GetMonikerQualifier(directory, container);
            }
			// A type outside any ConfigurationSectionModel has an empty qualifier.
			return string.Empty;
		}

		#endregion // Support for User Derived Serializers

		#endregion // Serializer Overrides
	}
}
