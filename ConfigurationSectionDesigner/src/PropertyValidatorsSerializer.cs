/*
 * Reads and writes a PropertyValidators model element as a "validators" XML element whose children
 * are its validators, for the Visual Studio modeling serialization framework. Read checks its
 * arguments, reads attributes, runs the helper's extension reader, then loops over child elements
 * through ReadElements and ReadChildElements, which create each validator or derived link and pass
 * it to that type's own serializer. Write does the same in the other direction through
 * WritePropertiesAsAttributes, WriteElements and WriteChildElements. TryCreateInstance and
 * TryCreateMonikerInstance choose this class or a derived class by the element's local name, using
 * lookup tables that are built on first use and cleared by Reset. Monikers are not supported, and
 * qualified names and moniker qualifiers come from the owning ConfigurationSectionModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;

// The following serializer classes have been generated in this file:
//      PropertyValidatorsSerializer : Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// The two lookup tables are per-instance state, so every call on one serializer instance
	/// shares them until Reset clears them.
	/// </summary>
	public class PropertyValidatorsSerializer : Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer
	{
		#region constructor, Reset()
		/// <summary>
		/// Constructor.
		/// </summary>
		public PropertyValidatorsSerializer()
		    : base()
		{
		}
		#endregion
		
		#region Fields
		/// <summary>
		/// Maps an XML tag name to a non-abstract domain class derived from PropertyValidators. It
		/// stays null until TryCreateInstance first meets a tag other than XmlTagName, and is then
		/// filled once by ConstructDerivedClassesLookupTable.
		/// </summary>
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Has the same shape, keyed by each descendant's MonikerTagName. It is filled lazily by
		/// ConstructDerivedClassMonikersLookupTable and read only by TryCreateMonikerInstance.
		/// </summary>
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion

		/// <summary>
		/// Reset the object to be used on multiple serializations.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			
			// Nulling both tables makes the next TryCreateInstance or TryCreateMonikerInstance
			// rebuild them from the directory in use at that time, so a reused serializer doesn't
			// keep tag mappings from an earlier directory.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		
		#region XmlTagName, MonikerTagName, MonikerAttributeName
		/// <summary>
		/// The XmlTagName for serializing inheriting classes.
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough] get { return "validators"; } }
		/// <summary>
		/// The MonikerTagName for serializing the class.
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return string.Empty; } }
		/// <summary>
		/// The MonikerAttributeName for deserializing the classid.
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return string.Empty; } }
		#endregion
		#region Read()
		/// <summary>
		/// Read the xml into a new element.
		/// </summary>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
            // Each argument is both asserted, which stops a debug build, and checked, so a release
            // build throws ArgumentNullException instead.
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            // Attributes are read before any child. If this records a failure in the context
            // result, the children are left unread and only the final Skip runs.
            ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// An empty element such as <validators /> has no children, so the child loop is
				// bypassed and the final Skip alone moves past it.
				if (!reader.IsEmptyElement)
				{
					// Moves the reader onto the first child, so ReadExtensions and the loop below
					// see child nodes and not the opening tag.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					//NOTE: This is custom code.
                    ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Each pass lets ReadElements consume as many recognized children as it can.
					// The loop stops when the reader leaves element nodes, for example at the
					// closing </validators> tag, or when the result fails.
					while (!serializationContext.Result.Failed && !(reader.EOF) && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						// If ReadElements returns while the reader is still on an element,
						// ReadChildElements recognized it neither as a validator nor as a link. It
						// is reported as unexpected and skipped whole, so the next pass moves on
						// to its sibling instead of meeting the same element again.
						if (!serializationContext.Result.Failed && !(reader.EOF) && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Runs on every path (success, failure or an empty element), so the caller's reader
			// always ends up past this element.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Only forwards to the base implementation, so all attribute handling comes from
		/// DomainClassXmlSerializer.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			//NOTE: This is custom code.
			//Don't forget to call the base method.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Deserialize elements of the inheriting class.
		/// </summary>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// The base reads first. Only what it leaves positioned on an element node is treated
			// as validator content.
			base.ReadElements(serializationContext, element, reader);
            PropertyValidators targetElement = element as PropertyValidators;
            // Read is expected to receive only PropertyValidators elements, and the assert checks
            // this in debug builds.
            Debug.Assert(targetElement != null, "Expecting an instance of PropertyValidators!");
		    if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
                ReadChildElements(serializationContext, targetElement, reader);
			}
		}
		
		/// <summary>
		/// Reads consecutive children into element.Validators. Each child is first tried as a
		/// PropertyValidator or derived class, chosen by tag name, and then as a derived
		/// PropertyValidatorsHasValidators link. The first child that matches neither ends the
		/// method with the reader left on it, and Read then reports that child as unexpected.
		/// </summary>
		private static void ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, PropertyValidators element, System.Xml.XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !(reader.EOF) && reader.NodeType == XmlNodeType.Element)
			{
				// Create an element
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer validatorSerializer = serializationContext.Directory.GetSerializer(PropertyValidator.DomainClassId);
				Debug.Assert(validatorSerializer != null, "Cannot find serializer for PropertyValidator!");
				
				//NOTE: This is a custom code.
				PropertyValidator newElement = validatorSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as PropertyValidator;
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = null;
				if (newElement != null)
				{
					// Adding to Validators creates the embedding link before the element's own
					// content is read.
					element.Validators.Add(newElement);
					// The serializer is looked up again by the instance's real class id, so a
					// derived validator is read by its own serializer together with its own
					// properties.
					serializer = serializationContext.Directory.GetSerializer(newElement.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + newElement.GetDomainClass().Name + "!");
					// This Read consumes the child element and leaves the reader on the next
					// sibling for the next pass.
					serializer.Read(serializationContext, newElement, reader);
				}
				else
				{
					// A child that is not a validator tag may be a derived link that
					// WriteChildElements wrote whole, so the link serializer gets a chance to
					// create it.
					Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(PropertyValidatorsHasValidators.DomainClassId)
						as Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
					Debug.Assert(linkSerializer != null, "Cannot find serializer for PropertyValidatorsHasValidators!");

					// TryCreateDerivedInstance recognizes only subclasses of the link here. The
					// plain link never appears as its own element, because WriteChildElements
					// writes its target validator directly.
					PropertyValidatorsHasValidators newLink = linkSerializer.TryCreateDerivedInstance(serializationContext, reader, element.Partition) as PropertyValidatorsHasValidators;
					
					if (newLink != null)
					{
						// Only the PropertyValidators role is set here, from the element being
						// read. The rest of the link's content is read by its own serializer
						// below.
						Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(newLink, PropertyValidatorsHasValidators.PropertyValidatorsDomainRoleId, element);
						serializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + newLink.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, newLink, reader);
					}
				    else return;
				}
			}
		}
		
		/// <summary>
		/// Create an instance of the class or an inheriting class. Falls to base implementation if not found.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");
			Microsoft.VisualStudio.Modeling.ModelElement element = null;
			// Returns null without moving the reader if the context has already failed, the reader
			// is at end, or the reader is not on an element.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// An exact match under current-culture comparison, for example "validators",
				// creates this class. Any other tag falls through to the derived-class lookup.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built on the first miss and reused by later calls on this
					// instance until Reset.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClasses != null);
					
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					// A tag with no entry leaves element null, so the caller can go on to try
					// other types.
					if (this.derivedClasses.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// The cast requires the derived class's serializer to inherit from
						// PropertyValidatorsSerializer, because CreateInstance is protected and
						// can only be called through a reference of this type.
						PropertyValidatorsSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as PropertyValidatorsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		
		/// <summary>
		/// Create an element instance of this class.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
		    // Creates an empty PropertyValidators in the given partition with no property
		    // assignments. The reader is not consulted, so attributes and children are filled in
		    // later by Read.
		    return new PropertyValidators(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment[0]);
		}
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			
			// Keys compare under the current culture, the same comparison TryCreateInstance uses
			// for its own tag.
			this.derivedClasses = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo modelRootInfo = domainDataDirectory.GetDomainClass(PropertyValidators.DomainClassId);
			// Fetches the PropertyValidators class info, whose AllDescendants supplies every class
			// that the table can map.
			Debug.Assert(modelRootInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			// Enumerate all the classes that derive from PropertyValidators
			ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allClasses = modelRootInfo.AllDescendants;
			if (allClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo current in allClasses)
				{
					Type classType = current.ImplementationClass;
					// Abstract classes are left out, since no instance of them can be created from
					// a tag.
					if (!classType.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer testSerializer = serializationContext.Directory.GetSerializer(current.Id);
						// Descendants with no registered serializer, or with a null or empty
						// XmlTagName, are not added, so their tags stay unrecognized.
						if (testSerializer != null)
						{
							string derivedClassTag = testSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedClassTag))
							{
								// Two descendants sharing a tag trip the assert in debug builds.
								// In release builds Dictionary.Add throws ArgumentException on the
								// duplicate key.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedClassTag));
								this.derivedClasses.Add(derivedClassTag, current);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Read a moniker from the xml into a new element.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");
			Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Follows the same steps as TryCreateInstance, but matches against MonikerTagName
				// and the moniker table.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClassMonikers != null);
					
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						PropertyValidatorsSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as PropertyValidatorsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						// The derived serializer's CreateMonikerInstance is used here, because
						// this class's own version throws NotSupportedException.
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		
		/// <summary>
		/// Create a moniker instance of this element.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Any request to build a moniker for this exact class throws.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Unlike ConstructDerivedClassesLookupTable, this does not leave out abstract classes. It
		/// keeps every descendant whose serializer has a non-empty MonikerTagName, and a duplicate
		/// tag throws on Add in release builds.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);
			
			Microsoft.VisualStudio.Modeling.DomainClassInfo modelRootInfo = domainDataDirectory.GetDomainClass(PropertyValidators.DomainClassId);
			Debug.Assert(modelRootInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			// Enumerate all the classes that derive from PropertyValidators
			ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allClasses = modelRootInfo.AllDescendants;
			if (allClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo current in allClasses)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(current.Id);
					if (serializer != null)
					{
						string derivedClassTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassTag))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedClassTag));
							this.derivedClassMonikers.Add(derivedClassTag, current);
						}
					}
				}
			}
		}
		#endregion
		#region WriteMoniker()
		/// <summary>
		/// Write the element as a guid moniker.
		/// </summary>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Writes nothing. It records a CannotMonikerizeElement message on the context for this
			// type and leaves the writer untouched.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "PropertyValidators");
		}
		#endregion
		#region Write()
		/// <summary>
		/// Writes the xml from the element.
		/// </summary>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(writer != null);
            if (writer == null) throw new ArgumentNullException("writer");
			// With a non-empty target namespace, the start tag is written in that namespace and
			// the domain model namespace declarations follow it. Otherwise the tag carries no
			// namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			    writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only when rootElementSettings is given. They come after the
			// attributes and before any child element.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				//NOTE: This is custom code.
                ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			// The end tag is written even after a failure, which keeps the output XML balanced for
			// the caller.
			writer.WriteEndElement();
		}
		/// <summary>
		/// Only forwards to the base implementation, so all attribute output comes from
		/// DomainClassXmlSerializer.
		/// </summary>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			//NOTE: This is custom code.
			//Don't forget to call the base method.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// Base elements are written before the validators, the same order in which
			// ReadElements reads them back.
			base.WriteElements(serializationContext, element, writer);
			PropertyValidators targetElement = element as PropertyValidators;
			Debug.Assert(targetElement != null, "Expecting an instance of PropertyValidators!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, targetElement, writer);
		}
		
		/// <summary>
		/// Writes one child per link in Validators, in the order GetLinksToValidators returns them.
		/// With no links, nothing is written.
		/// </summary>
		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, PropertyValidators element, System.Xml.XmlWriter writer)
		{
			ReadOnlyCollection<PropertyValidatorsHasValidators> linksToValidators = PropertyValidatorsHasValidators.GetLinksToValidators(element);
			if (!serializationContext.Result.Failed && linksToValidators.Count > 0)
			{
			    Type relType = typeof(PropertyValidatorsHasValidators);
			    foreach (PropertyValidatorsHasValidators link in linksToValidators)
			    {
			        // A failure recorded while writing one child stops the loop. Children already
			        // written stay in the output.
			        if (serializationContext.Result.Failed)
			        {
			            break;
			        }
                    // This is an exact type check. A link of a derived relationship class is
                    // written whole by its own serializer, and ReadChildElements reads it back
                    // through TryCreateDerivedInstance. A plain PropertyValidatorsHasValidators
                    // link is not written itself; only its target validator is.
                    if (link.GetType() != relType)
                    {
                        Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer linkSerializer =
                            serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
                        Debug.Assert(linkSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
                        linkSerializer.Write(serializationContext, link, writer);
                    }
                    else
                    {
                        var targetElement = link.PropertyValidator;
                        // The serializer is chosen by the validator's actual class, so a derived
                        // validator is written with its own tag and properties.
                        Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
                        Debug.Assert(serializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");
                        serializer.Write(serializationContext, targetElement, writer);
			        }
			    }
			}
		}
		#endregion
		#region Identity & moniker factory methods
		#region CalculateQualifiedName()
		/// <summary>
		/// Get the id of the element, combined with ids up chain of all containing elements.
		/// </summary>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
            Debug.Assert(directory != null);
            if (directory == null) throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
		    PropertyValidators targetElement = element as PropertyValidators;
            Debug.Assert(targetElement != null, "Expecting an instance of PropertyValidators!");
			// PropertyValidators adds no name segment of its own and returns whatever its parent
			// ConfigurationSectionModel calculates.
			Microsoft.VisualStudio.Modeling.ModelElement parent = targetElement.ConfigurationSectionModel;
			if (parent != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, "Cannot find serializer for " + parent.GetDomainClass().Name + "!");
				return parentSerializer.CalculateQualifiedName(directory, parent);
			}
			// Without a parent, the qualified name is the empty string.
			return string.Empty;
		}
		#endregion
		#region GetMonikerQualifier()
		/// <summary>
		/// Walk containment chain up looking for qualifier element begin found.
		/// A null result will produce a moniker rooted at the current file.
		/// </summary>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
            Debug.Assert(directory != null);
            if (directory == null) throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
		    PropertyValidators targetElement = element as PropertyValidators;
            Debug.Assert(targetElement != null, "Expecting an instance of PropertyValidators!");
			// The qualifier is likewise taken unchanged from the parent
			// ConfigurationSectionModel's serializer.
			Microsoft.VisualStudio.Modeling.ModelElement parent = targetElement.ConfigurationSectionModel;
			if (parent != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parent.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, "Cannot find serializer for " + parent.GetDomainClass().Name + "!");
				return parentSerializer.GetMonikerQualifier(directory, parent);
			}
			// Without a parent, the empty string is returned, not null.
			return string.Empty;
		}
		#endregion
		#endregion
	}
}
