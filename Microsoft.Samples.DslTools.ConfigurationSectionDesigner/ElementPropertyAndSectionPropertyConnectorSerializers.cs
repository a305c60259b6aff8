using System;
using System.Xml;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Drawing.Design;
namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
    #region ElementPropertyHasTypeConnectorSerializer Class

    /// <summary>
    /// ElementPropertyHasTypeConnectorSerializer is the DomainXmlSerializer that serializes ElementPropertyHasTypeConnectors to Xml.
    /// </summary>
    public class ElementPropertyHasTypeConnectorSerializer : BinaryLinkShapeSerializer
    {
        #region Fields

        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ElementPropertyHasTypeConnectorSerializer()
        {
        }

        #endregion //Constructors

        #region DomainXmlSerializer implementation

        #region Properties

        /// <summary>
        /// Gets the XML tag name.
        /// </summary>
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get { return ("elementPropertyHasTypeConnector"); }
        }

        /// <summary>
        /// Gets the Moniker element name.
        /// </summary>
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get { return (""); }
        }

        /// <summary>
        /// Gets the Moniker attribute name.
        /// </summary>
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get { return (""); }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Reads a ElementPropertyHasTypeConnector from the serialized XML.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="element">The DomainRelationshipInstance object.</param>
        /// <param name="reader">XmlReader used to read the XML.</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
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

            // Attributes are read first; child elements are only visited when reading them did not
            // fail and the element is not self-closing, since a self-closing element has no
            // children to skip to.
            ReadPropertiesFromAttributes(serializationContext, element, reader);
            if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
            {
                // The reader must be moved off the start tag before the loop, because the loop
                // only runs while the current node is an element and expects that element to be a
                // child.
                SerializationUtilities.SkipToFirstChild(reader);
                // The loop keeps going as long as child elements remain. Each pass either consumes
                // known children through ReadElements or reports and skips one unknown child, so
                // every pass moves the reader forward.
                while (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
                {
                    ReadElements(serializationContext, element, reader);
                    // If ReadElements returns while still positioned on an element, that element
                    // was not recognised. It is reported as unexpected and skipped, so one unknown
                    // child does not stop the rest from being read.
                    if (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
                    {
                        ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
            // This final skip moves the reader past this connector's element in every case,
            // including a failed read or a self-closing tag. The caller then resumes at the next
            // sibling.
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Checks whether the serializer can create an instance to represent the
        /// ElementPropertyHasTypeConnector type.  If both the serializer and derived serializers can
        /// create an instance, then it gets created by the most-derived serializer.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="reader">The XmlReader from which to read the instance identifier.</param>
        /// <param name="partition">The Partition object.</param>
        /// <returns>The created instance, or null if none can be created.</returns>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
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

            ModelElement instance = null;
            if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
            {
                string localName = reader.LocalName;
                // The tag comparison is culture-sensitive, matching the StringComparer used for
                // the derived-class table, so an exact tag match and a table lookup follow the
                // same rule.
                if (String.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    instance = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The derived-class table is built lazily on the first tag that does not match
                    // this class's own tag, and it is reused for the lifetime of this serializer
                    // instance.
                    if (derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass = null;
                    // A tag that is neither this class's tag nor a known derived tag leaves the
                    // result null. The caller takes null to mean that this serializer does not
                    // handle the element.
                    if (derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
                    {
                        // The serializer looked up for the derived class has to be this same
                        // serializer type, because CreateInstance is protected and can only be
                        // called through this type.
                        ElementPropertyHasTypeConnectorSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ElementPropertyHasTypeConnectorSerializer;
                        instance = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// CreateInstance creates a ElementPropertyHasTypeConnector instance.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="reader">XmlReader used to read the XML.</param>
        /// <param name="partition">The Partition object.</param>
        /// <returns>A ElementPropertyHasTypeConnector instance.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            return new ElementPropertyHasTypeConnector(partition);
        }
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Keys are the XML tag names of concrete descendants. Abstract classes, classes
            // without a serializer, and classes whose tag is null or empty are left out, so only
            // tags that can be instantiated resolve. Dictionary.Add throws if two descendants
            // report the same tag.
            derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseInfo = domainDataDirectory.GetDomainClass(ElementPropertyHasTypeConnector.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = baseInfo.AllDescendants;
            if (derivedClassesCollection != null)
            {
                foreach (DomainClassInfo domainClass in derivedClassesCollection)
                {
                    Type type = domainClass.ImplementationClass;
                    // Abstract descendants are excluded because no instance of them can be created
                    // from XML.
                    if (!type.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            if (!String.IsNullOrEmpty(xmlTagName))
                            {
                                derivedClasses.Add(xmlTagName, domainClass);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the serializer can create an instance of the Moniker
        /// to represent the ElementPropertyHasTypeConnector type.  If both the serializer and
        /// derived serializers can create a Moniker instance, then it gets created by the
        /// most-derived serializer.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="reader">The XmlReader from which to read the instance identifier.</param>
        /// <param name="sourceRolePlayer">The source element of the relationship.</param>
        /// <param name="relDomainClassId">The Guid identifier of the DomainRelationshipInfo object.</param>
        /// <param name="partition">The Partition object.</param>
        /// <returns>The created Moniker, or null if none can be created.</returns>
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

            Moniker moniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
            {
                string localName = reader.LocalName;
                // MonikerTagName is empty for this connector. A real element's local name is never
                // empty, so this branch does not match in practice; every lookup falls through to
                // the derived-class moniker table.
                if (String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // The moniker table is built lazily, the same way as the instance table.
                    // Unlike that table, it does not filter out abstract classes, because monikers
                    // refer to existing elements rather than creating new ones.
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass = null;
                    if (derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
                    {
                        ElementPropertyHasTypeConnectorSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ElementPropertyHasTypeConnectorSerializer;
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);

                    }
                }
            }
            return moniker;
        }

        /// <summary>
        /// CreateMonikerInstance is not supported for this connector.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="reader">XmlReader used to read the XML.</param>
        /// <param name="sourceRolePlayer">The source element of the relationship.</param>
        /// <param name="relDomainClassId">The Id of the relationship the Moniker is for.</param>
        /// <param name="partition">The Partition object.</param>
        /// <returns>Never returns; always throws NotSupportedException.</returns>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // This connector is never written as a moniker; WriteMoniker only reports an error.
            // Reaching this method therefore means the input contains a reference this serializer
            // cannot resolve.
            throw new NotSupportedException();
        }
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseInfo = domainDataDirectory.GetDomainClass(ElementPropertyHasTypeConnector.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = baseInfo.AllDescendants;
            if (derivedClassesCollection != null)
            {
                foreach (DomainClassInfo domainClass in derivedClassesCollection)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
                    if (serializer != null)
                    {
                        string monikerTagName = serializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(monikerTagName))
                        {
                            // Duplicate moniker tag names among descendants would make Add throw.
                            // Descendants with an empty moniker tag, as this class has, are never
                            // added.
                            derivedClassMonikers.Add(monikerTagName, domainClass);
                        }
                    }
                }
            }
        }
        #region WriteMoniker
        /// <summary>
        /// Writes a Moniker for a ElementPropertyHasTypeConnector instance.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="element">The ModelElement object.</param>
        /// <param name="writer">The XmlWriter used to write the XML.</param>
        /// <param name="sourceRolePlayer">The source element of the relationship.</param>
        /// <param name="relSerializer">The DomainRelationshipXmlSerializer writing the local relationship.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // No moniker is written here. Instead an error is recorded on the serialization
            // context, so a reference to this connector marks the save as failed rather than
            // writing an unresolvable reference.
            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ElementPropertyHasTypeConnector");
        }

        #endregion //WriteMoniker
        /// <summary>
        /// Writes a ElementPropertyHasTypeConnector instance to XML.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="element">The ModelElement object.</param>
        /// <param name="writer">The XmlWriter used to write the XML.</param>
        /// <param name="rootElementSettings">Optional Root element settings (XML namespace and version).</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) 
        {
            if (serializationContext == null)
            {
                throw new ArgumentNullException("serializationContext");
            }
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The namespace is applied only when root element settings supply a non-empty target
            // namespace. Otherwise the element is written without an explicit namespace.
            if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(XmlTagName);
            }
            // The version is written as a four-part string, for example 1.0.0.0. The attribute is
            // only emitted when settings are present, which is normally the case for the root
            // element.
            if ((rootElementSettings != null) && (rootElementSettings.Version != null))
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }
            WritePropertiesAsAttributes(serializationContext, element, writer);
            // Child elements are skipped once writing the attributes has failed. WriteEndElement
            // still runs, so the XML stays well formed.
            if (!serializationContext.Result.Failed)
            {
                WriteElements(serializationContext, element, writer);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Creates a unique name or identifier that can be used by the serializer to
        /// locate, during deserialization, the instance of the element being serialized.
        /// Used when the element being serialized does not have an external identifier
        /// or an element name.
        /// </summary>
        /// <param name="directory">The DomainXmlSerializerDirectory object.</param>
        /// <param name="element">The ModelElement object.</param>
        /// <returns>String representing a unique identifier assigned by the serializer.</returns>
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

            // Local relationship serializers do not create monikers
            ElementPropertyHasTypeConnector instance = element as ElementPropertyHasTypeConnector;
            // Grab the owner of the relationship, the containing serializer can handle.
            ModelElement owner = DomainClassInfo.FindEmbeddingElement(instance as ModelElement);
            if (owner != null)
            {
               DomainClassXmlSerializer ownerSerializer = directory.GetSerializer(owner.GetDomainClass().Id);
               return ownerSerializer.CalculateQualifiedName(directory, owner);
            }
            // An empty string is returned when the connector is not embedded in any element.
            return string.Empty;
        }

        /// <summary>
        /// Gets the moniker qualifier from the serializer of the element's owner.
        /// </summary>
        /// <param name="directory">The DomainXmlSerializerDirectory object.</param>
        /// <param name="element">The ModelElement object.</param>
        /// <returns>String representing the moniker qualifier.</returns>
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

            // Local relationship serializers do not create monikers
            ElementPropertyHasTypeConnector instance = element as ElementPropertyHasTypeConnector;
            // Grab the owner of the relationship, the containing serializer can handle.
            ModelElement owner = DomainClassInfo.FindEmbeddingElement(instance as ModelElement);
            if (owner != null)
            {
               DomainClassXmlSerializer ownerSerializer = directory.GetSerializer(owner.GetDomainClass().Id);
               return ownerSerializer.GetMonikerQualifier(directory, owner);
            }
            // An empty string is returned when the connector has no embedding element.
            return string.Empty;
        }
        #endregion //Methods
        #endregion //DomainXmlSerializer implementation
    }
    #endregion //ElementPropertyHasTypeConnectorSerializer Class

    #region ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer Class

    /// <summary>
    /// ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer is the DomainXmlSerializer that serializes ConfigurationSectionPropertyHasConfigurationSectionConnectors to Xml.
    /// </summary>
    public class ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer : BinaryLinkShapeSerializer
    {
        #region Fields

        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer()
        {
        }

        #endregion //Constructors

        #region DomainXmlSerializer implementation

        #region Properties

        /// <summary>
        /// Gets the XML tag name.
        /// </summary>
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get { return ("configurationSectionPropertyHasConfigurationSectionConnector"); }
        }

        /// <summary>
        /// Gets the Moniker element name.
        /// </summary>
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get { return (""); }
        }

        /// <summary>
        /// Gets the Moniker attribute name.
        /// </summary>
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get { return (""); }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Reads a ConfigurationSectionPropertyHasConfigurationSectionConnector from the serialized XML.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="element">The DomainRelationshipInstance object.</param>
        /// <param name="reader">XmlReader used to read the XML.</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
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

            // Attributes are read first; child elements are only visited when reading them did not
            // fail and the element is not self-closing.
            ReadPropertiesFromAttributes(serializationContext, element, reader);
            if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
            {
                SerializationUtilities.SkipToFirstChild(reader);
                while (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
                {
                    ReadElements(serializationContext, element, reader);
                    // If the reader is still on an element after ReadElements, that element was
                    // not recognised. It is reported and skipped so that reading can continue with
                    // its siblings.
                    if (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
                    {
                        ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
            // This skip always moves the reader past this connector's element, even after a
            // failure, so the caller resumes at the next sibling.
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Checks whether the serializer can create an instance to represent the
        /// ConfigurationSectionPropertyHasConfigurationSectionConnector type.  If both the serializer and derived serializers can
        /// create an instance, then it gets created by the most-derived serializer.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="reader">The XmlReader from which to read the instance identifier.</param>
        /// <param name="partition">The Partition object.</param>
        /// <returns>The created instance, or null if none can be created.</returns>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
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

            ModelElement instance = null;
            if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
            {
                string localName = reader.LocalName;
                if (String.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    instance = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The derived-class table is built once, on the first tag that does not match
                    // this class's own tag, and reused after that.
                    if (derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass = null;
                    if (derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
                    {
                        // The derived class's serializer must be this same type for the protected
                        // CreateInstance call to be reachable.
                        ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer;
                        instance = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// CreateInstance creates a ConfigurationSectionPropertyHasConfigurationSectionConnector instance.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="reader">XmlReader used to read the XML.</param>
        /// <param name="partition">The Partition object.</param>
        /// <returns>A ConfigurationSectionPropertyHasConfigurationSectionConnector instance.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            return new ConfigurationSectionPropertyHasConfigurationSectionConnector(partition);
        }
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Keys are the tag names of concrete descendants that have a serializer and a
            // non-empty tag. A duplicate tag makes Add throw.
            derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionPropertyHasConfigurationSectionConnector.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = baseInfo.AllDescendants;
            if (derivedClassesCollection != null)
            {
                foreach (DomainClassInfo domainClass in derivedClassesCollection)
                {
                    Type type = domainClass.ImplementationClass;
                    if (!type.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            if (!String.IsNullOrEmpty(xmlTagName))
                            {
                                derivedClasses.Add(xmlTagName, domainClass);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the serializer can create an instance of the Moniker
        /// to represent the ConfigurationSectionPropertyHasConfigurationSectionConnector type.  If both the serializer and
        /// derived serializers can create a Moniker instance, then it gets created by the
        /// most-derived serializer.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="reader">The XmlReader from which to read the instance identifier.</param>
        /// <param name="sourceRolePlayer">The source element of the relationship.</param>
        /// <param name="relDomainClassId">The Guid identifier of the DomainRelationshipInfo object.</param>
        /// <param name="partition">The Partition object.</param>
        /// <returns>The created Moniker, or null if none can be created.</returns>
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

            Moniker moniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
            {
                string localName = reader.LocalName;
                // MonikerTagName is empty, so a real element name never matches here and every
                // lookup goes through the derived moniker table.
                if (String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    DomainClassInfo domainClass = null;
                    if (derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
                    {
                        ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer;
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);

                    }
                }
            }
            return moniker;
        }

        /// <summary>
        /// CreateMonikerInstance is not supported for this connector.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="reader">XmlReader used to read the XML.</param>
        /// <param name="sourceRolePlayer">The source element of the relationship.</param>
        /// <param name="relDomainClassId">The Id of the relationship the Moniker is for.</param>
        /// <param name="partition">The Partition object.</param>
        /// <returns>Never returns; always throws NotSupportedException.</returns>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // This connector is never written as a moniker, so there is no moniker form for it to
            // be read back from.
            throw new NotSupportedException();
        }
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo baseInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionPropertyHasConfigurationSectionConnector.DomainClassId);
            ReadOnlyCollection<DomainClassInfo> derivedClassesCollection = baseInfo.AllDescendants;
            if (derivedClassesCollection != null)
            {
                foreach (DomainClassInfo domainClass in derivedClassesCollection)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
                    if (serializer != null)
                    {
                        string monikerTagName = serializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(monikerTagName))
                        {
                            derivedClassMonikers.Add(monikerTagName, domainClass);
                        }
                    }
                }
            }
        }
        #region WriteMoniker
        /// <summary>
        /// Writes a Moniker for a ConfigurationSectionPropertyHasConfigurationSectionConnector instance.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="element">The ModelElement object.</param>
        /// <param name="writer">The XmlWriter used to write the XML.</param>
        /// <param name="sourceRolePlayer">The source element of the relationship.</param>
        /// <param name="relSerializer">The DomainRelationshipXmlSerializer writing the local relationship.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // An error is recorded instead of writing a moniker, so referring to this connector
            // fails the save.
            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionPropertyHasConfigurationSectionConnector");
        }

        #endregion //WriteMoniker
        /// <summary>
        /// Writes a ConfigurationSectionPropertyHasConfigurationSectionConnector instance to XML.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext object.</param>
        /// <param name="element">The ModelElement object.</param>
        /// <param name="writer">The XmlWriter used to write the XML.</param>
        /// <param name="rootElementSettings">Optional Root element settings (XML namespace and version).</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) 
        {
            if (serializationContext == null)
            {
                throw new ArgumentNullException("serializationContext");
            }
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The target namespace is used only when it is supplied and non-empty.
            if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(XmlTagName);
            }
            if ((rootElementSettings != null) && (rootElementSettings.Version != null))
            {
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            }
            WritePropertiesAsAttributes(serializationContext, element, writer);
            // Children are not written after a failure in the attributes, but the element is still
            // closed.
            if (!serializationContext.Result.Failed)
            {
                WriteElements(serializationContext, element, writer);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Creates a unique name or identifier that can be used by the serializer to
        /// locate, during deserialization, the instance of the element being serialized.
        /// Used when the element being serialized does not have an external identifier
        /// or an element name.
        /// </summary>
        /// <param name="directory">The DomainXmlSerializerDirectory object.</param>
        /// <param name="element">The ModelElement object.</param>
        /// <returns>String representing a unique identifier assigned by the serializer.</returns>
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

            // Local relationship serializers do not create monikers
            ConfigurationSectionPropertyHasConfigurationSectionConnector instance = element as ConfigurationSectionPropertyHasConfigurationSectionConnector;
            // Grab the owner of the relationship, the containing serializer can handle.
            ModelElement owner = DomainClassInfo.FindEmbeddingElement(instance as ModelElement);
            if (owner != null)
            {
               DomainClassXmlSerializer ownerSerializer = directory.GetSerializer(owner.GetDomainClass().Id);
               return ownerSerializer.CalculateQualifiedName(directory, owner);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the moniker qualifier from the serializer of the element's owner.
        /// </summary>
        /// <param name="directory">The DomainXmlSerializerDirectory object.</param>
        /// <param name="element">The ModelElement object.</param>
        /// <returns>String representing the moniker qualifier.</returns>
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

            // Local relationship serializers do not create monikers
            ConfigurationSectionPropertyHasConfigurationSectionConnector instance = element as ConfigurationSectionPropertyHasConfigurationSectionConnector;
            // Grab the owner of the relationship, the containing serializer can handle.
            ModelElement owner = DomainClassInfo.FindEmbeddingElement(instance as ModelElement);
            if (owner != null)
            {
               DomainClassXmlSerializer ownerSerializer = directory.GetSerializer(owner.GetDomainClass().Id);
               return ownerSerializer.GetMonikerQualifier(directory, owner);
            }
            return string.Empty;
        }
        #endregion //Methods
        #endregion //DomainXmlSerializer implementation
    }
    #endregion //ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer Class
}
