using System;
using System.Xml;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;

using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDiagrams = global::Microsoft.VisualStudio.Modeling.Diagrams;
namespace ConfigurationSectionDesigner
{
	/// <summary>
    /// Serializer EnumeratedTypeHasLiteralsSerializer for relationship EnumeratedTypeHasLiterals.
    /// </summary>
    public class EnumeratedTypeHasLiteralsSerializer : DomainRelationshipXmlSerializer
	{
        #region Fields
        /// <summary>
        /// Lookup table of derived classes keyed by xml tag name.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses;

        /// <summary>
        /// Lookup table of derived classes keyed by moniker tag name.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
        #endregion

        #region Constructor
        public EnumeratedTypeHasLiteralsSerializer() : base()
        {
        }
        #endregion

        #region Reset
        /// <summary>
        /// Reset serializer.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            // Clearing both tables forces them to be rebuilt on the next lookup, so a reset
            // serializer never uses tag mappings collected from an earlier directory.
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }
        #endregion

		#region Public members

		/// <summary>
		/// XML tag name for target role player.
		/// </summary>
		public override string XmlTagName
        {
            [DebuggerStepThrough] get 
            {
                // This tag is the key under which a parent serializer recognises the link element.
                // Changing it breaks the reading of existing model files.
                return "enumeratedTypeHasLiterals";
            }
        }

        /// <summary>
        /// XML tag name for target role player moniker.
        /// </summary>
        public override string MonikerTagName
        {
            [DebuggerStepThrough] get 
            {
                // The empty moniker tag keeps this serializer out of every moniker lookup table,
                // since entries are added only for non-empty names. References to the link
                // therefore cannot be read.
                return String.Empty;
            }
        }

        /// <summary>
        /// XML attribute name for target role player moniker.
        /// </summary>
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough] get 
            {
                // Because the attribute name is empty, no reference form of the link is ever
                // produced.
                return String.Empty;
            }
        }
		#endregion

		#region Read methods
        /// <summary>
        /// Read
        /// </summary>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        { 
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element"); 
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

            // Read attributes into properties.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// A failure recorded while reading attributes skips all child processing, but the end
			// element is still skipped below so the reader stays aligned for the caller.
			if (!serializationContext.Result.Failed)
			{
				// Check if the current xml node is not an empty element. 
				if (!reader.IsEmptyElement)
	            {
					// Extensions must be read before the target role player, because the reader is
					// positioned on the first child and each step consumes elements in document
					// order.
					SerializationUtilities.SkipToFirstChild(reader);
		            
					// Read extensions, this does not abort if it fails, we continue on.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
    	            
					// Read target role player.
					ReadTargetRolePlayer(serializationContext, element, reader); 

					// Every pass either consumes an element through ReadElements or skips it after
					// reporting it, so the loop always advances and ends at the end tag or on
					// failure.
					while (!serializationContext.Result.Failed && 
						!reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Read children.
						ReadElements(serializationContext, element, reader);

						// Skip unrecognized element
						if (!serializationContext.Result.Failed && 
							!reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Report an error in the case of unexpected element.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(
								serializationContext, reader);

							// Skip to next element.
							SerializationUtilities.Skip(reader);
						}
					} // end of while
	            }
				else
				{
					// No target role player present, report an error.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(
						serializationContext, reader, "EnumeratedTypeHasLiterals");
				}
			}

			// Skip past the end element.
			SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Read target role player.
        /// </summary>
        protected virtual void ReadTargetRolePlayer(
            SerializationContext serializationContext, ModelElement element, XmlReader reader)
        { 
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element"); 
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			ModelElement targetRolePlayer = null;

    		// Read target role.
            DomainClassXmlSerializer targetRolePlayerSerializer = 
				serializationContext.Directory.GetSerializer(EnumerationLiteral.DomainClassId);
			Debug.Assert(targetRolePlayerSerializer != null, 
				"Cannot find serializer for EnumerationLiteral!" );

			// Read target role player.
			while (!serializationContext.Result.Failed && 
				!reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// TryCreateInstance returns null when the current element's tag is not one the
				// literal serializer recognises; in that case the element is reported and skipped,
				// and the loop tries the next sibling.
				targetRolePlayer = targetRolePlayerSerializer.TryCreateInstance(
					serializationContext, reader, element.Partition);
				// The role player must be attached to the link before the literal's own Read runs,
				// so that property changes made while reading the literal are not fired against a
				// link that has no target.
				if (targetRolePlayer != null)
				{
					// Set local target role player instance. We need to do this 
					// before reading property to prevent property changes be fired.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, 
						EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId, 
							targetRolePlayer);

					// Target role player present, read further (an element).
					DomainClassXmlSerializer serializer = 
						serializationContext.Directory.GetSerializer(
							targetRolePlayer.GetDomainClass().Id);
					Debug.Assert(serializer != null, 
						"Cannot find serializer for " + 
						targetRolePlayer.GetDomainClass().Name + "!");

					// Therefore target role player instance is created, we read it in.
					serializer.Read(serializationContext, targetRolePlayer, reader);
					// Only the first recognised literal is taken. Any further child elements are
					// handled by the loop in Read, where ReadElements gets a chance at them and
					// anything left over is reported as unexpected.
					break;
				}

				// Report an error in the case of unexpected element.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(
					serializationContext, reader);

				// Skip to next element.
				SerializationUtilities.Skip(reader);
			}

			// This is reached when the loop ends without a match: a failed context, end of input,
			// or a non-element node such as the closing tag. The link is then left with only its
			// placeholder role.
			if (targetRolePlayer == null)
			{
				// Nothing under pointer relationship, report an error.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(
					serializationContext, reader, "EnumeratedTypeHasLiterals");
			}
        }

        /// <summary>
        /// Read properties (and targetClassQualifier and targetStorage) from XML attributes.
        /// </summary>
        protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
        }
        
        /// <summary>
        /// Read child elements.
        /// </summary>
        protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
            base.ReadElements(serializationContext, element, reader);
        }
		#endregion

        #region Create instance methods
        /// <summary>
        /// Try to create a relationship instance.  This supports creating instance of any of the derived classes.
        /// </summary> 
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">XmlReader reader</param>
        /// <param name="partition">Partition to create instance in</param>
        /// <returns>Valid element instance will be returned if we can create a model element from the 
        /// reader passed in.  Otherwise, null will be returned.</returns>
        public override ModelElement TryCreateInstance(
            SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

            return InternalTryCreateInstance(serializationContext, reader, partition, false);
        }
        
        /// <summary>
        /// Try to create an ElementLink instance.  This supports creating an ElementLink instance of any of the derived
        /// classes.
        /// </summary> 
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">XmlReader reader</param>
        /// <param name="partition">Partition to create instance in</param>
        /// <returns>Valid ElementLink instance will be returned if we can create a ElementLink from the 
        /// reader passed in.  Otherwise, null will be returned.</returns>
        public override ElementLink TryCreateDerivedInstance(
            DslModeling::SerializationContext serializationContext, 
            XmlReader reader, Partition partition)
        {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }

        /// <summary>
        /// This is the real create method.
        /// If derivedTypesOnly is false, it will try to create instance of type ElementLink or any of the derived types.
        /// Otherwise, it will only create instance of one of the derived types.
        /// </summary>
        private ModelElement InternalTryCreateInstance(
            SerializationContext serializationContext, XmlReader reader, 
            Partition partition, bool derivedTypesOnly)
        {
            ModelElement instance = null;
            if (!serializationContext.Result.Failed && 
                !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
			    // Get current element.
			    string currentElement = reader.LocalName;
                
                // XmlTagName is the tag name for this relationship, not including the tag for the derived classes.
                if (!derivedTypesOnly && string.Compare(currentElement, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    // The tag name for this relationship, not including the tag for the derived classes. 
                    // This means that the xml element is the one containing the serialized properties/elements this particular 
                    // serializer is responsible for. This is most likely true if the user comes directly to this method without 
                    // going to the specific serializer.
                    instance = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // We cannot find the xml element corresponding to this relationship, search for the derived classes.
                    if (this.derivedClasses == null)
					{
                        // The table is built lazily on the first lookup for a derived tag and kept
                        // until Reset. It depends on the serializer directory passed in at that
                        // moment.
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Debug.Assert(this.derivedClasses != null);

                    // We try to find a class in the meta data using the xml element name.
                    DomainClassInfo domainClass = null;
                    // A tag that is missing from the table, or mapped to null, yields null rather
                    // than an error, so that the caller can report the element as unexpected.
                    if (derivedClasses.TryGetValue(currentElement, out domainClass) && domainClass != null)
                    {
                        // We find the serializer corresponding to the tag name.
                        EnumeratedTypeHasLiteralsSerializer serializer = 
                            serializationContext.Directory.GetSerializer(domainClass.Id) as EnumeratedTypeHasLiteralsSerializer;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");

                        // Use the serializer to create instance.
                        instance = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                    else
                    {
                        instance = null;
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Create instance. Note, this method will not check to see if the current xml node is the correct element
        /// or not.
        /// </summary> 
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">XmlReader reader</param>
        /// <returns></returns>
        protected override ModelElement CreateInstance(
            SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // Both roles start as placeholders. The literal role is filled by
            // ReadTargetRolePlayer, and the enumerated type role is expected to be supplied by
            // whoever reads the enclosing enumeration, since the link is written nested inside it.
            return new EnumeratedTypeHasLiterals(partition,
                				RoleAssignment.CreatePlaceholderRoleAssignment(EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId),
				                RoleAssignment.CreatePlaceholderRoleAssignment(EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId));
        }

        /// <summary>
        /// Construct a lookup table using xml tag name as the key and domain class as the value.
        /// </summary>
        /// <param name="serializationContext">The first parameter in the methods so that it is consistent 
        ///     with other methods.</param>
        /// <param name="domainDataDirectory">The domain data directory</param>
        private void ConstructDerivedClassesLookupTable(
            SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        { 
			Debug.Assert(this.derivedClasses == null);

            //
            // Create a dictionary keyed by tag name and get domain class from it.
            //
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
    
            // Filling dictionary
            DomainClassInfo startDC = domainDataDirectory.GetDomainClass(EnumeratedTypeHasLiterals.DomainClassId);
            Debug.Assert(startDC != null, "Cannot find DomainClassInfo for ModelRoot!");
            // AllDescendants does not include the starting class itself, so the relationship's own
            // tag is handled separately by the XmlTagName comparison above.
            ReadOnlyCollection<DomainClassInfo> allDerivedClasses = startDC.AllDescendants;
            if (allDerivedClasses != null)
            {
				Type domClassType;
				DomainClassXmlSerializer domClassSerializer;
                string domainClassXmlTagName;
                foreach (DomainClassInfo dc in allDerivedClasses)
                {
					// The xmlTag should only be registered for concrete child classes.
                    domClassType = dc.ImplementationClass;
					// Abstract classes are left out because no instance of them can be created
					// from a tag.
					if (!domClassType.IsAbstract)
					{
						domClassSerializer = serializationContext.Directory.GetSerializer(dc.Id);
						if (domClassSerializer != null)
						{
							domainClassXmlTagName = domClassSerializer.XmlTagName;
							// Serializers with an empty tag name are not registered. Two concrete
							// descendants that share a tag would make Add throw in release builds,
							// where the assertion does not run.
							if (!string.IsNullOrEmpty(domainClassXmlTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(domainClassXmlTagName));
								this.derivedClasses.Add(domainClassXmlTagName, dc);
							}
						}
					}
					else
					{
					    // Skip any abstract classes, they should never be serialized.
					}
				}
			}
		}
        #endregion
        
        #region Create instance methods
        /// <summary>
        /// Try to create a relationship instance by finding derived type from the given XmlReader and try to create 
        /// an instance of that type.
        /// </summary> 
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">XmlReader reader</param>
        /// <param name="sourceRolePlayer">This is the role player representing the instance of EnumeratedTypeHasLiterals to create.
        ///	This is normally not used.</param>
        /// <param name="relDomainClassId">If this is not Guid.Empty, this is the domain class ID of the 
        ///	instance of EnumeratedTypeHasLiterals to create. Otherwise, the domain class ID is retreived from the reader.</param>
        /// <param name="partition">Partition to create element in.</param>
        /// <returns>If succeeded, the element being created, otherwise null.</returns>
        public override Moniker TryCreateMonikerInstance(
            SerializationContext serializationContext, XmlReader reader,
            ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer"); 
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

            Moniker instance = null;
            if (!serializationContext.Result.Failed && 
                !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
			    // Get current element.
			    string currentElement = reader.LocalName;

                // With MonikerTagName empty, this matches only an element whose local name is
                // empty. Otherwise creation goes through the derived table, which this class never
                // adds itself to.
                if (string.Compare(currentElement, MonikerTagName, StringComparison.CurrentCulture ) == 0)
                {
                    // The tag name indicates an instance of this class.
                    instance = CreateMonikerInstance(serializationContext, 
									 reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Ok, we cannot find an instance of this class and we need to search for the derived classes.
                    // Construct a serialier lookup table.
                    if (this.derivedClassMonikers == null) 
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    
					Debug.Assert(this.derivedClassMonikers != null);

                    DomainClassInfo domainClass = null;
                    if (derivedClassMonikers.TryGetValue(currentElement, out domainClass) && domainClass != null)
                    {
                        // We find the serializer corresponding to the tag name.
                        EnumeratedTypeHasLiteralsSerializer serializer = 
                            serializationContext.Directory.GetSerializer(domainClass.Id) as EnumeratedTypeHasLiteralsSerializer;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
                    
                        // Use the serializer to create instance.
                        instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition); 
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Create monikers. Not supported for this relationship.
        /// </summary>
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">XmlReader reader</param>
        /// <param name="sourceRolePlayer">This is the role player representing the instance of EnumeratedTypeHasLiterals to create.
        ///	This is normally not used.</param>
        /// <param name="relDomainClassId">If this is not Guid.Empty, this is the domain class ID of the 
        ///	instance of EnumeratedTypeHasLiterals to create. Otherwise, the domain class ID is retreived from the reader.</param>
        /// <param name="partition">Partition to create element in.</param>
        /// <returns>If succeeded, the element being created, otherwise null.</returns>
        protected override Moniker CreateMonikerInstance(
            SerializationContext serializationContext, XmlReader reader, 
            ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // The only path here is through a derived serializer that is found in the moniker
            // table.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Construct a lookup table using xml tag name as the key and DomainClassXmlSerializer as the value.
        /// </summary>
        /// <param name="serializationContext">The first parameter in the methods so that it is consistent 
        ///     with other methods.</param>
        /// <param name="domainDataDirectory">Domain data directory</param>
        private void ConstructDerivedClassMonikersLookupTable(
            SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        { 
			Debug.Assert(this.derivedClassMonikers == null);

            //
            // Create a dictionary keyed by tag name and get domain class from it.
            //
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
    
            // Filling dictionary.
            DomainClassInfo startDC = domainDataDirectory.GetDomainClass(EnumeratedTypeHasLiterals.DomainClassId);
            Debug.Assert(startDC != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDerivedClasses = startDC.AllDescendants;
            if (allDerivedClasses != null)
            {
				DomainClassXmlSerializer domClassSerializer;
                string domainClassMonikerTagName;
                foreach (DomainClassInfo dc in allDerivedClasses)
                {
                    
					domClassSerializer = serializationContext.Directory.GetSerializer(dc.Id);
					if (domClassSerializer != null)
					{
						domainClassMonikerTagName = domClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(domainClassMonikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(domainClassMonikerTagName));
							this.derivedClassMonikers.Add(domainClassMonikerTagName, dc);
						}
					}
				}
			}
		}
		#endregion 

        #region Write methods
        /// <summary>
        /// Write EnumeratedTypeHasLiterals instance as a moniker.
        /// </summary> 
        public override void WriteMoniker(
            SerializationContext serializationContext, ModelElement element, XmlWriter writer, 
            ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
			// Instead of writing anything, this records a serialization message, so the file keeps
			// no reference to the link.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(
				serializationContext, "EnumeratedTypeHasLiterals");
		}

		/// <summary>
		/// Write an instance of EnumeratedTypeHasLiterals.
		/// </summary> 
		public override void Write(
			SerializationContext serializationContext, ModelElement element, XmlWriter writer, 
			RootElementSettings rootElementSettings)
		{
            // The link is written as part of its enumeration's element, never on its own through
            // this entry point.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Write properties as attributes.
        ///
        /// Note, this method will write targetClassQualifier/@classType, and targetStorage/@store if (and
        /// only if) it is needed.
        /// </summary>
        protected override void WritePropertiesAsAttributes(
            SerializationContext serializationContext, ModelElement element, 
            XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
        }

		/// <summary>
		/// Write child elements. Using this over WriteElements() is more performant as it
        /// prevents creating wrapper elements for sequences and choices if the class is actually choice.
		/// </summary> 
		protected override void WriteElements(
			SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
            base.WriteElements(serializationContext, element, writer);
        }
        #endregion

        #region Misc methods
        /// <summary>
        /// Calculate a qualified name for the given instance of EnumeratedTypeHasLiterals, using the EnumeratedTypeHasLiterals's target or source class type as qualifier.
        /// </summary>
        /// <param name= "directory">DomainXmlSerializerDirectory required for checking if and how to generate namespace in the name.</param>
        /// <param name= "element">Instance of EnumeratedTypeHasLiterals to return the qualified name for.</param>
        /// <returns> Qualified name for this instance of EnumeratedTypeHasLiterals.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			EnumeratedTypeHasLiterals instance = element as EnumeratedTypeHasLiterals;
			Debug.Assert(instance != null, "Expecting an instance of EnumeratedTypeHasLiterals!");

			// Serialize pointee instead.
			ModelElement sourceRolePlayer = instance.EnumeratedType;
			// When the link has no enumerated type yet, the result is an empty string rather than
			// an exception.
			if (sourceRolePlayer != null)
			{
				// Using serializer that knows about custom code.
				DomainClassXmlSerializer sourceRolePlayerSerializer =
					directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				Debug.Assert(sourceRolePlayerSerializer != null, "Cannot find serializer for " + 
					sourceRolePlayer.GetDomainClass().Name + "!");
				return sourceRolePlayerSerializer.CalculateQualifiedName(directory, sourceRolePlayer);
			}

			// Nothing to moniker
			return String.Empty;
		}

		/// <summary>
		/// Calculate a qualifier for the given instance of EnumeratedTypeHasLiterals for the purposes of monikers,
        /// using the EnumeratedTypeHasLiterals's target or source class type as qualifier.
		/// </summary>
		/// <param name= "directory">DomainXmlSerializerDirectory to find serializers required for retrieving 
		/// model element from monikers.</param>
		/// <param name="element">Instance of EnumeratedTypeHasLiterals to calculate the moniker qualifier for.</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			EnumeratedTypeHasLiterals instance = element as EnumeratedTypeHasLiterals;
			Debug.Assert(instance != null, "Expecting an instance of EnumeratedTypeHasLiterals!");

			// Serialize pointee instead.
			ModelElement sourceRolePlayer = instance.EnumeratedType;
			if (sourceRolePlayer != null)
			{
				// Using serializer that knows about custom code.
				DomainClassXmlSerializer sourceRolePlayerSerializer =
					directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				Debug.Assert(sourceRolePlayerSerializer != null, "Cannot find serializer for " + 
					sourceRolePlayer.GetDomainClass().Name + "!");
				return sourceRolePlayerSerializer.GetMonikerQualifier(directory, sourceRolePlayer);
			}

			// Nothing to moniker
			return String.Empty;
		}

		/// <summary>
		/// True if serializer serializes id.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
                // The link has no id in the file. It is identified only by being nested inside its
                // enumeration.
                return false;
			}
        }

        /// <summary>
        /// True if serializer uses full form.
        /// </summary>
        public override bool UsesFullForm
        {
            get
            {
                // False means the short form is used, where the target element appears directly
                // under the relationship tag without extra wrapper elements.
                return false;
            }
        }
        #endregion
	}
}
