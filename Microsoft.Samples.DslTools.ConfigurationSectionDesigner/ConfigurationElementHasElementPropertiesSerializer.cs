namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.Modeling;
    
    /// <summary>
    /// Serializer for the ConfigurationElementHasElementProperties link; it can only read the link
    /// back, and every write or moniker path either throws or reports a message instead of
    /// producing XML.
    /// </summary>
    public class ConfigurationElementHasElementPropertiesSerializer : DomainRelationshipXmlSerializer
    {
        /// <summary>
        /// Dictionary mapping element tag name to domain class info for descendants.
        /// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

        /// <summary>
        /// Dictionary mapping derived class moniker tag name to the domain class info for derived class.
        /// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// <summary>
        /// Returns the string that represents the xml element for the relationship.
        /// </summary>
        public override string XmlTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return "configurationElementHasElementProperties";
            }
        }
        
        /// <summary>
        /// Returns the string that represents the xml element for the moniker.
        /// </summary>
        public override string MonikerTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Empty, so the relationship has no reference form of its own in the XML.
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the string that represents the xml attribute for the moniker.
        /// </summary>
        public override string MonikerAttributeName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Read the contents of the element and populate the element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element in which the read contents should be put.</param>
        /// <param name="reader">Xml reader.</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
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
            
            // Try and populate the element's properties from attributes.
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);
            // Child content is only read if reading attributes did not already mark the result as
            // failed.
            if (!serializationContext.Result.Failed)
            {
                // An empty element carries no target role player, so the link cannot be completed
                // and is reported as dangling.
                if (!reader.IsEmptyElement)
                {
                    // Moves the reader onto the first child so the target role player is read
                    // before any property elements.
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Try and populate the element's role players from the child elements
                    this.ReadTargetRolePlayer(serializationContext, element, reader);

                    // Try and populate the element's properties from child elements
                    while (!serializationContext.Result.Failed
                        && !reader.EOF
                        && reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        // ReadElements does nothing here, so any remaining child element is
                        // reported as unexpected and skipped; the loop stops on failure, end of
                        // input or a non-element node.
                        this.ReadElements(serializationContext, element, reader);
                        if (!serializationContext.Result.Failed
                            && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
                else
                {
                    ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationElementHasElementProperties");
                }
            }       
            
            // Skip to next element.
            SerializationUtilities.Skip(reader);
        }
        
        /// <summary>
        /// Read the target role player information.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element in which the read contents should be put.</param>
        /// <param name="reader">Xml Reader.</param>
        protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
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

            // Stays null unless some child element can be created as an ElementProperty; that null
            // drives the dangling report below.
            ModelElement targetRolePlayer = null;
            DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(ElementProperty.DomainClassId);
            // Child elements that are not a recognizable ElementProperty are reported and skipped
            // one by one until a match is found.
            while (!serializationContext.Result.Failed
                && !reader.EOF
                && reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Create an instance of the target.
                targetRolePlayer = targetSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
                if (targetRolePlayer != null)
                {
                    // Populate the target role player.
                    DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationElementHasElementProperties.ElementPropertyDomainRoleId, targetRolePlayer);
                    // The serializer is looked up by the created element's actual class, which may
                    // be a subclass of ElementProperty.
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
                    serializer.Read(serializationContext, targetRolePlayer, reader);
                    // Only the first matching child becomes the target; the remaining children are
                    // left for the property loop in Read.
                    break;
                }
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                SerializationUtilities.Skip(reader);
            }
            // Reached when no child produced a target, including when the loop ended because of
            // failure or end of input.
            if (targetRolePlayer == null)
            {
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationElementHasElementProperties");
            }
        }

        /// <summary>
        /// Virtual method to process relationship properties stored in XML attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element in which the read contents should be put.</param>
        /// <param name="reader">Xml reader.</param>
        protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
        {
        }

        /// <summary>
        /// Virtual method to process relationship properties stored in XML child elements.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element in which the read contents should be put.</param>
        /// <param name="reader">Xml reader.</param>
        protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
        {
        }

        /// <summary>
        /// If the specified xml represents something that can be tranlated into one of the reltionship's allowable instances, 
        /// this method instantiates that instance, stores it in the partition and returns it.  Otherwise,
        /// this method returns null.  
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader.</param>
        /// <param name="partition">Partition in which the contained element will be stored.</param>
        /// <returns>Instantiated element or null.</returns>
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
                        
            return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
        }
        
        /// <summary>
        /// If the specified xml represents something that can be tranlated into one of the reltionship's allowable instances, 
        /// this method instantiates that instance, stores it in the partition and returns it.  Otherwise,
        /// this method returns null.  This method creates only instances of types other than this class.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader.</param>
        /// <param name="partition">Partition in which the contained element will be stored.</param>
        /// <returns>Instantiated element or null.</returns>
        public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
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

            // A created element that is not an ElementLink comes back as null.
            return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }

        /// <summary>
        /// If the specified xml represents something that can be tranlated into one of the reltionship's allowable instances, 
        /// this method instantiates that instance, stores it in the partition and returns it.  Otherwise,
        /// this method returns null.  
        /// This method creates only instances derived from this class.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader.</param>
        /// <param name="partition">Partition in which the contained element will be stored.</param>
        /// <param name="derivedTypesOnly">True if the method should construct deserializers only for derived types.  False if only the top type.</param>
        /// <returns>Instantiated element or null.</returns>
        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement element = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                string name = reader.LocalName;

                // The relationship's own tag is matched only when derived types are allowed to be
                // excluded; with derivedTypesOnly set, even an exact match falls through to the
                // derived-class lookup.
                if (!derivedTypesOnly && string.Compare(name, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
                {
                    element = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The derived-class table is built lazily on first use and then reused for
                    // every later read through this serializer instance.
                    if (this.derivedClasses == null)
                    {
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo derivedClassInfo = null;
                    // A tag missing from the table, or mapped to null, leaves the result null so
                    // the caller treats the XML as not belonging to this relationship.
                    if (this.derivedClasses.TryGetValue(name, out derivedClassInfo) && (derivedClassInfo != null))
                    {
                        // The serializer registered for the derived class is cast to this type; a
                        // serializer of another type yields null here and the next line would then
                        // throw a NullReferenceException.
                        ConfigurationElementHasElementPropertiesSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ConfigurationElementHasElementPropertiesSerializer;
                        element = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return element;
        }

        /// <summary>
        /// Create an instance of the relationship. Suitable for deserialization.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader.</param>
        /// <param name="partition">Partition in which the relationship will be stored.</param>
        /// <returns>Relationship instance.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
        { 
            // Placeholder role assignments let the link be constructed before its role players are
            // known; Read fills in the ElementProperty role afterwards.
            Partition partitionToAddRelationship = partition;
            
            RoleAssignment[] roleAssignments = new RoleAssignment[2]
            {
                RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationElementHasElementProperties.ConfigurationElementDomainRoleId),
                RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationElementHasElementProperties.ElementPropertyDomainRoleId),
            };

            return new ConfigurationElementHasElementProperties(partitionToAddRelationship, roleAssignments);
        }

        /// <summary>
        /// Construct the lookup table of domain classes mapping XML element local names to its domain class info.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">Domain data directory.</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        { 
            // Tags are compared with the current culture, matching the comparison used when
            // looking up the relationship's own tag.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo parentClassInfo = domainDataDirectory.GetDomainClass(ConfigurationElementHasElementProperties.DomainClassId); 
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = parentClassInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo descendantClassInfo in allDescendants)
                {
                    System.Type implementationType = descendantClassInfo.ImplementationClass;
                    // Abstract descendants are skipped because their instances cannot be created
                    // from XML.
                    if (!implementationType.IsAbstract)
                    {
                        //Get the serializer and see if any element names of its derived classes exist in the pool of tags.
                        //If so add it to the reader's hashtable.
                        DomainClassXmlSerializer derivedInstanceSerializer = serializationContext.Directory.GetSerializer(descendantClassInfo.Id);
                        if (derivedInstanceSerializer != null)
                        {
                            string xmlTagName = derivedInstanceSerializer.XmlTagName;
                            // Descendants with no XML tag cannot be recognized by name, so they
                            // are left out of the table.
                            if (!string.IsNullOrEmpty(xmlTagName))
                            {
                                // Add throws ArgumentException if two descendants report the same
                                // tag name.
                                this.derivedClasses.Add(xmlTagName, descendantClassInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If the specified xml represents something that can be translated into a Moniker for the ConfigurationElementHasElementProperties,
        /// this method deserializes that moniker, stores it in the partition and returns it.  Otherwise,
        /// this method returns null.  
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader.</param>
        /// <param name="sourceRolePlayer">Source role player associated with this moniker.</param>
        /// <param name="relDomainClassId">Will be zero.</param>
        /// <param name="partition">Partition in which we would try and resolve the moniker.</param>
        /// <returns>Instantiated Moniker or null.</returns>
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

            Moniker monikerToReturn = null;

            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                string name = reader.LocalName;

                // MonikerTagName is empty, and an element's local name is not normally empty, so
                // this branch is not expected to match and lookup goes to the derived-class
                // monikers.
                if (string.Compare(name, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
                {
                    monikerToReturn = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // The moniker table is built lazily, separately from the instance table, and
                    // kept for later calls.
                    if (this.derivedClassMonikers == null)
                    {
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo monikerClassInfo = null;
                    // Only descendants whose serializer gives a non-empty MonikerTagName are in
                    // this table, so an unknown tag returns null.
                    if (this.derivedClassMonikers.TryGetValue(name, out monikerClassInfo) && (monikerClassInfo != null))
                    {
                        ConfigurationElementHasElementPropertiesSerializer serializer = serializationContext.Directory.GetSerializer(monikerClassInfo.Id) as ConfigurationElementHasElementPropertiesSerializer;
                        // If a derived serializer does not override CreateMonikerInstance, this
                        // call throws NotSupportedException as this class does.
                        monikerToReturn = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return monikerToReturn;
        }

        /// <summary>
        /// Returns the relationship moniker instance suitable for deserialization.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml reader.</param>
        /// <param name="sourceRolePlayer">Role playing the source role.</param>
        /// <param name="relDomainClassId">Relationship class id.</param>
        /// <param name="partition">Partition in which the moniker would be resolved.</param>
        /// </summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // Reading this relationship as a reference is unsupported; callers reach this only
            // when a tag matches the empty MonikerTagName.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Construct the lookup table of domain classes mapping XML element local names to its domain class info.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="domainDataDirectory">Domain data directory.</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        { 
            // Unlike the instance table, abstract descendants are not filtered out here.
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo parentClassInfo = domainDataDirectory.GetDomainClass(ConfigurationElementHasElementProperties.DomainClassId);
            System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = parentClassInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo descendantClassInfo in allDescendants)
                {
                    //Get the serializer and see if any element names of its derived classes exist in the pool of tags.
                    //If so add it to the reader's hashtable.
                    DomainClassXmlSerializer derivedInstanceSerializer = serializationContext.Directory.GetSerializer(descendantClassInfo.Id);
                    if (derivedInstanceSerializer != null)
                    {
                        string monikerTagName = derivedInstanceSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(monikerTagName))
                        {
                            // Add throws ArgumentException if two descendants share a moniker tag
                            // name.
                            this.derivedClassMonikers.Add(monikerTagName, descendantClassInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attempts to create a Moniker that can be serialized for this element. 
        /// Writes the xml element representing the moniker of the specified element within its enclosing relationship.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element to moniker-ize.</param>
        /// <param name="writer">Xml Writer.</param>
        /// <param name="sourceRolePlayer">Role player for the source in this relationship.</param>
        /// <param name="relSerializer">Serializer for this relationship.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // No moniker XML is written; the context only records that the link cannot be
            // referenced.
            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationElementHasElementProperties");
        }

        /// <summary>
        /// Write the contents of the element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element to serialize.</param>
        /// <param name="writer">Xml Writer.</param>
        /// <param name="rootElementSettings">Override root element settings.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
        {
            // Saving this relationship through this serializer is unsupported and always throws.
            throw new NotSupportedException();
        }
        /// <summary>
        /// Write the properties which are persisted as attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element to serialize.</param>
        /// <param name="writer">Xml Writer.</param>
        protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
        {
        }

        /// <summary>
        /// Write the properties which are persisted as child elements.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element to serialize.</param>
        /// <param name="writer">Xml Writer.</param>
        protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
        {
        }
       	
        /// <summary>
        /// Given an element, calculate its qualified name - used for generating correct Ids when serializing.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory.</param>
        /// <param name="element">ModelElement within this relationship to use to calculate the qualified name.</param>
        /// <returns>Qualified name.</returns>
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
            
            // A non-null element of another type makes relationship null, and the next line then
            // throws NullReferenceException.
            ConfigurationElementHasElementProperties relationship = element as ConfigurationElementHasElementProperties;
            ModelElement configurationElement = relationship.ConfigurationElement;
            
            // The qualified name is taken from the owning configuration element's serializer; a
            // link with no owner yields an empty name.
            if (configurationElement != null)
			{
                DomainClassXmlSerializer targetSerializer = directory.GetSerializer(configurationElement.GetDomainClass().Id);
                return targetSerializer.CalculateQualifiedName(directory, configurationElement);
			}
			
            return string.Empty;
        }

        /// <summary>
        /// Return the string that will be used as a qualifier when generating the Id used in serializing monikers.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory.</param>
        /// <param name="element">ModelElement within this relationship.</param>
        /// <returns>Moniker qualifier.</returns>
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

            // As with CalculateQualifiedName, an element of another type leads to a
            // NullReferenceException on the next line.
            ConfigurationElementHasElementProperties relationship = element as ConfigurationElementHasElementProperties;
            ModelElement configurationElement = relationship.ConfigurationElement;
            // The moniker qualifier is delegated to the owning configuration element's serializer;
            // without an owner it is empty.
            if (configurationElement != null)
			{
                DomainClassXmlSerializer targetSerializer = directory.GetSerializer(configurationElement.GetDomainClass().Id);
                return targetSerializer.GetMonikerQualifier(directory, configurationElement);
			}

            return string.Empty;
        }

        /// <summary>
        /// Indicates whether the relationship involved has serializable id or not.
        /// </summary>
        public override bool SerializesId
        {
            get
            {
                // No Id attribute is read or written for this link.
                return false;
            }
        }

        /// <summary>
        /// Indicates whether to output the fully qualified name or the relative name in the xml.
        /// </summary>
        public override bool UsesFullForm
        {
            get
            {
                return false;
            }
        }
    }
}
