/*
 * Reads and writes the name and namespace of TypeBase model elements as XML attributes, and sends
 * element and moniker creation to the serializer of the matching derived domain class. On the
 * first lookup, each kind of request builds its own table from XML tag name to DomainClassInfo, by
 * walking every descendant of TypeBase and asking the serializer directory for that class's tag.
 * The two tables are cached in this serializer instance until Reset clears them. Qualified names
 * and moniker qualifiers are built by climbing the embedding chain and asking each embedding
 * element's serializer for its own part.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Drawing.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
    /// <summary>
    /// Serializer for TypeBase that reads and writes no element of its own: TryCreateInstance and
    /// TryCreateMonikerInstance look up a derived class by tag and hand the work to that class's
    /// serializer.
    /// </summary>
    public class TypeBaseSerializer : DomainClassXmlSerializer
    {
        #region Constructor
        public TypeBaseSerializer() : base() { }
        #endregion

        #region Properties

        // Dictionary used for fast deserailizer lookup
        private Dictionary<string, DomainClassInfo> derivedClasses;

        // Dictionary used for fast moniker deserailizer lookup
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
        #endregion

        #region DomainXmlSerializer Overrides

        /// <summary>
        /// Drops both cached tag tables, so the next TryCreateInstance or TryCreateMonikerInstance
        /// rebuilds them from the current domain data directory and serializer directory.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            // A null field is the signal that a lookup method uses to build its table before first
            // use.
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }

        /// <summary>
        /// A null or empty tag keeps a class out of the lookup table built by
        /// ConstructDerivedClassesLookupTable, since that table only takes classes whose tag is
        /// non-empty.
        /// </summary>
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get { return string.Empty; }
        }

        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get { return string.Empty; }
        }

        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get { return string.Empty; }
        }

        // These should never be called
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads the name and namespace attributes after the base class reads its own mapped
        /// attributes; each step is skipped once the serialization result has failed.
        /// </summary>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            TypeBase typeBase = element as TypeBase;
            Debug.Assert(typeBase != null, "Expecting an instance of TypeBase");


            // A missing attribute reads as null and leaves Name unchanged; a value that
            // TryGetValue cannot convert is reported as ignored, and Name is also left unchanged.
            if (!serializationContext.Result.Failed)
            {
                string sName = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
                if (sName != null)
                {
                    string name;
                    if (SerializationUtilities.TryGetValue<string>(serializationContext, sName, out name))
                    {
                        typeBase.Name = name;
                    }
                    else
                    {
                        ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
                            serializationContext, reader,
                            "name",
                            typeof(string),
                            sName);
                    }
                }
            }

            // Namespace goes through the same steps as name, so a file without a namespace
            // attribute keeps whatever Namespace the element already had.
            if (!serializationContext.Result.Failed)
            {
                string sNameSpace = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "namespace");
                if (sNameSpace != null)
                {
                    string nameSpace;
                    if (SerializationUtilities.TryGetValue<string>(serializationContext, sNameSpace, out nameSpace))
                    {
                        typeBase.Namespace = nameSpace;
                    }
                    else
                    {
                        ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
                            serializationContext, reader,
                            "namespace",
                            typeof(string),
                            sNameSpace);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the derived serializer by the local name of the current XML element and returns
        /// the element it creates, or null when the reader is not on an element, is at end of file,
        /// the result has already failed, or the tag is unknown.
        /// </summary>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            //Verify Arguments
            Debug.Assert(serializationContext != null);
            // Each argument is checked with an assertion for debug builds and an exception that
            // still fires in release builds.
            if(serializationContext == null)                
                throw new ArgumentNullException("serializationContext");

            Debug.Assert(reader != null);
            if(reader == null)
                throw new ArgumentNullException("reader");

            Debug.Assert(partition != null);
            if(partition == null)
                throw new ArgumentNullException("partition");

            ModelElement element = null;
            if (!serializationContext.Result.Failed &&
                !reader.EOF &&
                reader.NodeType == XmlNodeType.Element)
            {
                // Only the local name is matched, so the element's XML namespace prefix plays no
                // part in choosing the class.
                string tag = reader.LocalName;

                // Construct the derived classes lookup, needed only the first time around
                if (this.derivedClasses == null)
                    this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

                Debug.Assert(this.derivedClasses != null);

                DomainClassInfo derivedClass = null;
                // An unknown tag is not an error here: element stays null, so the caller can try
                // other serializers.
                if (this.derivedClasses.TryGetValue(tag, out derivedClass)
                    && derivedClass != null)
                {
                    // Found a matching serializer
                    // Find serialzer to use
                    TypeBaseSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as TypeBaseSerializer;
                    Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

                    // CreateInstance on this class throws NotSupportedException, so creation only
                    // works through the serializer registered for the derived class.
                    element = serializer.CreateInstance(serializationContext, reader, partition);
                }
            }

            return element;
        }

        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fills derivedClasses with one entry per non-abstract descendant of TypeBase whose
        /// serializer has a non-empty XmlTagName, keyed by that tag.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClasses == null);
            // CurrentCulture comparison is case-sensitive, so tags "Foo" and "foo" would be
            // separate keys.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo modelRoot = domainDataDirectory.GetDomainClass(TypeBase.DomainClassId);
            Debug.Assert(modelRoot != null, "Cannot find DomainClassInfo for ModelRoot!");

            // AllDescendants covers the whole subtree below TypeBase, not just the direct
            // subclasses, so deeper derived classes are found by tag as well.
            ReadOnlyCollection<DomainClassInfo> derivedClassInfos = modelRoot.AllDescendants;
            if (derivedClassInfos != null)
            {
                foreach (DomainClassInfo classInfo in derivedClassInfos)
                {
                    Type implType = classInfo.ImplementationClass;
                    // Cannot associate serializer for abstract class, ignore these
                    if (!implType.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
                        if (serializer != null)
                        {
                            string tag = serializer.XmlTagName;
                            // Ignore classes that won't be serialized
                            if (!string.IsNullOrEmpty(tag))
                            {
                                // Two classes with the same tag trip this assertion in debug
                                // builds; in release builds Dictionary.Add throws
                                // ArgumentException for the duplicate key.
                                Debug.Assert(!this.derivedClasses.ContainsKey(tag));
                                this.derivedClasses.Add(tag, classInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same dispatch as TryCreateInstance, but keyed by moniker tag name and using the separate
        /// derivedClassMonikers table; returns null when no class matches.
        /// </summary>
        public override Moniker TryCreateMonikerInstance(
            SerializationContext serializationContext, XmlReader reader,
            ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            //Verify Arguments
            Debug.Assert(serializationContext != null);
            if(serializationContext == null)
                throw new ArgumentNullException("serializationContext");

            Debug.Assert(reader != null);
            if(reader == null)
                throw new ArgumentNullException("reader");

            Debug.Assert(sourceRolePlayer != null);
            if(sourceRolePlayer == null)
                throw new ArgumentNullException("sourceRolePlayer");

            Debug.Assert(partition != null);
            if(partition == null)
                throw new ArgumentNullException("partition");

            Moniker monikerToResolve = null;
            if (!serializationContext.Result.Failed &&
                !reader.EOF &&
                reader.NodeType == XmlNodeType.Element)
            {
                string tag = reader.LocalName;

                // Construct the derived classes moniker lookup, needed only the first time around
                if (this.derivedClassMonikers == null)
                    this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

                Debug.Assert(this.derivedClassMonikers != null);

                DomainClassInfo derivedClass = null;
                // An unknown moniker tag leaves monikerToResolve null, so the caller can try other
                // serializers.
                if (this.derivedClassMonikers.TryGetValue(tag, out derivedClass)
                    && derivedClass != null)
                {
                    // Found a matching serializer
                    // Find serializer to use
                    TypeBaseSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as TypeBaseSerializer;
                    Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

                    // The chosen serializer runs the CreateMonikerInstance below, or its own
                    // override, to build the unresolved moniker.
                    monikerToResolve = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
            }

            return monikerToResolve;
        }

        /// <summary>
        /// Builds an unresolved moniker from the attribute named by MonikerAttributeName, stamped
        /// with the file location and line info for error messages.
        /// </summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader,
            ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            string monikerReference = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(
                serializationContext, 
                sourceRolePlayer,
                reader, 
                MonikerAttributeName);
            // A null or empty reference is reported as a missing moniker, and null is returned
            // instead of a moniker.
            if (string.IsNullOrEmpty(monikerReference))
            {
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(
                    serializationContext, reader, MonikerAttributeName);
                return null;
            }

            // Resolve the moniker
            DomainRelationshipXmlSerializer relSerializer =
                serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
            Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");

            // The relationship's serializer turns the reference text into a moniker aimed at
            // TypeBase elements in the store; if the directory returned no relationship
            // serializer, this call fails with a NullReferenceException.
            Moniker monikerToResolve = relSerializer.MonikerizeReference(
                serializationContext, sourceRolePlayer, TypeBase.DomainClassId, monikerReference, partition.Store);
            // Location, line and column let later resolution failures point to the right place in
            // the source file.
            monikerToResolve.Location = serializationContext.Location;

            // Add line info
            IXmlLineInfo lineInfo = reader as IXmlLineInfo;
            // Line and column stay unset when the reader does not track line information.
            if (lineInfo != null)
            {
                monikerToResolve.Line = lineInfo.LineNumber;
                monikerToResolve.Column = lineInfo.LinePosition;
            }

            return monikerToResolve;
        }
        /// <summary>
        /// Fills derivedClassMonikers by moniker tag name; unlike the element table, it does not
        /// check IsAbstract, so any descendant whose serializer has a non-empty MonikerTagName is
        /// included.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClassMonikers == null);
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo modelRoot = domainDataDirectory.GetDomainClass(TypeBase.DomainClassId);
            Debug.Assert(modelRoot != null, "Cannot find DomainClassInfo for ModelRoot!");

            ReadOnlyCollection<DomainClassInfo> derivedClassInfos = modelRoot.AllDescendants;
            if (derivedClassInfos != null)
            {
                foreach (DomainClassInfo classInfo in derivedClassInfos)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
                    if (serializer != null)
                    {
                        string monikerTagName = serializer.MonikerTagName;
                        // Ignore classes that don't have a moniker tag name
                        if (!string.IsNullOrEmpty(monikerTagName))
                        {
                            Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
                            // A repeated moniker tag trips the assertion in debug builds, and Add
                            // throws ArgumentException in release builds.
                            this.derivedClassMonikers.Add(monikerTagName, classInfo);
                        }
                    }
                }
            }
        }

        //Moniker related methods

        // These should never be called
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer,
            ModelElement sourceRolePlayer,DomainRelationshipXmlSerializer relSerializer)
        {
            // Reports a CannotMonikerizeElement message on the context instead of throwing, and
            // writes nothing to the writer.
            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "TypeBase");
        }
        #endregion
        #region DomainClassXmlSerializer Overrides
        #region Element Serialization Methods

        // These should never be called
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            // Writing always fails here; only the attribute content below is shared with derived
            // serializers.
            throw new NotSupportedException();
        }
        #endregion
        #region Content Serialization Methods

        /// <summary>
        /// Writes name and then namespace after the base attributes; each step is skipped once the
        /// serialization result has failed.
        /// </summary>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            // The base implementation will write out any property values mapped as attributes that aren't their default value
            base.WritePropertiesAsAttributes(serializationContext, element, writer);

            TypeBase typeBase = element as TypeBase;
            Debug.Assert(typeBase != null, "Expecting an instance of TypeBase");

            string value;
            if (!serializationContext.Result.Failed)
            {
                // Name is written even when it is null or empty, handing that value unchanged to
                // WriteAttributeString.
                value = typeBase.Name;
                if (!serializationContext.Result.Failed)
                {
                    ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(
                        serializationContext, element, writer,
                        "name",
                        value);
                }
            }

            if (!serializationContext.Result.Failed)
            {
                value = typeBase.Namespace;
                if (!serializationContext.Result.Failed)
                {
                    // An empty Namespace is left out of the output, and reading then leaves
                    // Namespace unchanged because the attribute is absent.
                    if (!string.IsNullOrEmpty(value))
                        ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(
                            serializationContext, element, writer,
                            "namespace",
                            value);
                }
            }
        }

        #endregion
        #endregion
        #region Misc Serialization Methods & Helpers

        /// <summary>
        /// Builds a path-style name by putting the embedding element's qualified name in front of
        /// this element's Name, recursing up through each embedding parent's serializer.
        /// </summary>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            //Verify Arguments
            Debug.Assert(directory != null);
            if(directory == null)
                throw new ArgumentNullException("directory");

            Debug.Assert(element != null);
            if(element == null)
                throw new ArgumentNullException("element");

            TypeBase typeBase = element as TypeBase;
            Debug.Assert(typeBase != null, "Expecting an instance of TypeBase!");

            string localName = typeBase.Name;
            string qualifier = null;
            // With no embedding parent, qualifier stays null and the name is rooted directly under
            // "/".
            ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(typeBase);
            if (embeddingElement != null)
            {
                // embeddingRole exists
                DomainClassXmlSerializer embeddingSerializer =
                    directory.GetSerializer(embeddingElement.GetDomainClass().Id);
                Debug.Assert(embeddingSerializer != null, "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");

                qualifier = embeddingSerializer.CalculateQualifiedName(directory, embeddingElement);
            }

            // Example with Name "Foo": no qualifier gives "/Foo"; qualifier "Section" that
            // IsFullyQualified rejects gives "/Section/Foo"; a qualifier that it accepts, such as
            // "/root", gives "/root/Foo".
            if (string.IsNullOrEmpty(qualifier))
                return string.Format(CultureInfo.CurrentCulture, "/{0}", localName);
            else
            {
                // If the fullyQualified could be an absolute root like ('/classroom'),
                // we should NOT prepend another /
                return SimpleMonikerResolver.IsFullyQualified(qualifier) 
                    ? string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, localName)
                    : string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, localName);
            }
        }

        // Get the moniker qualifier from the embedding element
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            //Verify Arguments
            Debug.Assert(directory != null);
            if(directory == null)
                throw new ArgumentNullException("directory");

            Debug.Assert(element != null);
            if(element == null)
                throw new ArgumentNullException("element");

            TypeBase typeBase = element as TypeBase;
            Debug.Assert(typeBase != null, "Expecting an instance of TypeBase!");

            // Only the nearest embedding element is asked; it passes the request on to its own
            // parent in turn, so the qualifier comes from the top of the embedding chain.
            ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(typeBase);

            if (embeddingElement != null)
            {
                // embeddingRole exists
                DomainClassXmlSerializer embeddingSerializer =
                    directory.GetSerializer(embeddingElement.GetDomainClass().Id);
                Debug.Assert(embeddingSerializer != null, "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");

                // The whole qualifier comes from the embedding element's serializer, so TypeBase
                // adds nothing of its own.
                return embeddingSerializer.GetMonikerQualifier(directory, embeddingElement);
            }

            // An element that is not embedded anywhere gets an empty qualifier.
            return string.Empty;
        }
        #endregion
    }
}
