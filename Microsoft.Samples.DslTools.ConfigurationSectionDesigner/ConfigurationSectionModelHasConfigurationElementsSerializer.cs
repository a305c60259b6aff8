#pragma warning disable 1591

namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing.Design;
	using System.IO;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Diagrams.ShapeTransforms;
	using Microsoft.VisualStudio.Modeling.Validation;
	
	/// <summary>
	/// Serializes a ConfigurationSectionModelHasConfigurationElements DomainRelationship to an XML format.
	/// </summary>
	public partial class ConfigurationSectionModelHasConfigurationElementsSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Maps an XML tag name to a concrete derived domain class. It stays null until the first
		/// lookup that does not match this class's own tag.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps a moniker tag name to a derived domain class. It is filled lazily by
		/// TryCreateMonikerInstance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		#region Constructor
		/// <summary>
		/// Constructs an instance of the ConfigurationSectionModelHasConfigurationElementsSerializer class.
		/// </summary>
		public ConfigurationSectionModelHasConfigurationElementsSerializer()
		{
		}
		#endregion
		
		#region Overides
		#region XmlTagName
		/// <summary>
		/// The tag used to wrap an element of type ConfigurationSectionModelHasConfigurationElements in XML serialization.
		/// </summary>
		public override string XmlTagName
		{
			// This tag must equal the element name used in the model file, because
			// InternalTryCreateInstance compares it against reader.LocalName.
			[DebuggerStepThrough]
			get { return "configurationSectionModelHasConfigurationElements"; }
		}
		#endregion
		
		#region MonikerTagName
		/// <summary>
		/// The tag used to wrap a Moniker to this relationship in XML serialization.
		/// </summary>
		public override string MonikerTagName
		{
			// The empty value means no tag is used for a moniker of this relationship, so it is
			// never matched as a moniker element.
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		#endregion
		
		#region MonikerAttributeName
		/// <summary>
		/// The name of the attribute used to store the Moniker, if the Moniker is stored as an attribute
		/// on another element, rather than as a child element.  Returns empty string otherwise.
		/// </summary>
		public override string MonikerAttributeName
		{
			// The empty value means the moniker is not stored as an attribute on another element.
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		#endregion
		
		#region Read
		/// <summary>
		/// This reads the element and any subordinate items.  The default property
		/// reader will also automatically read elements expressed as properties of the
		/// class.  Additional readers need to handle explicit serialization in this method.
		/// If you need to maintain a reference to the original element Id store it in a DomainProperty
		/// such as DslModeling.Element.DeserializationId or a user defined domain property.
		/// This allows it to be accessed later in the load process such as DomainRelationship.CreateRelationshipDeserializing.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="element">The model element to set properties on</param>
		/// <param name="reader">The XmlReader to read input from</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// All three arguments are required. Any null argument throws before the reader is
			// moved, leaving its position unchanged.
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
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Child content is only processed when the attributes were read without error. After a
			// failure the element is simply skipped by the final Skip.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// The first child element must hold the target role player, so the reader
					// moves onto it before ReadTargetRolePlayer runs.
					SerializationUtilities.SkipToFirstChild(reader);
					ReadTargetRolePlayer(serializationContext, element, reader);
					// ReadElements reads nothing here, so any element left after the role player
					// is reported as unexpected and skipped. Each pass either fails or advances
					// the reader, which keeps the loop from spinning on one node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// A self-closing relationship element carries no target role player, so the
					// link is reported as dangling.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasConfigurationElements");
				}
			}
			// Skip runs even when reading failed, so the reader always ends up past this
			// relationship's element and the caller resumes at the next sibling. If it is removed,
			// the caller would re-read the inner content as its own.
			SerializationUtilities.Skip(reader);
		}
		
		#region ReadTargetRolePlayer
		/// <summary>
		/// Reads the child target role player from the serialization information.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="element">The model element to set the role player on</param>
		/// <param name="reader">The XmlReader to read input from</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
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
			ModelElement e = null;
			// The serializer for BaseConfigurationType is asked to create the instance. Its
			// TryCreateInstance can also resolve tags of derived classes, so any concrete
			// configuration type is accepted as the target.
			DomainClassXmlSerializer domainClassXmlSerializer = serializationContext.Directory.GetSerializer(BaseConfigurationType.DomainClassId);
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Elements this serializer cannot turn into an instance are reported and skipped
				// one by one. The first element it recognizes becomes the target, and the loop
				// stops.
				e = domainClassXmlSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (e != null)
				{
					// The created element fills the placeholder target role made in
					// CreateInstance. The source role is not set here.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId, e);
					// The element is read with the serializer of its actual domain class, so
					// properties declared on a derived type are read too, not only those of
					// BaseConfigurationType.
					DomainClassXmlSerializer derivedClassXmlSerializer = serializationContext.Directory.GetSerializer(e.GetDomainClass().Id);
					derivedClassXmlSerializer.Read(serializationContext, e, reader);
					break;
				}
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			// e stays null when no child element was recognized, or when reading failed before any
			// was created. In both cases the link has no target and is reported as dangling.
			if (e == null)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasConfigurationElements");
			}
		}
		#endregion
		#endregion
		
		#region ReadPropertiesFromAttributes
		/// <summary>
		/// Reads the properties that are serialized as XML attributes.  Note that not all
		/// properties need to be included.
		/// Ok to leave method implementation empty if a sub-class doesn't have any properties of its
		/// own to read.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="element">The model element to set properties on</param>
		/// <param name="reader">The XmlReader to read input from</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		#endregion
		
		#region ReadElements
		/// <summary>
		/// Invoke the appropriate serializer's Read method for each element inside this element.
		/// Ok to leave method implementation empty if a sub-class doesn't have any nested elements
		/// to read, or if you want the nested elements to be serialized outside of this element.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="element">The model element to read the serialized data into</param>
		/// <param name="reader">The input XmlReader to read from</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		#endregion
		
		#region TryCreateInstance
		/// <summary>
		/// Creates an output element only if the serializer has been associated with specific
		/// tag name, otherwise return null.
		/// </summary>
		/// <param name="serializationContext">The serialization and deserialization state.</param>
		/// <param name="reader">The input XmlReader to read from.</param>
		/// <param name="partition">The partition to create the new element in.</param>
		/// <returns>An output element of this domain class type, or null.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Argument checks happen before delegation, because InternalTryCreateInstance
			// dereferences every argument without checking.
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
			// false allows an instance of this class itself to be created when the tag equals
			// XmlTagName.
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		#endregion
		
		#region TryCreateDerivedInstance
		/// <summary>
		/// Tries to create an instance of this class or any of its derived classes.
		/// If the reader is on the tag name corresponding to this serializer then an instance of this class
		/// is returned. Otherwise, it will attempt to locate a serializer that corresponds to a subclass
		/// of this class, and then delegate creation of the element to that subclass serializer.
		/// </summary>
		/// <param name="serializationContext">The serialization and deserialization state.</param>
		/// <param name="reader">The input XmlReader to read from.</param>
		/// <param name="partition">The partition to create the new element in.</param>
		/// <returns>If the current tag of the reader corresponds to a tag name associated with a don't-care signal, then null, otherwise an output element of this domain class type.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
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
			// true restricts creation to derived classes, which are found through the tag table.
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		#endregion
		
		#region InternalTryCreateInstance
		/// <summary>
		/// Tries to create an instance of this class or any of its derived classes.
		/// If the reader is on the tag name corresponding to this serializer then an instance of this class
		/// is returned. Otherwise if derivedTypesOnly is true, it will attempt to locate a serializer that
		/// corresponds to a subclass of this class, and then delegate creation of the element to that subclass serializer.
		/// </summary>
		/// <param name="serializationContext">The serialization and deserialization state.</param>
		/// <param name="reader">The input XmlReader to read from.</param>
		/// <param name="partition">The partition to create the new element in.</param>
		/// <param name="derivedTypesOnly">Whether to exclusively create derived class instances, or include instances of this class.</param>
		/// <returns>If the current tag of the reader corresponds to a tag name associated with a don't-care signal, then null, otherwise an output element of this domain class type.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement createdElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String tagName = reader.LocalName;
				// When derivedTypesOnly is true, a tag equal to this class's own tag is not
				// created here. It falls through to the derived-class table instead. The
				// comparison uses the current culture and is case-sensitive, matching the comparer
				// of the lookup table.
				if (!derivedTypesOnly && String.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					createdElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag table is built once, on first use, and then kept for the lifetime of
					// this serializer instance. Classes added to the domain directory afterwards
					// are not seen.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					DomainClassInfo derivedClass = null;
					// A tag with no entry in the table gives a null result, which callers treat as
					// "not recognized".
					if (derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						ConfigurationSectionModelHasConfigurationElementsSerializer derivedXmlSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionModelHasConfigurationElementsSerializer;
						createdElement = derivedXmlSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return createdElement;
		}
		#endregion
		
		#region CreateInstance
		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="reader">The XmlReader to read input from.</param>
		/// <param name="partition">The Partition to create the new instance in.</param>
		/// <returns>The created element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Partition targetPartition = partition;
			// Both roles start as placeholders. The source role is filled by the code that reads
			// the source model element, and the target role is filled by ReadTargetRolePlayer
			// through SetRolePlayer.
			return new ConfigurationSectionModelHasConfigurationElements(targetPartition, new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId) });
		}
		#endregion
		
		#region ConstructDerivedClassesLookupTable
		/// <summary>
		/// Constructs a dictionary of xml tag name to domain class for all the derived classes of
		/// ConfigurationSectionModelHasConfigurationElements.
		/// </summary>
		/// <param name="serializationContext">The serialization and deserialization state.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The comparer matches the culture-sensitive compare in InternalTryCreateInstance.
			// Keep the two consistent, or tags that match one way would miss the other.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasConfigurationElements.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = thisClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo domainClass in allDescendants)
				{
					Type implType = domainClass.ImplementationClass;
					// Abstract classes are left out because CreateInstance could not build them.
					// They would never be the tag of a concrete element in the file.
					if (!implType.IsAbstract)
					{
						DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (xmlSerializer != null)
						{
							String name = xmlSerializer.XmlTagName;
							// Serializers with an empty tag name cannot be matched against a file
							// element, so they are not entered.
							if (!String.IsNullOrEmpty(name))
							{
								// Add throws ArgumentException if two concrete descendants report
								// the same tag name, so tag names must be unique across the
								// descendants.
								derivedClasses.Add(name, domainClass);
							}
						}
					}
				}
			}
		}
		#endregion
		
		#region TryCreateMonikerInstance
		/// <summary>
		/// Creates a Moniker only if the serializer has been associated with specific
		/// tag name, otherwise return null.
		/// </summary>
		/// <param name="serializationContext">The serialization and deserialization state.</param>
		/// <param name="reader">The XmlReader to read input from.</param>
		/// <param name="sourceRolePlayer">The source rolePlayer for the end moniker.</param>
		/// <param name="relDomainClassId">The DomainClassId for the relationship.</param>
		/// <param name="partition">The Partition in which to create the Moniker.</param>
		/// <returns>If the current tag of the reader corresponds to a tag name associated with this serializer, then a Moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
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
			Moniker createdMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String tagName = reader.LocalName;
				// MonikerTagName is empty here, and an element's LocalName is never empty, so this
				// branch is never taken on this class. Lookup always goes through the
				// derived-class moniker table.
				if (String.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					createdMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The table is built lazily and cached, the same way as derivedClasses.
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						ConfigurationSectionModelHasConfigurationElementsSerializer derivedXmlSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionModelHasConfigurationElementsSerializer;
						createdMoniker = derivedXmlSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return createdMoniker;
		}
		#endregion
		
		#region CreateMonikerInstance
		/// <summary>
		/// Creates a new instance of the Moniker.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="reader">The XmlReader to read input from.</param>
		/// <param name="sourceRolePlayer">The model element at the source of the relationship</param>
		/// <param name="relDomainClassId">The relationshipDomainClass.</param>
		/// <param name="partition">The Partition to create the new instance in.</param>
		/// <returns>The created moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Derived classes must override this method
			throw new NotSupportedException();
		}
		#endregion
		
		#region ConstructDerivedClassMonikersLookupTable
		/// <summary>
		/// Constructs a dictionary of xml tag name to domain class for all the derived classes of
		/// ConfigurationSectionModelHasConfigurationElements.
		/// </summary>
		/// <param name="serializationContext">The serialization and deserialization state.</param>
		/// <param name="domainDataDirectory">The domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo thisClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasConfigurationElements.DomainClassId);
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = thisClass.AllDescendants;
			// Unlike the instance table, abstract classes are not filtered out, because only a
			// moniker is created from this entry.
			if (allDescendants != null)
			{
				foreach (DomainClassInfo domainClass in allDescendants)
				{
					DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (xmlSerializer != null)
					{
						String name = xmlSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(name))
						{
							// Duplicate moniker tag names among descendants make Add throw
							// ArgumentException.
							derivedClassMonikers.Add(name, domainClass);
						}
					}
				}
			}
		}
		#endregion
		
		#region WriteMoniker
		/// <summary>
		/// Writes the serialized data associated with the relationship end of this element. If this serializer
		/// doesn't support end serialization then it can safely do nothing.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="element">The model element to write.</param>
		/// <param name="writer">The output XmlWriter to write to</param>
		/// <param name="sourceRolePlayer">The source ModelElement for this end Moniker.</param>
		/// <param name="relSerializer">The DomainRelationshipXmlSerializer that is serializing the Moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// If we are here due to a moniker request we can't handle it this way
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionModelHasConfigurationElements");
		}
		#endregion
		#region Write
		/// <summary>
		/// Writes an element to the output Xml.
		/// If you need to maintain the storage element Id either store it in a known
		/// domain property or write it out as a custom property using a DataInfoSerializer.
		/// Override WriteExplicitSerializedData if you need to process any of your
		/// nested elements.
		/// For example, if you created a DomainProperty in the .dsl explicit modeling editor
		/// called StorageId of type guid, you can in this method
		/// writer.WriteAttributeString(XmlNames.AttributeId, element.StorageId.ToString(Resources.DomainModelIdFormatSpecifier));
		/// otherwise use a DataInfoSerializer to write any custom properties.
		/// </summary>
		/// <param name="serializationContext">The place to report serialization errors.</param>
		/// <param name="element">The model element to write.</param>
		/// <param name="writer">The XmlWriter to write to</param>
		/// <param name="rootElementSettings">The settings to use for DomainModel elements (null for relationships)</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing this relationship through this serializer always throws
			// NotSupportedException. Only loading is handled here.
			throw new NotSupportedException();
		}
		#endregion
		
		#region WritePropertiesAsAttributes
		/// <summary>
		/// Write the properties of the model element serialized as attributes in the serialization format.
		/// Ok to leave method implementation empty if a sub-class doesn't have any properties of its
		/// own to write out.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="element">The model element to get the properties from.</param>
		/// <param name="writer">The output XmlWriter to write to</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion
		
		#region WriteElements
		/// <summary>
		/// Invoke the appropriate serializer's Write method for each element that must be serialized.
		/// Ok to leave method implementation empty if a sub-class doesn't have any elements
		/// to write out.
		/// </summary>
		/// <param name="serializationContext">The place to report loading errors.</param>
		/// <param name="element">The model element to to get the data to serialize from.</param>
		/// <param name="writer">The output XmlWriter to write to</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion
		
		#region CalculateQualifiedName
		/// <summary>
		/// Calculate the document-wide qualified name for this element.  A qualified name is
		/// a name that is unique throughout the document.  It is only used for the DomainModel
		/// element, so if this method is called for any other element you may throw a
		/// NotSupportedException.
		/// </summary>
		/// <param name="directory">The XmlSerializerDirectory, which can be used
		/// to look up other serializers.</param>
		/// <param name="element">The element to get the properties from.</param>
		/// <returns>The document-wide qualified name for the element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Both arguments are required. The element is expected to be a
			// ConfigurationSectionModelHasConfigurationElements link.
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			ConfigurationSectionModelHasConfigurationElements link = element as ConfigurationSectionModelHasConfigurationElements;
			// The qualified name is taken from the source ConfigurationSectionModel, so every link
			// under one model shares that model's name.
			ModelElement sourceRole = link.ConfigurationSectionModel;
			if (sourceRole != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(sourceRole.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, sourceRole);
			}
			// When the link has no source role player, there is nothing to qualify by, and the
			// empty string is returned.
			return string.Empty;
		}
		#endregion
		
		#region GetMonikerQualifier
		/// <summary>
		/// Returns a qualified name, i.e., a name that is unique throughout the current
		/// XML document.  Returns String.Empty if there is no applicable qualifier.
		/// </summary>
		/// <param name="directory">The XmlSerializerDirectory, which can be used
		/// to look up other serializers.</param>
		/// <param name="element">The element to get the moniker qualifier from.</param>
		/// <returns>The qualified name.</returns>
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
			ConfigurationSectionModelHasConfigurationElements link = element as ConfigurationSectionModelHasConfigurationElements;
			// The moniker qualifier is delegated to the source role player's own serializer, just
			// as CalculateQualifiedName does.
			ModelElement sourceRole = link.ConfigurationSectionModel;
			if (sourceRole != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(sourceRole.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, sourceRole);
			}
			return string.Empty;
		}
		#endregion
		#region SerializesId
		/// <summary>
		/// A relationship xml serializer implementation never serializes Id property values as attributes.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// No Id attribute is written or expected for this link, so element identity is not
				// kept across a save and load through this serializer.
				return false;
			}
		}
		#endregion
		
		#region UsesFullForm
		/// <summary>
		/// Determines whether to serialize relationship in full form, in which relationship source and target
		/// role players are serialized as child elements rather than two attributes in self-closing tag,
		/// followed by possible serialization of relationship itself inside the source or target role player element.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// False means the compact form. The role players are not wrapped in separate
				// source and target child elements, and Read expects the target element directly
				// as the first child.
				return false;
			}
		}
		#endregion
		#endregion
	}
}
#pragma warning restore 1591
