/*
 * Reads and writes the XML form of a ConfigurationElement model element, including the
 * "attributeProperties" and "elementProperties" child groups, and builds the moniker strings other
 * elements use to refer to it. Read takes the element's attributes through
 * ReadPropertiesFromAttributes, then its extensions, then its children through ReadElements and
 * the static ReadChildElements helpers. Write mirrors that order through
 * WritePropertiesAsAttributes, extensions and WriteElements. TryCreateInstance and
 * TryCreateMonikerInstance choose a serializer by XML tag name, using two lookup tables built
 * lazily per instance and cleared by Reset. Qualified names are made by asking the owning
 * ConfigurationSectionModel's serializer for its own name and appending this element's Name.
 */
using System; using System.Diagnostics; using System.Globalization; using System.Xml; using System.Collections.Generic; using System.Collections.ObjectModel; using Microsoft.VisualStudio.Modeling; namespace ConfigurationSectionDesigner {
	/// <summary>
	/// Serializes an instance of ConfigurationElement.
	/// </summary>
	public class ConfigurationElementSerializer : BaseConfigurationTypeSerializer {
		/// <summary>
		/// Lazily built cache mapping the XmlTagName of each non-abstract descendant domain class
		/// of ConfigurationElement to its DomainClassInfo. It stays null until TryCreateInstance
		/// first meets a tag that is not "configurationElement", and Reset sets it back to null.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Lazily built cache mapping the MonikerTagName of each descendant domain class to its
		/// DomainClassInfo, filled on the first moniker tag that is not
		/// "configurationElementMoniker" and cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConfigurationElementSerializer() {
		}

		#region XmlSerializerBase

		/// <summary>
		/// Reset this serializer.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Reset"/>
		public override void Reset() {
			// The base serializer is reset first, then both caches are dropped, so the next lookup
			// rebuilds them from the domain data directory of the partition it is given.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Gets the XML tag name.
		/// </summary>
		/// <value>The XML tag name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.XmlTagName"/>		
		public override string XmlTagName { [DebuggerStepThrough] get { return "configurationElement"; } }

		/// <summary>
		/// Gets the moniker tag name.
		/// </summary>
		/// <value>The moniker tag name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerTagName"/>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "configurationElementMoniker"; } }

		/// <summary>
		/// Gets the moniker attribute name.
		/// </summary>
		/// <value>The moniker attribute name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerAttributeName"/>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "name"; } }

		#endregion

		#region Read

		/// <summary>
		/// Reads the specified instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Read"/>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			// Each argument check has a Debug.Assert that stops debug builds, followed by a throw
			// that also covers release builds.
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");

			// Read attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// If the attributes could not be read, children and extensions are not read, and the
			// final Skip still moves the reader past the whole element.
			if(!serializationContext.Result.Failed) {
				// A self-closing tag such as <configurationElement name="x"/> has no children, so
				// the code goes straight to the final Skip.
				if(!reader.IsEmptyElement) {
					// Moves the reader onto the first child node so that extensions and child
					// groups are read in document order.
					SerializationUtilities.SkipToFirstChild(reader);

					//Read extensions
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

                    // Read child elements
                    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
                        // ReadElements consumes every child it recognizes and stops on the first
                        // element it does not know, leaving the reader on that element.
                        this.ReadElements(serializationContext, element, reader);
                                                
						// NOTE: If there are unexpected nodes, give an error then skip it.
                        if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
                            // Anything still here is unknown: it is reported and skipped, so each
                            // loop pass moves the reader forward and the loop cannot spin on the
                            // same element.
                            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
                        }
                    }
				}
			}
			
			// Skip to end
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the properties from the attribtues of the xml element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to be read from xml file.</param>
		/// <param name="reader">Xml reader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			// Attributes handled by the base serializer are read first. The three attributes below
			// are read only while the context has not failed.
			base.ReadPropertiesFromAttributes (serializationContext, element, reader);
			// Handle Class properties
			ConfigurationElement configurationElement = element as ConfigurationElement;
			// The assertion only fires in debug builds. In release builds a
			// non-ConfigurationElement argument gives a null reference at the first property
			// assignment.
			Debug.Assert(configurationElement != null, "Expecting an instance of ConfigurationElement");
			if(!serializationContext.Result.Failed) {
				// ReadAttribute returns null when the attribute is absent, and the Documentation
				// property then keeps its current value.
				string valueAsString0 = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "documentation");
				if(valueAsString0 != null) {
					string value0;
					// If the text cannot be converted, an IgnoredPropertyValue message is logged,
					// the property is left as it was, and reading goes on with the next attribute.
					if(SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString0, out value0)) {
						configurationElement.Documentation = value0;
					}
					else {
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "documentation", typeof(string), valueAsString0);
					}
				}
			}
			if(!serializationContext.Result.Failed) {
				// For example, hasCustomChildElements="maybe" cannot be converted to bool, so it
				// is logged as ignored and HasCustomChildElements keeps its prior value.
				string valueAsString0 = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "hasCustomChildElements");
				if(valueAsString0 != null) {
					bool value0;
					if(SerializationUtilities.TryGetValue<bool>(serializationContext, valueAsString0, out value0)) {
						configurationElement.HasCustomChildElements = value0;
					}
					else {
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "hasCustomChildElements", typeof(bool), valueAsString0);
					}
				}
			}
			if(!serializationContext.Result.Failed) {
				// Read and converted in the same way as hasCustomChildElements, with the same
				// handling for an absent or unparsable value.
				string valueAsString0 = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isReadOnly");
				if(valueAsString0 != null) {
					bool value0;
					if(SerializationUtilities.TryGetValue<bool>(serializationContext, valueAsString0, out value0)) {
						configurationElement.IsReadOnly = value0;
					}
					else {
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isReadOnly", typeof(bool), valueAsString0);
					}
				}
			}
		}

		/// <summary>
		/// Reads child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.ReadElements"/>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			// The base class reads its own child elements first. Only if the reader is still on an
			// element afterwards are the two property groups of this class tried.
			base.ReadElements(serializationContext, element, reader);
			ConfigurationElement configurationElement = element as ConfigurationElement;
			Debug.Assert(configurationElement != null, "Expecting an instance of ConfigurationElement!");

			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, configurationElement, reader);
		}

		/// <summary>
		/// Reads "attributeProperties" and "elementProperties" wrapper groups in any order, and any
		/// number of times. On any other tag it returns with the reader on that tag, so that Read
		/// can report it as unexpected.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, ConfigurationElement element, XmlReader reader) {
			while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				switch(reader.LocalName) {
					case "attributeProperties":
						// An empty wrapper such as <attributeProperties/> holds nothing, so it is
						// skipped as a whole.
						if(reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else {
							// The reader steps into the wrapper, reads its child elements until it
							// reaches the closing tag, and the Skip then moves past that closing
							// tag to the next sibling.
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationElementHasAttributePropertiesInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					case "elementProperties":
						if(reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else {
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationElementHasElementPropertiesInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					default:
						return;
				}
			}
		}
		/// <summary>
		/// Reads each child of an &lt;attributeProperties&gt; wrapper. It first tries to read the
		/// child as an AttributeProperty, or a descendant of it, in short form. If that fails it
		/// tries to read the child as a full ConfigurationElementHasAttributeProperties link. If
		/// neither fits, the child is skipped. Each branch consumes one element, which is what lets
		/// the loop end.
		/// </summary>
		private static void ReadConfigurationElementHasAttributePropertiesInstances(SerializationContext serializationContext, ConfigurationElement element, XmlReader reader) {
			while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				// The base AttributeProperty serializer is used only to recognize the tag. Its
				// TryCreateInstance can hand creation to a derived class's serializer through that
				// serializer's own tag table.
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(AttributeProperty.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for AttributeProperty!");
				// The result is null when the current tag is neither an AttributeProperty tag nor
				// a tag of any registered descendant.
				AttributeProperty instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as AttributeProperty;
				if(instance != null) {
					// Adding to AttributeProperties attaches the new instance to this element
					// before its contents are read.
					element.AttributeProperties.Add(instance);
					// The serializer is looked up again for the instance's actual domain class, so
					// a derived property type is read by its own serializer and its extra
					// attributes are kept.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");					
					// Read consumes the whole child element and leaves the reader on the next
					// sibling, which the loop condition then checks.
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else {
					// Sometimes an implicit instance of a relationship had to be created
					// during deserialization of an element or link between element.
					// When such an implcit instance occurs, it is arrived at here.
					// An exception to this rule is for links defined by the Schema
					// Association Role which always are explicitly defined in the xml file
					// as nested inside. Another exception is the implicit relationships
					// found in the Element Merge Directive.
					Type t = typeof(ConfigurationElementHasAttributeProperties);
					// In the fallback path the child tag is offered to the serializer of the
					// embedding relationship itself.
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationElementHasAttributeProperties.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationElementHasAttributeProperties!");
					ConfigurationElementHasAttributeProperties link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationElementHasAttributeProperties;
					if(link != null) {
						// A link of exactly the base relationship type carries no extra data, so
						// writing it in full form is reported as unexpected. It is still read, not
						// dropped.
						if(link.GetType() == t) {
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(ConfigurationElementHasAttributeProperties));
						}
						// The link gets this element as its ConfigurationElement role player. The
						// link's own serializer, run next, reads the rest of the link.
						DomainRoleInfo.SetRolePlayer(link, ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId, element);
						dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");						
						// The link is read with the serializer for its actual domain class, so
						// derived link types with their own properties are handled.
						dcSerializer.Read(serializationContext, link, reader);						
					}
					else {
						// Skip unknown relationship
						SerializationUtilities.Skip(reader);
					}					
				}
			}
		}
		/// <summary>
		/// Same short-form-then-link reading as the attribute version, applied to the children of
		/// an &lt;elementProperties&gt; wrapper with ElementProperty and
		/// ConfigurationElementHasElementProperties.
		/// </summary>
		private static void ReadConfigurationElementHasElementPropertiesInstances(SerializationContext serializationContext, ConfigurationElement element, XmlReader reader) {
			while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(ElementProperty.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for ElementProperty!");
				ElementProperty instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ElementProperty;
				if(instance != null) {
					// Adding to ElementProperties attaches the instance before its serializer
					// reads the rest of the XML.
					element.ElementProperties.Add(instance);
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");					
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else {
					// Sometimes an implicit instance of a relationship had to be created
					// during deserialization of an element or link between element.
					// When such an implcit instance occurs, it is arrived at here.
					// An exception to this rule is for links defined by the Schema
					// Association Role which always are explicitly defined in the xml file
					// as nested inside. Another exception is the implicit relationships
					// found in the Element Merge Directive.
					Type t = typeof(ConfigurationElementHasElementProperties);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationElementHasElementProperties.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationElementHasElementProperties!");
					ConfigurationElementHasElementProperties link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationElementHasElementProperties;
					if(link != null) {
						// A full-form link of the exact base type is reported, then read anyway,
						// as in the attribute version.
						if(link.GetType() == t) {
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(ConfigurationElementHasElementProperties));
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationElementHasElementProperties.ConfigurationElementDomainRoleId, element);
						dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");						
						dcSerializer.Read(serializationContext, link, reader);						
					}
					else {
						// Skip unknown relationship
						SerializationUtilities.Skip(reader);
					}					
				}
			}
		}

		#endregion

		#region TryCreateInstance

		/// <summary>
		/// Attempts to create an instance with the specified serializationContext, reader, and partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>An instance of DomainClassXmlSerializer.</returns>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateInstance"/>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			// All three arguments are required. Null throws ArgumentNullException, after a
			// Debug.Assert in debug builds.
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if(partition == null)
				throw new ArgumentNullException("partition");

			ModelElement instance = null;
			// Nothing is created after a failure, at end of file, or when the reader is not on an
			// element start. The method then returns null.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				// Exact tag match: <configurationElement> gives a plain ConfigurationElement
				// through this serializer's CreateInstance.
				if(string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0) {
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else {
					// The derived-tag table is built once, on the first tag that does not match,
					// and reused until Reset.
					if(this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo domainClass = null;
					// For a tag that belongs to a derived class, the descendant's own serializer
					// creates the instance, so the model gets the derived type and not the base
					// one.
					if(this.derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null) {
						// The cast requires each descendant's serializer to be a
						// ConfigurationElementSerializer. Otherwise the assertion fires in debug
						// builds.
						ConfigurationElementSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationElementSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			// Null tells the caller that this tag is not a ConfigurationElement of any kind, so
			// the caller can try other serializers or skip the element.
			return instance;
		}

		/// <summary>
		/// Create an instance of the serialized type instead of the base domain type.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>A wrapper.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			// Always creates the base domain class in the given partition. Derived classes get
			// their type from their own serializer's override, reached through the tag table.
			return new ConfigurationElement(partition);
		}

		/// <summary>
		/// Fills derivedClasses from all descendants of ConfigurationElement in the domain data
		/// directory. A descendant is registered only when it is not abstract, has a serializer in
		/// the context's directory, and that serializer reports a non-empty XmlTagName.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			// The root of the search is ConfigurationElement's own DomainClassInfo, and
			// AllDescendants covers its subclasses at every depth.
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationElement.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if(descendants != null) {
				foreach(DomainClassInfo descendant in descendants) {
					Type t0 = descendant.ImplementationClass;
					// Abstract implementation classes are never created from XML, so they get no
					// tag entry and their tags resolve to null.
					if(!t0.IsAbstract)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if(dcSerializer != null)                        
						{ 
							string xmlTagName = dcSerializer.XmlTagName;
							if(!string.IsNullOrEmpty(xmlTagName))                            
							{
								// Tag names must be unique across descendants. A duplicate fails
								// this assertion in debug builds, and Dictionary.Add throws
								// ArgumentException for it in any build.
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, descendant);
							}
						}
					}
					else{
						// Classes decorated as abstract should not occur as xml tags, so ignore them.
					}
				}
			}
		}
		#endregion

		#region TryCreateMonikerInstance

		/// <summary>
		/// Attempts to create an instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>A Moniker.</returns>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateMonikerInstance"/>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			// All four reference arguments are required. relDomainClassId is a Guid and is not
			// checked here.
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

			Moniker instance = null;
			// Returns null after a failure, at end of input, or off an element start, in the same
			// way as TryCreateInstance.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				// A <configurationElementMoniker> tag is resolved by this serializer. Other tags
				// are looked up in the descendant moniker table.
				if(string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0) {
					instance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else {
					// The moniker table is built lazily, on the first moniker tag that does not
					// match, and kept until Reset.
					if(this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo domainClass = null;
					// The matching descendant's serializer builds the moniker, so the reference is
					// made for that descendant's domain class.
					if(this.derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null) {
						ConfigurationElementSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationElementSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			// Null means the tag is not a moniker for ConfigurationElement or any descendant.
			return instance;
		}

		/// <summary>
		/// Create an instance of the serialized type instead of the base domain type.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>A Moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			// Get the moniker name
			string monikerAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A moniker without a "name" attribute, or with an empty one, cannot be resolved. It
			// is reported with MissingMoniker and no moniker is returned.
			if(string.IsNullOrEmpty(monikerAsString)) {
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else {
				// Create the moniker
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
				// The relationship serializer turns the name text into a Moniker aimed at the
				// ConfigurationElement domain class in the partition's store.
				Moniker myMoniker = relationshipSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, ConfigurationElement.DomainClassId, monikerAsString, partition.Store);
				// The moniker records the file location from the context, so it can be tied back
				// to the file it came from.
				myMoniker.Location = serializationContext.Location;
				// Line and column are recorded only when the reader exposes IXmlLineInfo.
				// Otherwise they keep their default values.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if(lineInfo != null) {
					myMoniker.Line = lineInfo.LineNumber;
					myMoniker.Column = lineInfo.LinePosition;
				}
				return myMoniker;
			}
		}

		/// <summary>
		/// Fills derivedClassMonikers with every descendant of ConfigurationElement that has a
		/// serializer in the directory with a non-empty MonikerTagName. No abstract-class filter is
		/// applied here.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationElement.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if(descendants != null) {
				foreach(DomainClassInfo descendant in descendants) {
					DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if(dcSerializer != null) {
						string monikerTagName = dcSerializer.MonikerTagName;
						if(!string.IsNullOrEmpty(monikerTagName)) {
							// Moniker tag names must be unique. A duplicate fails the assertion in
							// debug builds, and Add throws for it in any build.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}

		#endregion

		#region Write

		#region IXmlSerializable Members

		/// <summary>
		/// Write a Moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relSerializer">Relationship xml serializer.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteMoniker"/>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if(writer == null)
				throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if(relSerializer == null)
				throw new ArgumentNullException("relSerializer");

			// The relationship serializer produces the reference text that a later read passes to
			// MonikerizeReference. An empty result fails the assertion in debug builds.
			string nameAsMoniker = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			Debug.Assert(!string.IsNullOrEmpty(nameAsMoniker));

			// Writes a self-contained tag such as <configurationElementMoniker name="..."/>, which
			// TryCreateMonikerInstance matches on read.
			writer.WriteStartElement(this.MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, nameAsMoniker);
			writer.WriteEndElement();
		}

		#endregion

		#region DomainXmlSerializerBase

		/// <summary>
		/// Write the specified instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="rootElementSettings">RootElementSettings.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Write"/>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
			// rootElementSettings may be null. It is only non-null when the element is written as
			// the document root.
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if(writer == null)
				throw new ArgumentNullException("writer");

			// Serialize any input rooted domain namespaces definined in the config file
			if(rootElementSettings != null && rootElementSettings.SchemaTargetNamespace != null && rootElementSettings.SchemaTargetNamespace.Length > 0) {
				// With a non-empty target namespace, the start tag is placed in that namespace and
				// the domain model namespace declarations are written on it.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else {
				writer.WriteStartElement(XmlTagName);
			}

			if(rootElementSettings != null && !(rootElementSettings.Version == null))
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when root settings are present, after the attributes and
			// before the child elements, matching the order Read expects.
			if(rootElementSettings != null && !serializationContext.Result.Failed) {
				// Write extensions
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Child elements are skipped after a failure, but the end tag below is still written,
			// so the start and end tags stay balanced.
			if(!serializationContext.Result.Failed) {				
				// Write child elements
				this.WriteElements(serializationContext, element, writer);
			}

			// Done
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the element's properties as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			// Base attributes are written first, then the three class properties, each only while
			// the context has not failed.
			base.WritePropertiesAsAttributes (serializationContext, element, writer);
			// Handle Class properties
			ConfigurationElement configurationElement = element as ConfigurationElement;
			Debug.Assert(configurationElement != null, "Expecting an instance of ConfigurationElement");
			if(!serializationContext.Result.Failed) {
				string propertyValue0 = configurationElement.Documentation;
				if(!serializationContext.Result.Failed) {
					// Documentation is written only when it is non-empty. A null or empty value
					// leaves the attribute out, and a later read then keeps the property's current
					// value.
					if (!string.IsNullOrEmpty(propertyValue0))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "documentation", propertyValue0);
				}
			}
			if(!serializationContext.Result.Failed) {
				bool propertyValue0 = configurationElement.HasCustomChildElements;
				string propertyValueAsString0 = SerializationUtilities.GetString<bool>(serializationContext, propertyValue0);
				if(!serializationContext.Result.Failed) {
					// Bool properties are omitted at their default. For example,
					// HasCustomChildElements = false gives the string "false", which is skipped
					// unless WriteOptionalPropertiesWithDefaultValue is set, while true always
					// writes hasCustomChildElements="true".
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString0, "false") != 0) {
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "hasCustomChildElements", propertyValueAsString0);
					}
				}
			}
			if(!serializationContext.Result.Failed) {
				// IsReadOnly follows the same rule: it is written when it is true or when the
				// option to write default values is on.
				bool propertyValue0 = configurationElement.IsReadOnly;
				string propertyValueAsString0 = SerializationUtilities.GetString<bool>(serializationContext, propertyValue0);
				if(!serializationContext.Result.Failed) {
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString0, "false") != 0) {
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isReadOnly", propertyValueAsString0);
					}
				}
			}
		}

		/// <summary>
		/// Writes the element's child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteElements"/>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			// Base child elements go first, then the two property groups, matching the order
			// ReadElements reads them in.
			base.WriteElements(serializationContext, element, writer);
			ConfigurationElement configurationElement = element as ConfigurationElement;
			Debug.Assert(configurationElement != null, "Expecting an instance of ConfigurationElement!");
			if(!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, configurationElement, writer);
		}

		/// <summary>
		/// Writes each embedding relationship inside its own wrapper element. A wrapper is written
		/// only when there is at least one link, so an element with no properties gets no empty
		/// &lt;attributeProperties&gt; or &lt;elementProperties&gt;.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, ConfigurationElement element, XmlWriter writer) {
			ReadOnlyCollection<ConfigurationElementHasAttributeProperties> linksToInstances;
			linksToInstances = ConfigurationElementHasAttributeProperties.GetLinksToAttributeProperties(element);
			// The wrapper is opened only when there are links and nothing has failed. A failure
			// partway through the loop breaks out, but the wrapper is still closed.
			if(!serializationContext.Result.Failed && linksToInstances.Count > 0) {
				writer.WriteStartElement("attributeProperties");
				Type type = typeof(ConfigurationElementHasAttributeProperties);
				foreach(ConfigurationElementHasAttributeProperties link in linksToInstances) {
					if(serializationContext.Result.Failed)
						break;
					// Links having derived types represents relationships having properties.
					if(link.GetType() != type) {
						// A link of a derived relationship type carries its own properties, so it
						// is written in full form by its own serializer. The read side handles
						// this form through the relationship-serializer fallback.
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");						
						dcSerializer.Write(serializationContext, link, writer);
					}
					else {
						// A plain link is written in short form: only the target
						// AttributeProperty, through the serializer for its actual domain class.
						// The read side recognizes it through the AttributeProperty serializer's
						// TryCreateInstance.
						AttributeProperty childElement = link.AttributeProperty;			
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");						
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				writer.WriteEndElement();
			}
			ReadOnlyCollection<ConfigurationElementHasElementProperties> linksToInstances1;
			linksToInstances1 = ConfigurationElementHasElementProperties.GetLinksToElementProperties(element);
			// Same rules for ElementProperties: the wrapper appears only when links exist and
			// nothing has failed.
			if(!serializationContext.Result.Failed && linksToInstances1.Count > 0) {
				writer.WriteStartElement("elementProperties");
				Type type = typeof(ConfigurationElementHasElementProperties);
				foreach(ConfigurationElementHasElementProperties link in linksToInstances1) {
					if(serializationContext.Result.Failed)
						break;
					// Links having derived types represents relationships having properties.
					if(link.GetType() != type) {
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");						
						dcSerializer.Write(serializationContext, link, writer);
					}
					else {
						// Short form again: the ElementProperty itself is written, and no link
						// element is written.
						ElementProperty childElement = link.ElementProperty;			
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");						
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				writer.WriteEndElement();
			}
		}
		#endregion
		#endregion

		#region IMonikerSerializationBehavior Members

		/// <summary>
		/// Calculate a qualified reference name to an instance.
		/// </summary>
		/// <param name="directory">Domain xml serializer directory.</param>
		/// <param name="element">Element.</param>
		/// <returns>The qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
			// Both arguments are required. A null argument throws ArgumentNullException.
			Debug.Assert(directory != null);
			if(directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			ConfigurationElement configurationElement = element as ConfigurationElement;
			Debug.Assert(configurationElement != null, "Expecting an instance of ConfigurationElement!");
			// The element's Name is the last segment of the qualified name.
			string monikerTerm = configurationElement.Name;
			string qualifier = null;
			// The owning section model, when there is one, supplies the qualifier through its own
			// serializer.
			ModelElement rootRolePlayer = configurationElement.ConfigurationSectionModel;
			if(rootRolePlayer != null) {
				DomainClassXmlSerializer dcSerializer = directory.GetSerializer(rootRolePlayer.GetDomainClass().Id);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for " + rootRolePlayer.GetDomainClass().Name + "!");
				// The qualifier is whatever the owner's serializer returns for the owner, which
				// may itself be built recursively in the same way.
				qualifier = dcSerializer.CalculateQualifiedName(directory, rootRolePlayer);
			}
			// With no owner, or an owner whose qualifier is empty, a Name of "Foo" gives "/Foo".
			if(String.IsNullOrEmpty(qualifier)) {
				return String.Format(CultureInfo.CurrentCulture, "/{0}", monikerTerm);
			}
			else if(SimpleMonikerResolver.IsFullyQualified(qualifier)) {
				// A qualifier Q that SimpleMonikerResolver reports as fully qualified is used as
				// it is, giving "Q/Foo".
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerTerm);
			}
			else {
				// Any other qualifier Q gets a leading slash, giving "/Q/Foo".
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, monikerTerm);
			}
		}

		/// <summary>
		/// Get the qualifier portion of the moniker. At the root of the containment hierarchy will return an empty string.
		/// </summary>
		/// <param name="directory">Domain xml serializer directory.</param>
		/// <param name="element">Element.</param>
		/// <returns>The moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
			Debug.Assert(directory != null);
			if(directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			ConfigurationElement configurationElement = element as ConfigurationElement;
			Debug.Assert(configurationElement != null, "Expecting an instance of ConfigurationElement!");
			// The qualifier comes from the owning section model, so all elements with the same
			// owner share one qualifier.
			ModelElement rootRolePlayer = configurationElement.ConfigurationSectionModel;
			if(rootRolePlayer != null) {
				DomainClassXmlSerializer dcSerializer = directory.GetSerializer(rootRolePlayer.GetDomainClass().Id);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for " + rootRolePlayer.GetDomainClass().Name + "!");
				// The owner's serializer supplies the qualifier, so it is found by walking up the
				// containment chain.
				return dcSerializer.GetMonikerQualifier(directory, rootRolePlayer);
			}
			else {
				// A detached element is treated as a hierarchy root and gets an empty qualifier.
				return string.Empty;
			}
		}
		#endregion
	}
}
