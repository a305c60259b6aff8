using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializes Comment elements as "comment" and references to them as "commentMoniker" with an
	/// "Id" attribute. Subclasses are handled through tag lookup tables that are built on demand.
	/// </summary>
	public class CommentSerializer : DomainClassXmlSerializer
    {
		#region Private Members

		private const string XmlTag = "comment";
		private const string MonikerTag = "commentMoniker";
		private const string MonikerId = "Id";

		/// <summary>
		/// These map an XML tag or moniker tag to a concrete derived domain class. Each is null
		/// until first needed and again after Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion
		#region Constructors

		/// <summary>
		/// CommentSerializer Constructor
		/// </summary>
		public CommentSerializer()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Dropping both lookup tables forces them to be rebuilt from the current serializer
		/// directory on next use.
		/// </summary>
		public override void Reset()
		{
		   base.Reset();
		   derivedClasses = null;
		   derivedClassMonikers = null;
		}

		#endregion

		#region XmlSerialization

		// XML Element Name
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get 
			{
				return XmlTag;
			}
		}

		// XML Element Name for instances of the class when used as a moniker
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return MonikerTag;
			}
		}

		// Primary Id attribute name
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return MonikerId;
			}
		}

		#endregion
        #region Deserialization Methods

        /// <summary>
        /// Read the model element from it's full XML representation
        /// </summary>
        /// <param name="serializationContext">SerializationContext used during deserialization</param>
        /// <param name="element">The instance of the element that is being deserialized.</param>
        /// <param name="reader">XmlReader to read XML from</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
			Debug.Assert(serializationContext != null);
            if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element  != null);
            if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader  != null);
            if (reader == null)
				throw new ArgumentNullException("reader");

            ReadPropertiesFromAttributes(serializationContext, element, reader);
            if (!serializationContext.Result.Failed)
            {
                if (!reader.IsEmptyElement)
                {
                    // Position to first child
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Extension data is read before the known child elements, so it must come
                    // first among the children in the file.
                    ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

                    // Each pass hands the current child to ReadElements. Any element it leaves
                    // unconsumed is reported and skipped below, so the loop always moves forward
                    // and cannot spin on an unknown element.
                    while (!serializationContext.Result.Failed && // if an error occurred - quit.
                        !reader.EOF && 
                        reader.NodeType == XmlNodeType.Element)
                    {
                        this.ReadElements(serializationContext, element, reader);

                        // If after deserializing (all) the subelements we are not at the end of our subtree then the reader doesn't know how to handle this element
                        if (!serializationContext.Result.Failed &&
                            !reader.EOF && 
                            reader.NodeType == XmlNodeType.Element)
                        {
                            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            // Skip the element and move on to the next one
                            SerializationUtilities.Skip(reader);
                        }
                    }// end: while ReadXml
                }
            }
            // make sure we call read to move passed the end element
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// If present in xml, take the attributes and add the corresponding
        /// properties to the given element.
        /// </summary>
        /// <param name="serializationContext">Serialization context. Must not be null</param>
        /// <param name="element">The instance of the element that is being deserialized. Must not be null</param>
        /// <param name="reader">XmlReader to read XML from. Must not be null</param>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            // Let the base class read the standard properties
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            // deserialize Comment instance's properties
			Comment instance = element as Comment;
           	Debug.Assert(instance != null, "Expecting an instance of Comment");

			if (!serializationContext.Result.Failed)
			{
				string propertyStringRepresentation = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "text");
				if (propertyStringRepresentation != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, propertyStringRepresentation, out propertyValue))
					{
						instance.Text = propertyValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "text", typeof(string), propertyStringRepresentation);
					}
				}
			}
        }

        /// <summary>
        /// If present, take the elements and add the corresponding related models
        /// to the given element.
        /// </summary>
        /// <param name="serializationContext">Serialization context. Must not be null</param>
        /// <param name="element">The instance of the element that is being deserialized. Must not be null</param>
        /// <param name="reader">XmlReader to read XML from. Must not be null</param>
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
			base.ReadElements(serializationContext, element, reader);
			Comment instance = element as Comment;
            Debug.Assert(instance != null, "Expecting an instance of Comment!");
			if (!serializationContext.Result.Failed &&
				!reader.EOF && 
				reader.NodeType == XmlNodeType.Element)
			{
                ReadChildElements(serializationContext, instance, reader);
			}
        }

        // Deserialize all child elements
        private static void ReadChildElements(SerializationContext serializationContext, Comment element, XmlReader reader)
        {
			if (!serializationContext.Result.Failed &&
				!reader.EOF && 
				reader.NodeType == XmlNodeType.Element)
			{
				// Only "subjects" is recognised here. Any other child is left unread, and Read
				// reports it as unexpected and skips it.
				if(string.Compare(reader.LocalName, "subjects", StringComparison.CurrentCulture) == 0)
				{
					// An empty "subjects" element has no children to read, so it is skipped at
					// once.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.SkipToFirstChild(reader);
                        ReadCommentsReferenceConfigurationItemsInstances(serializationContext, element, reader);
						// Steps past the "subjects" end tag once the links inside it have been
						// read.
						SerializationUtilities.Skip(reader);
					}
				}
			}
        }

        private static void ReadCommentsReferenceConfigurationItemsInstances(SerializationContext serializationContext, Comment element, XmlReader reader)
        {
			while (!serializationContext.Result.Failed &&
				!reader.EOF && 
				reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(CommentsReferenceConfigurationItems.DomainClassId);
                Debug.Assert(childSerializer != null, "Cannot find serializer for CommentsReferenceConfigurationItems!");

				// When the child is a full relationship element, its serializer builds the link.
				// The Comment end is set here, before Read runs, so the relationship is complete
				// when its own properties and target are read.
				CommentsReferenceConfigurationItems childInstance = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as CommentsReferenceConfigurationItems;
                if (childInstance != null)
                {
                    DomainRoleInfo.SetRolePlayer(childInstance, CommentsReferenceConfigurationItems.CommentDomainRoleId, element);
                    DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(childInstance.GetDomainClass().Id);
                    Debug.Assert(relSerializer != null, "Cannot find serializer for " + childInstance.GetDomainClass().Name +"!");
                    relSerializer.Read(serializationContext, childInstance, reader);
                }
                else
                {
                    // Otherwise the child may be only a moniker for the subject. It is resolved
                    // through the BaseConfigurationType serializer because the subject end of the
                    // link is a configuration item, not a Comment.
                    DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(BaseConfigurationType.DomainClassId);
                    Debug.Assert(monikerSerializer != null, "Cannot find serializer for BaseConfigurationType!");
                    Moniker relMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, CommentsReferenceConfigurationItems.DomainClassId, element.Partition);
                    if (relMoniker != null)
                    {
						// A bare moniker is still accepted, with a warning that the full
						// relationship form was expected. The link is built from the Comment and
						// the moniker, and the moniker is resolved to the real subject later.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(CommentsReferenceConfigurationItems));
                        CommentsReferenceConfigurationItems relInstance = new CommentsReferenceConfigurationItems(element.Partition, 
							new RoleAssignment[] { 
								new RoleAssignment(CommentsReferenceConfigurationItems.CommentDomainRoleId, element), 
								new RoleAssignment(CommentsReferenceConfigurationItems.SubjectDomainRoleId, relMoniker) });
                        SerializationUtilities.Skip(reader);
                    }
                    else
                    {
					    // A child that is neither a relationship nor a moniker is dropped without
					    // a message, so unknown entries under "subjects" are lost silently.
					    SerializationUtilities.Skip(reader);
                    }
				}
			}
        }
        #endregion
        #region Instance Creation Methods

        /// <summary>
		/// Attempt to create an instance of the class defined by the next XmlElement and the information in the serialization context.
        /// It will not advance the reader's position.
        /// </summary>
        /// <param name="serializationContext">SerializationContext used during creation. Must not be null</param>
        /// <param name="reader">XmlReader to read XML from. Must not be null</param>
        /// <param name="partition">Partition in which the the class is to be created. Must not be null.</param>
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

			ModelElement element = null;
			if (!serializationContext.Result.Failed &&
				!reader.EOF && 
				reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table of tag names for derived classes is built lazily on first use and
					// kept until Reset. It has to be rebuilt if the set of serializers changes.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClassInfo = null;
					// A tag that matches no concrete derived class returns null without a message,
					// so the caller decides how to handle it.
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// The derived class's serializer is expected to derive from
						// CommentSerializer so that its protected CreateInstance can be reached.
						// If it does not, serializer is null and the next call throws.
						CommentSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as CommentSerializer;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClassInfo.Name +"!");
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
        }

        /// <summary>
        /// An element with the corresponding element name and the MetaClassId matching "Comment.DomainClassId" metaclass id was found. 
        /// Now create it in the partition.
        /// It will not advance the reader's position.
        /// </summary>
        /// <param name="serializationContext">SerializationContext to use</param>
        /// <param name="reader">XmlReader</param>
        /// <param name="partition">Partition to use</param>
        /// <returns>Newly created element; null if failed</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // "Id" is read directly rather than through the helper, so extension handling of
            // attributes does not apply to the element's own identity.
            string idString = reader.GetAttribute(MonikerId);
			Guid newInstanceId;
            try
			{
				// An element without an Id still loads. A fresh Guid is given and reported, so
				// links to this comment by its old identity cannot resolve.
				if (string.IsNullOrEmpty(idString))
				{
					newInstanceId = Guid.NewGuid();
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newInstanceId);
				}
				else
				{
                    // A Guid that cannot be parsed causes a FormatException or OverflowException.
                    // Either one is caught below, reported as an invalid Id, and returns null, so
                    // the element is not created and the load goes on.
                    newInstanceId = new Guid(idString);
				}

				return new Comment(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, newInstanceId));
            }
            catch (ArgumentNullException)
            {
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerId, typeof(Guid), idString);
				return null;
            }
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerId, typeof(Guid), idString);
				return null;
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerId, typeof(Guid), idString);
				return null;
			}
        }

        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
			Debug.Assert(derivedClasses == null);
			// The comparison is culture-sensitive, which matches the string.Compare calls used for
			// the comment tag itself.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass =  domainDataDirectory.GetDomainClass(Comment.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// Go through all the derived classes
			ReadOnlyCollection<DomainClassInfo> allDerived = rootClass.AllDescendants;
			if (allDerived != null)
			{
				foreach (DomainClassInfo domainClass in allDerived)
				{
					Type classType = domainClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!classType.IsAbstract)
					{
						DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (childSerializer != null)
						{
							string tagName = childSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two concrete descendants with the same XML tag would break the
								// lookup. In a release build, Add throws ArgumentException for the
								// duplicate key.
								Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, domainClass);
							}
						}
					}
				}
			}
        }

        /// <summary>
		/// Attempt to create an instance of the class defined by the next XmlElement and the information in the serialization context.
        /// It will not advance the reader's position.
        /// </summary>
        /// <param name="serializationContext">SerializationContext used during creation. Must not be null</param>
        /// <param name="reader">XmlReader to read XML from. Must not be null</param>
		/// <param name="sourceRolePlayer">Source rol eplayer for the relationship element. Must not be null since early bound deserializer</param>
		/// <param name="relDomainClassId">Id of the relationship to use for moniker creation</param>
        /// <param name="partition">Partition in which the the class is to be created. Must not be null.</param>
        public override Moniker TryCreateMonikerInstance(
            SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
            Guid relDomainClassId,
			Partition partition)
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

			Moniker moniker = null;
			if (!serializationContext.Result.Failed &&
				!reader.EOF && 
				reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						CommentSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as CommentSerializer;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClassInfo.Name +"!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
        }

        /// <summary>
		/// An element with the corresponding element name and the MetaClassId matching "Comment.DomainClassId" metaclass id was found. 
        /// Now create it in the partition.
        /// It will not advance the reader's position.
        /// </summary>
        /// <param name="serializationContext">SerializationContext to use</param>
        /// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">Relationship source rol eplayer for the relationship element.</param>
		/// <param name="relDomainClassId">Id of the relationship to use for moniker creation</param>
        /// <param name="partition">Partition to use</param>
        /// <returns>Newly created element; null if failed</returns>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {			
			// The moniker attribute is read in the context of the source role player rather than
			// the referenced Comment, since the target element is not loaded yet.
			string monikerString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// Assume the moniker is in the canonical form and try to parse it as a Guid.
				Guid id = new Guid(monikerString);
				monikerString = id.ToString("D", CultureInfo.CurrentCulture);

				Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, Comment.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// The line and column are recorded only when the reader tracks them, so later
				// messages about an unresolved moniker can point to the source position.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerString);
				return null;
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerString);
				return null;
			}
        }
        /// <summary>
        /// Unlike the element table, abstract classes are kept here, because a moniker only names
        /// an element and creates nothing.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass =  domainDataDirectory.GetDomainClass(Comment.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// Go through all the derived classes
			ReadOnlyCollection<DomainClassInfo> allDerived = rootClass.AllDescendants;
			if (allDerived != null)
			{
				foreach (DomainClassInfo domainClass in allDerived)
				{
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (childSerializer != null)
					{
						string tagName = childSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, domainClass);
						}
					}
				}
			}
        }
        #endregion
        #region Serialization Methods

        /// <summary>
		/// Writes a moniker to the Xml Writer for the element provided
        /// </summary>
        /// <param name="serializationContext">SerializationContext.</param>
        /// <param name="element">Element whose moniker is being serialized. Must not be null</param>
        /// <param name="writer">XmlWriter to write to. Must not be null</param>
        /// <param name="sourceRolePlayer">Relationship source rol eplayer for the relationship element.
		/// Must not be null since early bound serializer requires this.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for the containing relationship, which knows how to resolve this moniker</param>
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

			// The moniker is the element's Id in "D" form, which is the same form
			// CreateMonikerInstance produces when reading it back.
			string moniker = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(moniker));
			
			writer.WriteStartElement(this.MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, moniker);
			writer.WriteEndElement();
        }

        /// <summary>
        /// Output the model element into xml. The root element and namespace gets filled in by the DocData Serializer,
        /// hence the caller of this function must ensure to Write a root xml element.
        /// </summary>
        /// <param name="serializationContext">SerializationContext to use</param>
        /// <param name="element">The instance of the element that is being serialized.</param>
        /// <param name="writer">XmlWriter to write to</param>
        /// <param name="rootElementSettings">RootElementSettings for the XML being written to.
        /// This should be non-null if this element is the root element, and null otherwise.</param>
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

            // A namespace and domain-model namespace declarations are written only for a root
            // element that has a target namespace. Child elements inherit them.
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
                SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(this.XmlTagName);
            }

            if (rootElementSettings != null && rootElementSettings.Version != null)
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

            // Write the current Id of the element
            writer.WriteAttributeString(MonikerId, element.Id.ToString("D", CultureInfo.CurrentCulture));

            // The properties are written as attributes
            WritePropertiesAsAttributes(serializationContext, element, writer);

            // Extensions are written only for a root element, and before the child elements, which
            // matches the order Read expects.
            if (rootElementSettings != null && !serializationContext.Result.Failed)
            {
                ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
            }

            if (!serializationContext.Result.Failed)
            {
                WriteElements(serializationContext, element, writer);  // Sub elements
            }

            writer.WriteEndElement(); // XmlTagName
        }

        /// <summary>
        /// Takes the given element and writes the corresponding XML to the current place
        /// in the given XmlWriter.
        /// </summary>
        /// <param name="serializationContext">Serialization context. Must not be null</param>
        /// <param name="element">The element to serialize. Must not be null</param>
        /// <param name="writer">Xml writer to write to. Must not be null</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            // Let the base class write all standard properties (Id)
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
            // Now write the custom properties into the XML
			Comment instance = element as Comment;
           	Debug.Assert(instance != null, "Expecting an instance of Comment");

			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instance.Text;
				if (!serializationContext.Result.Failed)
				{
					// An empty or null text writes no attribute. On load the property then keeps
					// its default value, so empty and null text are not told apart.
					if (!string.IsNullOrEmpty(propertyValue)) ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "text", propertyValue);
				}
			}
        }

        /// <summary>
		/// Takes the given element and writes the corresponding XML to the current place
		/// in the given XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context. Must not be null</param>
		/// <param name="element">The element to serialize. Must not be null</param>
		/// <param name="writer">Xml writer to write to. Must not be null</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
            base.WriteElements(serializationContext, element, writer);
            
			Comment instance = element as Comment;
            Debug.Assert(instance != null, "Expecting an instance of Comment!");
			if (!serializationContext.Result.Failed) WriteChildElements(serializationContext, instance, writer);
    	}

        // Serialize all child elements
        private static void WriteChildElements(SerializationContext serializationContext, Comment element, XmlWriter writer)
        {
            // Serialize ELs to relationships where I am the source
            ReadOnlyCollection<CommentsReferenceConfigurationItems> relationships = CommentsReferenceConfigurationItems.GetLinksToSubjects(element);
			// "subjects" is omitted when there are no links, and Read treats a missing "subjects"
			// element as having no subjects.
			if (!serializationContext.Result.Failed && relationships.Count > 0)
			{
				writer.WriteStartElement("subjects");
				foreach (CommentsReferenceConfigurationItems relationship in relationships)
				{
					// If one link fails, the rest are not written, but the "subjects" end tag is
					// still closed so the XML stays well formed.
					if (serializationContext.Result.Failed) break;
					DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
                    Debug.Assert(relSerializer != null, "Cannot find serializer for " + relationship.GetDomainClass().Name +"!");
					relSerializer.Write(serializationContext, relationship, writer);
				}
				writer.WriteEndElement();
			}
            
        }

        /// <summary>
        /// Return the unique name for an element of this ModelClass.
        /// In this case we do not do anything special - we do not allow the use of the QualifierProperty - we simply return the element's Guid name as a string.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory.</param>
        /// <param name="element">ModelElement whose moniker we wish to generate.</param>
        /// <returns>String representing element's qualified name.</returns>
        public override String CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
			Debug.Assert(directory != null);
            if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
            if (element == null)
				throw new ArgumentNullException("element");
			Comment instance = element as Comment;
           	Debug.Assert(instance != null, "Expecting an instance of Comment!");
            return instance.Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns the fully formed moniker string as it should be serialized to the file. Note that you need to be consistent about
        /// the use of QualifierProperty in the CustomSerializationMethods extension.  If you use some fancy calculated qualifierproperty
        /// you should have your own implementation of this method and CalculateQualifiedName.
        /// </summary>
        /// <param name="directory">DomainXmlSerializerDirectory.</param>
        /// <param name="element">ModelElement whose moniker we wish to generate.</param>
        /// <returns>String representing the fully formed moniker.</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
			Debug.Assert(directory != null);
            if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
            if (element == null)
				throw new ArgumentNullException("element");
            // No qualifier is used, because monikers are plain Guids. This has to stay consistent
            // with CalculateQualifiedName.
            return String.Empty;
        }
        #endregion
    }
}
