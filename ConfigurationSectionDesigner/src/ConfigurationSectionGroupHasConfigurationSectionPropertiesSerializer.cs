using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer serializer

	/// <summary>
	/// Serializes elements of the ConfigurationSectionGroupHasConfigurationSectionProperties class. 
	/// </summary>
	public class ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer : DomainRelationshipXmlSerializer
	{
        #region Private fields

        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        #endregion // Private fields

        #region ISerializer implementation

        /// <summary> 
        ///  Reset the serializer's state to enable reuse for another serialization run.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            // Release the lookup tables
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }

        /// <summary>
        /// Returns the XML tag that identifies this element when serialized
        /// </summary>
        public override string XmlTagName
        {
         [DebuggerStepThrough]
            get { return "configurationSectionGroupHasConfigurationSectionProperties"; }
        }

        /// <summary>
        /// Returns the XML tag that identifies this element's moniker when serialized
        /// </summary>
        public override string MonikerTagName
        {
         [DebuggerStepThrough]
            get { return string.Empty; }
        }

        /// <summary>
        /// Returns the XML attribute name for an element's moniker attribute when serialized
        /// </summary>
        public override string MonikerAttributeName
        {
         [DebuggerStepThrough]
            get { return string.Empty; }
        }

        /// <summary>
        /// Deserializes a model element and all its children/properties from its XML representation.
        /// </summary>
        /// <param name="serializationContext">The serialization context containing any deserialization and validation results.</param>
        /// <param name="element">The element to serialize</param>
        /// <param name="reader">The XmlReader to use for deserialization</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

            // Read the attributes, if any - none for this class
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);
            // ReadPropertiesFromAttributes may record a failure in the context; once failed, the
            // whole element is skipped so the reader still ends past this element and the caller
            // can continue or stop cleanly.
            if(serializationContext.Result.Failed) { SerializationUtilities.Skip(reader); return; } // Bail on errors

            // Read the child elements and the relationships, if any
            // Skip any other
            if (!reader.IsEmptyElement)
            {
                // Moves the reader onto the first child node; ReadExtensions and
                // ReadTargetRolePlayer both expect to be positioned inside the element, not on its
                // start tag.
                SerializationUtilities.SkipToFirstChild(reader);

                // Add the necessary extensions, if any, before reading any custom XML content 
                ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

                // Read the target role player
                this.ReadTargetRolePlayer(serializationContext, element, reader);

                // Look for more stuff until we hit the EOF
                while (!serializationContext.Result.Failed &&   // Bail on errors
                       !reader.EOF &&                           // We are hitting the EOF inside our own element, most likely cause is an XML contract error
                       reader.NodeType == XmlNodeType.Element)  // Skip through potential insignificant content
                {
                    // Read the child elements and relationships
                    this.ReadElements(serializationContext, element, reader);

                    // Flag unexpected elements
                    if (!serializationContext.Result.Failed &&
                         !reader.EOF &&
                         reader.NodeType == XmlNodeType.Element)
                    {
                        // Any element left after the target role player and ReadElements is not
                        // part of this link's contract; it is reported and then skipped so the
                        // loop can move on instead of stopping on it.
                        ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader); // Bail - skip this element
                    }
                }
            }
            else
            {
                // The relationship is dangling
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionGroupHasConfigurationSectionProperties");
            }

            // Always consumes the rest of this element, including its end tag, so the caller
            // resumes on the next sibling whether reading succeeded, failed or stopped early.
            SerializationUtilities.Skip(reader);
        }

        /// <summary> 
        ///  Helper method to deserialize the target role player of this element link.
        /// </summary>
        /// <param name="serializationContext">The serialization context</param>
        /// <param name="element">The parent model element</param>
        /// <param name="reader">The XmlReader instance to deserialize from</param>
        protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

            ModelElement child = null;

            // The child can be any XML tag that maps to ConfigurationSectionProperty or one of its derived classes
            DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(ConfigurationSectionProperty.DomainClassId);
            Debug.Assert(targetElementSerializer != null, "Cannot find serializer for ConfigurationSectionProperty!");
            // Scans sibling elements until one can be turned into a ConfigurationSectionProperty
            // or a derived class; every element that cannot is reported as unexpected and skipped,
            // so leading junk elements do not stop the read.
            while (!serializationContext.Result.Failed &&
                   !reader.EOF &&
                   reader.NodeType == XmlNodeType.Element) // Skip through potential insignificant content
            {
                // Create a model element instance, if any
                child = targetElementSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
                if (child != null)
                {
                    // Stitch the relationship
                    DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId, child);

                    // Read in the target model element
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
                    Debug.Assert(serializer != null, "Cannot find serializer for " + child.GetDomainClass().Name + "!");
                    // The serializer is looked up by the child's actual domain class, not by
                    // ConfigurationSectionProperty, so a derived property reads its own attributes
                    // and children.
                    serializer.Read(serializationContext, child, reader);
                    // Only one target role player is read per link; any further elements are
                    // handled by the loop in Read.
                    break; // We are done reading the target model element; bail out of the loop
                }

                // Flag and skip an unexpected tag
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                SerializationUtilities.Skip(reader);
            }

            // child stays null when the loop ends on a failure, on EOF, on a non-element node, or
            // after skipping every candidate; each of these is reported as a dangling
            // relationship.
            if(child == null)
            {
                // The relationship is dangling
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionGroupHasConfigurationSectionProperties");
            }
		}
        #endregion // ISerializer implementation

        #region IXmlSerializerKnowsBaseClass implementation
        /// <summary>
        /// Reads all attributes from the element and assigns them to the corresponding properties on the element.
        /// </summary>
        /// <param name="serializationContext">The serialization context containing any deserialization
        /// and validation results.</param>
        /// <param name="element">The element to write the read properties to.</param>
        /// <param name="reader">The XmlReader to use for deserialization.</param>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
        }

        /// <summary>
        /// Reads all children from the current element.
        /// </summary>
        /// <param name="serializationContext">The serialization context containing any deserialization
        /// and validation results.</param>
        /// <param name="element">The element to write the read properties to.</param>
        /// <param name="reader">The XmlReader to use for deserialization.</param>
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadElements(serializationContext, element, reader);
        }
        #endregion // IXmlSerializerKnowsBaseClass implementation

        #region IXmlSerializerKnowsDerivedClasses implementation

        /// <summary>
        ///  Try create an instance of this type of model element based on the currently read XML element name. This API is called by a serializer that knows the specific type of this element in the base classes.
        /// </summary>
        /// <param name="serializationContext">The serialization context.</param>
        /// <param name="reader">The XmlReader instance to deserialize from.</param>
        /// <param name="partition">The partition in which to create any model elements.</param>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
            
            // Passing false allows a match on this class's own tag as well as on the tags of
            // derived classes.
            return InternalTryCreateInstance(serializationContext, reader, partition, false /*derivedTypesOnly*/);
        }

        /// <summary>
        /// Try create an instance of one of the derived types of this element based on the currently read XML element.
        /// </summary>
        /// <param name="serializationContext">The serialization context.</param>
        /// <param name="reader">The XmlReader instance to deserialize from.</param>
        /// <param name="partition">The partition in which to create any model elements.</param>
        public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

            // Passing true only matches derived-class tags, so an element carrying this class's
            // own tag yields null here.
            return InternalTryCreateInstance(serializationContext, reader, partition, true /*derivedTypesOnly*/) as ElementLink;
        }

        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement element = null;

            // Returns null unless the reader is on an element and no error has been recorded yet;
            // callers treat null as "not mine".
            if (!serializationContext.Result.Failed &&  // Bail on errors
                   !reader.EOF &&                           // We are hitting the EOF inside our own element, most likely cause is an XML contract error
                   reader.NodeType == XmlNodeType.Element)  // Node type should be an element
            {
                string tag = reader.LocalName;

                // Create an element of this type if not in derived types only mode
                if (!derivedTypesOnly &&
                    string.Compare(tag, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    element = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The first time we need to scan through all the derived classes and
                    // construct a look-up table.
                    if (this.derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(this.derivedClasses != null);

                    DomainClassInfo elementDomainClass = null;
                    if (this.derivedClasses.TryGetValue(tag, out elementDomainClass) &&
                        elementDomainClass != null)
                    {
                        // The "as" cast yields null if the derived class's serializer does not
                        // derive from this serializer; the Debug.Assert catches that only in debug
                        // builds.
                        ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer serializer = serializationContext.Directory.GetSerializer(elementDomainClass.Id) as ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + elementDomainClass.Name + "!");
                        element = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return element;
        }

        /// <summary> 
        ///  Create an instance of the specific derived model element type.
        /// </summary>
        /// <param name="serializationContext">The serialization context</param>
        /// <param name="reader">The XmlReader instance to deserialize from.</param>
        /// <param name="partition">The partition in which to create any model elements.</param>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // Both roles start as placeholders so the link can exist before its role players are
            // known; the property role is filled in by ReadTargetRolePlayer.
            return new ConfigurationSectionGroupHasConfigurationSectionProperties(partition, new RoleAssignment[] {RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId)});
        }

        /// <summary> 
        ///  Scan this domain model and its referenced models for derived classes
        ///  and construct a look-up table based on their names.
        /// </summary>
        /// <param name="serializationContext">The serialization context</param>
        /// <param name="domainDataDirectory">The domain data directory to use</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClasses == null);

            // The comparer must match the one used in InternalTryCreateInstance, otherwise a tag
            // that compares equal there could be missing here.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            // Scan this domain model for inherited classes
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupHasConfigurationSectionProperties.DomainClassId);
            Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            // AllDescendants covers indirect descendants too, not only direct ones.
            ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo derivedClass in allDescendants)
                {
                    // Only concrete derived classes are of interest to us
                    Type implementationClass = derivedClass.ImplementationClass;
                    // Abstract classes cannot be instantiated, so they never get an entry and
                    // their tags can never be matched.
                    if (!implementationClass.IsAbstract)
                    {
                        DomainClassXmlSerializer derivedElementSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                        if (derivedElementSerializer != null)
                        {
                            string tag = derivedElementSerializer.XmlTagName;
                            // Derived classes whose serializer reports an empty or null tag are
                            // left out, so an empty tag can never match.
                            if (!string.IsNullOrEmpty(tag))
                            {
                                Debug.Assert(!this.derivedClasses.ContainsKey(tag));
                                // Add throws on a duplicate tag; the assert above only reports the
                                // clash in debug builds.
                                this.derivedClasses.Add(tag, derivedClass);
                            }
                        }
                    }
                }
            }
        }
        #endregion // IXmlSerializerKnowsDerivedClasses implementation

        #region IXmlSerializerKnowsMonikers implementation
        /// <summary>
        /// Try to create an instance of this type of model element moniker based on the currently read
        /// XML element name. This API is called by a serializer that knows the specific type of this element's
        /// moniker in the base classes.
        /// </summary>
        /// <param name="serializationContext">The serialization context.</param>
        /// <param name="reader">The XmlReader instance to deserialize from.</param>
        /// <param name="sourceRolePlayer">The source role player.</param>
        /// <param name="relDomainClassId">The Id of the relationship in which resides the role.</param>
        /// <param name="partition">The partition in which to create any model elements.</param>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

            Moniker moniker = null;

            if (!serializationContext.Result.Failed &&  // Bail on errors
                   !reader.EOF &&                           // We are hitting the EOF inside our own element, most likely cause is an XML contract error
                   reader.NodeType == XmlNodeType.Element)  // Node type should be an element
            {

                string tag = reader.LocalName;

                // Create a moniker of this type if the tag matches
                if (string.Compare(tag, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // The first time we need to scan through all the derived classes and
                    // construct a look-up table.
                    if (this.derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(this.derivedClassMonikers != null);

                    DomainClassInfo derivedClass = null;
                    if (this.derivedClassMonikers.TryGetValue(tag, out derivedClass) &&
                        derivedClass != null)
                    {
                        ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
                        // This reaches CreateMonikerInstance on the derived serializer; on this
                        // class itself that method throws NotSupportedException.
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }

            return moniker;
        }

        /// <summary>
        /// Create an instance of a moniker of this specific derived moniker type.
        /// </summary>
        /// <value>Not Supported</value>
        /// <param name="serializationContext">The serialization context.</param>
        /// <param name="reader">The XmlReader instance to deserialize from.</param>
        /// <param name="sourceRolePlayer">The source role player.</param>
        /// <param name="relDomainClassId">The Id of the relationship in which resides the role.</param>
        /// <param name="partition">The partition in which to create any model elements.</param>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // The link has no moniker form, which matches the empty MonikerTagName and
            // MonikerAttributeName.
            throw new NotSupportedException();
        }

        /// <summary> 
        ///  Scan this domain model and its referenced models for derived classes
        ///  and construct a look-up table based on their names.
        /// </summary>
        /// <param name="serializationContext">The serialization context</param>
        /// <param name="domainDataDirectory">The domain data directory to use</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClassMonikers == null);

            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            // Scan this domain model for inherited classes
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupHasConfigurationSectionProperties.DomainClassId);
            Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo derivedClass in allDescendants)
                {
                    // Unlike the element table, abstract classes are not excluded here; only an
                    // empty moniker tag keeps a class out.
                    DomainClassXmlSerializer derivedElementSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if (derivedElementSerializer != null)
                    {
                        string monikerTagName = derivedElementSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(monikerTagName))
                        {
                            Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
                            // Add throws on a duplicate moniker tag; the assert reports it first
                            // in debug builds.
                            this.derivedClassMonikers.Add(monikerTagName, derivedClass);
                        }
                    }
                }
            }
        }
        #endregion // IXmlSerializerKnowsMonikers implementation

        #region IDomainModelXmlSerializer implementation

        /// <summary> 
        ///  Writes the moniker of this element to the specified XmlWriter.
        /// </summary>
		/// <param name="serializationContext">The serialization context containing any serialization and validation results.</param>
		/// <param name="element">The element to serialize</param>
		/// <param name="writer">The XmlWriter instance to serialize to.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // Only a message is added to the context; nothing is written, because this link cannot
            // be referred to by moniker.
            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionGroupHasConfigurationSectionProperties");
        }

        /// <summary>
        /// Serializes a model element and all its children/properties to its XML representation.
        /// </summary>
		/// <param name="serializationContext">The serialization context containing any serialization and validation results.</param>
		/// <param name="element">The element to serialize</param>
		/// <param name="writer">The XmlWriter instance to serialize to.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            // Writing the link on its own is rejected; only reading of this element is handled in
            // this class.
            throw new NotSupportedException();
        }
        #endregion // IDomainModelXmlSerializer implementation

        #region IXmlSerializerKnowsBaseClass implementation
        /// <summary>
        /// Writes all attributes from the element.
        /// </summary>
		/// <param name="serializationContext">The serialization context containing any serialization and validation results.</param>
		/// <param name="element">The element to serialize</param>
		/// <param name="writer">The XmlWriter instance to serialize to.</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
        }

        /// <summary>
        /// Writes all children of the element.
        /// </summary>
		/// <param name="serializationContext">The serialization context containing any serialization and validation results.</param>
		/// <param name="element">The element to serialize</param>
		/// <param name="writer">The XmlWriter instance to serialize to.</param>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WriteElements(serializationContext, element, writer);
        }

        /// <summary> 
        ///  Gets (calculates) the qualified name of this element
        /// </summary>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

            // The "as" cast yields null for other element types; the Debug.Assert flags this only
            // in debug builds.
            ConfigurationSectionGroupHasConfigurationSectionProperties domainRel = element as ConfigurationSectionGroupHasConfigurationSectionProperties;
            Debug.Assert(domainRel != null, "Expecting an instance of ConfigurationSectionGroupHasConfigurationSectionProperties!");
            // The qualified name is taken from the group side of the link; a link without a group
            // gets an empty name.
            ModelElement group = domainRel.ConfigurationSectionGroup;
            if (group != null)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(group.GetDomainClass().Id);
                Debug.Assert(serializer != null, "Cannot find serializer for " + group.GetDomainClass().Name + "!");
                return serializer.CalculateQualifiedName(directory, group);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        #region IXmlSerializerKnowsMonikers implementation
        /// <summary>
        /// Calculates the xmlns namespace prefix needed to encode the element corresponding to this moniker
        /// </summary>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

            ConfigurationSectionGroupHasConfigurationSectionProperties domainRel = element as ConfigurationSectionGroupHasConfigurationSectionProperties;
            Debug.Assert(domainRel != null, "Expecting an instance of ConfigurationSectionGroupHasConfigurationSectionProperties!");
            // The namespace prefix, like the qualified name, comes from the group role player; a
            // link without a group gets an empty qualifier.
            ModelElement group = domainRel.ConfigurationSectionGroup;
            if (group != null)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(group.GetDomainClass().Id);
                Debug.Assert(serializer != null, "Cannot find serializer for " + group.GetDomainClass().Name + "!");
                return serializer.GetMonikerQualifier(directory, group);
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion // IXmlSerializerKnowsMonikers implementation

        #region ISerializerDisplaysDescendedElements
		/// <summary>
		/// Should serializers generate IDs on output?
		/// </summary>
		public override bool SerializesId
		{
			// No ID is written for this link.
			get { return false; }
		}
		
		/// <summary>
		/// Should serializers generate full forms on output?
		/// </summary>
		public override bool UsesFullForm
		{
			// The full form is not used for this link.
			get { return false; }
		}
        #endregion // ISerializerDisplaysDescendedElements (Fields and Properties)
    }
	#endregion // ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer serializer
}
