using System;
using System.Collections.Generic;
using System.Diagnostics;

#pragma warning disable 1591

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Relationship ConfigurationSectionGroupHasConfigurationSectionGroupProperties XML Serializer.
	/// </summary>
	public class ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#pragma warning disable 0219

		#region Member variables

		/// <summary>
		/// Maps XML tag names of non-abstract subclasses of the link to their class info; built
		/// lazily and cleared by Reset.
		/// </summary>
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Maps moniker tag names of subclasses to their class info; built lazily and cleared by
		/// Reset.
		/// </summary>
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructor, domain class dependent cleanup code

		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionGroupProperties XML Serializer.
		/// </summary>
		public ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer()
			: base()
		{
		}

		/// <summary>
		/// Serializer Reset routine.
		/// </summary>
		public override void Reset()
		{
			#region Optimization behavior

			base.Reset();

			// Dropping the lookup tables makes the next read rebuild them from the serializer
			// directory in use at that time.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;

			#endregion
		}

		#endregion
		#region XML element names for the class element, moniker element and the moniker attribute

		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionGroupProperties XML element name.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "configurationSectionGroupHasConfigurationSectionGroupProperties"; }
		}

		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionGroupProperties XML element name.
		/// </summary>
		public override string MonikerTagName
		{
			// The link has no moniker tag, because it is never referred to by moniker.
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionGroupProperties attribute name.
		/// </summary>
		public override string MonikerAttributeName
		{
			// No moniker attribute is written or read for this link.
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		#endregion
		#region ConfigurationSectionGroupHasConfigurationSectionGroupProperties metadata serialization code

		#region XmlSerializer Read support methods [used to read XML, and initialize a domain model element]

		/// <summary>
		/// ModelElement.Load() extension method to deserialize XML into a ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Child content is read only while no earlier error has been recorded; the reader is
			// still moved past the element at the end either way.
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no child to hold the target role player, so it can only be
				// reported as a dangling link.
				if (!reader.IsEmptyElement)
				{
					// Extension data, if present, sits before the role player element and has to
					// be read first so the reader lands on the role player.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Deserialize target role players.
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					// After the single target role player has been read, any further child
					// elements are offered to ReadElements; whatever it leaves positioned on an
					// element is reported as unexpected and skipped, so the loop always advances
					// or stops on failure, end of file or a non-element node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionGroupHasConfigurationSectionGroupProperties");
				}
			}

			// The reader is always moved past this link's element, so the caller continues with
			// the next sibling even after a failure or an empty element.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the role player XML tag content, and creates an instance within the modelStore.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = null;
			// The target role is always read through the property class serializer, which can also
			// create subclasses of the property from their own tags.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionGroupProperty.DomainClassId);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for ConfigurationSectionGroupProperty!");

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// TryCreateInstance returns null when the current element's tag is not one the
				// property serializer knows.
				targetRolePlayer = targetRolePlayerSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (targetRolePlayer != null)
				{
					// The target role is attached to the link before the role player reads its own
					// content, so the property is already connected to this link while its
					// attributes and children are restored.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(element as Microsoft.VisualStudio.Modeling.ElementLink, ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId, targetRolePlayer);

					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
					rolePlayerSerializer.Read(serializationContext, targetRolePlayer, reader);
					// Only the first element that yields a role player is taken as the target;
					// later siblings are left for the loop in Read to report or consume.
					break;
				}

				// An element the property serializer cannot turn into an instance is reported and
				// skipped, and the search continues with the next sibling element.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}

			// Reaching this point without a role player means no child element produced one, so
			// the link is reported as dangling rather than left half connected.
			if (targetRolePlayer == null)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionGroupHasConfigurationSectionGroupProperties");
			}
		}

		/// <summary>
		/// Deserialize all unserialized XML attributes and initialize corresponding properties for the deserialized element. To be called only immediately after creating a new domain element, and before ReadElements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// No attributes of the link itself are read beyond what the base class handles.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Read the domain element content from its corresponding XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// No child elements of the link itself are read beyond what the base class handles.
			base.ReadElements(serializationContext, element, reader);
		}

		#region XmlSerializer Read routines for derived types [when derived types may serve as valid override for their respective base element type during deserialization]

		/// <summary>
		/// Creates a new link instance from serialized XML represented by the reader
		/// The relationship link is created and loaded. In the special case where the
		/// element XML represents a base element representing a dervied class relationship
		/// instance with a different tag, an instance of the derived relationship is created
		/// instead. If the deserialized type is of the derived class, it is the responsibility
		/// of the caller to upcast the relationship instance.
		/// </summary>
		/// <remarks>
		/// This method should be overridden by all DomainRelationshipXmlSerializer, because its
		/// target role type must read XMLs for derived target role types, and may have to create
		/// instances for the derived types.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		/// <param name="partition">Partition in which to store element.</param>
		/// <returns>The newly created and deserialized instance.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			// Both this class's own tag and tags of registered subclasses are accepted.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Creates a new link instance from serialized XML represented by the reader.
		/// The relationship link is created and loaded. In the special case where the
		/// element XML represents a base element representing a dervied class relationship
		/// instance with a different tag, an instance of the derived relationship is created
		/// instead. If the deserialized type is of the derived class, it is the responsibility
		/// of the caller to upcast the relationship instance.
		/// </summary>
		/// <remarks>
		/// This method should be overridden by all DomainRelationshipXmlSerializer, because its
		/// target role type must read XMLs for derived target role types, and may have to create
		/// instances for the derived types.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		/// <param name="partition">Partition in which to store element.</param>
		/// <returns>The newly created and deserialized instance, or null (Nothing in Visual Basic) if no element was created.</returns>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			// Only the derived-class path is taken, so an element with this class's own tag yields
			// null here.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}

		/// <summary>
		/// Internal implementation of TryCreateInstance and TryCreateDerivedInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		/// <param name="partition">Partition in which to store element.</param>
		/// <param name="derivedTypesOnly">Should be true if the caller is TryCreateDerivedInstance, to ensure this method skips its own types.</param>
		/// <returns>The newly created and deserialized instance, or null (Nothing in Visual Basic) if no element was created.</returns>
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement createdElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The tag comparison uses the current culture and is case sensitive, and the
				// lookup table built below uses the same culture comparer so both paths match tags
				// the same way.
				if (!derivedTypesOnly && string.Compare(localName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					createdElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Instead of going through logic similar to AbstractElementXmlSerializer.TryCreateDerivedInstance, which
					// requires a round trip through all serializes, create a static look up table the first time it is necessary.
					if (this.derivedClasses == null)
					{
						// The table is built once on the first tag that does not match this
						// serializer's own tag and is reused until Reset clears it.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClasses != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					// A tag with no entry, or an entry mapped to null, creates nothing and returns
					// null so the caller can try other serializers.
					if (this.derivedClasses.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
					{
						// Only serializers of this type or a subclass are used here; a derived
						// serializer of another type would come back null from the cast.
						ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer;
						Debug.Assert(derivedTypeSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
						createdElement = derivedTypeSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return createdElement;
		}

		/// <summary>
		/// Create a new element instance from the XML fragment represented by the reader.
		/// </summary>
		/// <remarks>Relationship instances must implement this, so that their target role players can read the instances with XML tags of the SerializesAs types. Relationship serializers must not call base.CreateInstance, for this will not yield an instance of the expected class.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		/// <param name="partition">Partition in which to store element.</param>
		/// <returns>Created element instance.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Both roles start as placeholders; the target role is filled in later by
			// ReadTargetRolePlayer, and the source role is left to whoever reads the containing
			// group.
			return new ConfigurationSectionGroupHasConfigurationSectionGroupProperties(partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[]{Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId), Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId)});
		}

		/// <summary>
		/// Construct an association table from all the derived classes' XML tag name to their domain info.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);

			this.derivedClasses = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.DomainClassId);
			// The message names a different class than the one looked up; the assertion fires only
			// when the link class is not registered.
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// AllDescendants holds every subclass below the link class, not only direct children,
			// so deeper subclasses are found by tag as well.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo in allDescendants)
				{
					Type implementationType = domainClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!implementationType.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							// Descendants whose serializer has no tag name cannot be recognised in
							// XML and are left out of the table.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Each tag name must map to exactly one descendant; Dictionary.Add
								// throws if a second descendant uses the same tag.
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, domainClassInfo);
							}
						}
					}
				}
			}
		}

		#endregion
		#endregion
		#region XmlSerializer Write support methods [used by an external caller, like the domain model serializer, to write an XML serialized instance of an existing model element]

		#region XmlSerializer Monikerize support methods [used by a XmlSerializer element to monikerize a domain model element]

		/// <summary>
		/// Create a moniker and write it, or try to create a moniker and produce a message if it is not possible.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to generate a Moniker for.</param>
		/// <param name="writer">XmlWriter to serialize XML content to.</param>
		/// <param name="sourceRolePlayer">Source element of containment relationship that must have its moniker calculated.</param>
		/// <param name="relSerializer">Containment Xml serializer for this reference attribute.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Writing a reference to this link is refused by recording a message in the context
			// instead of throwing.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionGroupHasConfigurationSectionGroupProperties");
		}

		/// <summary>
		/// Create a moniker instance from serialized XML represented by the reader.
		/// </summary>
		/// <remarks>This method should be overridden by all DomainClassXmlSerializers for element directly being referenced by a DomainRoleXmlSerializer. The ambiguity is also true for relationship serializers.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized XML content from.</param>
		/// <param name="sourceRolePlayer">Moniker source role player for which this Moniker will be reated instead of an instance.</param>
		/// <param name="relDomainClassId">Relationship that forms the containment linkage to the model element.</param>
		/// <param name="partition">Partition in which to store element.</param>
		/// <returns>Moniker, or null if no Moniker was created.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Microsoft.VisualStudio.Modeling.Moniker createdMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The moniker tag of this class is empty, so a real element's local name is
				// resolved through the derived moniker table.
				if (string.Compare(localName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					createdMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Instead of going through logic similar to AbstractElementXmlSerializer.TryCreateDerivedInstance, which
					// requires a round trip through all serializes, create a static look up table the first time it is necessary.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClassMonikers != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					// A tag with no entry creates no moniker and null is returned.
					if (this.derivedClassMonikers.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
					{
						ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer;
						Debug.Assert(derivedTypeSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
						createdMoniker = derivedTypeSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return createdMoniker;
		}

		/// <summary>
		/// Create a Moniker instance.
		/// </summary>
		/// <returns>The MonikerElement.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Moniker instances of this link are never created; any path that reaches here throws.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Construct an association table from all the derived classes' XML tag name to their domain info.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);

			this.derivedClassMonikers = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo in allDescendants)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						// Only descendants that declare a moniker tag take part in moniker lookup.
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							// Each moniker tag must belong to exactly one descendant, or Add
							// throws.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, domainClassInfo);
						}
					}
				}
			}
		}

		#endregion
		#region XmlSerializer Write routines for the domain class Instance

		/// <summary>
		/// Check serializer capacity and write if possible.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		/// <param name="writer">XmlWriter to serialize XML content to.</param>
		/// <param name="rootElementSettings">Option to serialize this element as a root element instead of a contained element.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			// The link is never written on its own; any attempt to save it through this serializer
			// throws.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Transforms this element's properties to XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		/// <param name="writer">XmlWriter to serialize XML content to.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// No attributes of the link itself are written beyond what the base class writes.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes the role player XML tag content. Child roles must override this to output the serialized instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		/// <param name="writer">XmlWriter to serialize XML content to.</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// No child elements are written beyond what the base class writes.
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Calculate the fully qualified name for the given element.
		/// </summary>
		/// <param name="directory">Directory to get serializers from.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		/// <returns>Qualified name string.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			ConfigurationSectionGroupHasConfigurationSectionGroupProperties modelElement = element as ConfigurationSectionGroupHasConfigurationSectionGroupProperties;
			Debug.Assert(modelElement != null, "Expecting an instance of ConfigurationSectionGroupHasConfigurationSectionGroupProperties!");

			// The qualified name of the link is that of its containing section group; with no
			// group the name is empty.
			Microsoft.VisualStudio.Modeling.ModelElement containingElement = modelElement.ConfigurationSectionGroup;
			if (containingElement != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerToContainer = directory.GetSerializer(containingElement.GetDomainClass().Id);
				Debug.Assert(serializerToContainer != null, "Cannot find serializer for " + containingElement.GetDomainClass().Name + "!");
				return serializerToContainer.CalculateQualifiedName(directory, containingElement);
			}
			return string.Empty;
		}

		/// <summary>
		/// Return the uniquifying component of a moniker, if any.
		/// </summary>
		/// <param name="directory">Directory to get serializers from.</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionGroupProperties instance to be serialized.</param>
		/// <returns>Moniker qualifier string.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			ConfigurationSectionGroupHasConfigurationSectionGroupProperties modelElement = element as ConfigurationSectionGroupHasConfigurationSectionGroupProperties;
			Debug.Assert(modelElement != null, "Expecting an instance of ConfigurationSectionGroupHasConfigurationSectionGroupProperties!");

			// The moniker qualifier is taken from the containing section group; with no group it
			// is empty.
			Microsoft.VisualStudio.Modeling.ModelElement containingElement = modelElement.ConfigurationSectionGroup;
			if (containingElement != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerToContainer = directory.GetSerializer(containingElement.GetDomainClass().Id);
				Debug.Assert(serializerToContainer != null, "Cannot find serializer for " + containingElement.GetDomainClass().Name + "!");
				return serializerToContainer.GetMonikerQualifier(directory, containingElement);
			}
			return string.Empty;
		}

		#endregion
		#region Xml label support members

		/// <summary>
		/// Serializes Id attribute?
		/// </summary>
		public override bool SerializesId
		{
			// No Id attribute is written or expected for this link.
			get { return false; }
		}

		/// <summary>
		/// Serializes to its fullest form?
		/// </summary>
		public override bool UsesFullForm
		{
			// The short form is used, so the link element is not written with its full tag form.
			get { return false; }
		}

		#endregion
		#endregion
		#endregion
	}
}
