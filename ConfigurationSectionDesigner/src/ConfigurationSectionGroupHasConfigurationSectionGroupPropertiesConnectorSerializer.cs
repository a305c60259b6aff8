using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Diagnostics;
using System.Xml;
namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector instance serializer for ConfigurationSectionDesigner DSL.
	/// </summary>
	public class ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnectorSerializer : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShapeSerializer
	{
		#region Constructor, Reset, Dispose
		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector instance serializer.
		/// </summary>
		public ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnectorSerializer() : base()
		{
		}

		/// <summary>
		/// Resets the serializer to initial state so that it can be used to re-serialize a model from scratch.
		/// </summary>
		public override void Reset()
		{
			// Call base class reset so that any serializer state in the base class is also reset.
			base.Reset();

			// Clearing both lookup tables makes the next unmatched tag rebuild them from the
			// serializer directory and domain data in use at that time, not from the ones seen
			// before Reset.
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion // Constructor, Reset, Dispose

		#region Element reading
		/// <summary>
		/// Gets the xml tag name for ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.
		/// </summary>
		public override string XmlTagName
		{
            [DebuggerStepThrough]
			get { return @"configurationSectionGroupHasConfigurationSectionGroupPropertiesConnector"; }
		}

		/// <summary>
		/// Get the xml tag name for the moniker tag of a ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector. 
		/// If the class does not support serialization as a moniker then this method should return a null or an empty string. 
		/// If no moniker xml tag is supplied then the instance will not be serialized as a reference.
		/// </summary>
		/// <value>Empty tag name indicates that monikers for ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector don't make sense and no xml moniker tag or attribute will be produced.</value>
		public override string MonikerTagName
		{
            [DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Get the xml attribute name that is used to write the moniker for ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector instances. 
		/// </summary>
		/// <value>Empty string indicates that instances of ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector should be serialized as tag and not as an attribute on the parent element.</value>
		public override string MonikerAttributeName
		{
            [DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Reads a xml element into a ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector object.
		/// </summary>
		/// <exception cref="SerializationException">When a serialization error occurs.</exception>
		/// <exception cref="ArgumentNullException">One of serializationContext, element or reader parameters is null.</exception>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");

			// Attributes are read before any child. If that fails, all children are left unread,
			// but the final Skip still moves the reader past this element so the caller can carry
			// on.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// A self-closing element has no children, so SkipToFirstChild and the extension
				// read are not attempted for it.
				if (!reader.IsEmptyElement)
				{
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// Extensions are read right after moving to the first child, before the base
					// class reads its elements. Extension content therefore has to come first
					// among the children.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Each pass lets the base class consume the child elements it recognises.
					// Whatever element is still current afterwards is unknown here, so it is
					// reported and skipped. That guarantees progress, and the loop ends at the
					// closing tag, where the node is no longer an Element.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						base.ReadElements(serializationContext, element, reader);
						// If there are nested nodes of unknown type then report them and skip them.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skip the unexpected element.
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Move to next node.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Attempts to create and instance of ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector based on the xml tag name
		/// of the current xml node in the reader.
		/// </summary>
		/// <exception cref="SerializationException">When a serialization error occurs.</exception>
		/// <exception cref="ArgumentNullException">One of serializationContext, element or reader parameters is null.</exception>
		/// <returns>Null if the serializer is unable to read the node in the current reader; otherwise returns a ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector object.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elemName = reader.LocalName;
				// The comparison is exact and culture-sensitive, so a tag that differs only in
				// case does not match here and goes on to the derived-class lookup.
				if (string.Compare(elemName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check to see if we have a cached map of all possible derived classes xml tag names. If not then create one.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					
					// Check to see if the element reader is currently on is one of the derived classes of this base element.
					DomainClassInfo classInfo = null;
					// A tag that matches neither this class nor a known derived class leaves the
					// element null. The method then returns null, which the caller takes as "this
					// serializer cannot read the node".
					if (derivedClasses.TryGetValue(elemName, out classInfo) && classInfo != null)
					{
						// Found one of the derived class tag names, so extract the serializer for its domain class and create instance of it.
						ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnectorSerializer childSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnectorSerializer;
						// Derived classes are expected to register a serializer of this type.
						// Their own CreateInstance then builds the derived connector.
						Debug.Assert(childSerializer != null, @"Cannot find serializer for " + classInfo.Name + "!");
						element = childSerializer.CreateInstance(serializationContext, reader, partition);

					}
				}
			}

			return element;
		}

		/// <summary>
		/// Creates ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector instance.
		/// </summary>
		/// <exception cref="SerializationException">When a serialization error occurs.</exception>
		/// <exception cref="ArgumentNullException">One of serializationContext, reader or element parameters is null.</exception>
		/// <returns>A ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector object.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The connector starts with no property assignments. Its property values are filled in
			// afterwards by Read from the attributes and child elements.
			return new ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector(partition, new PropertyAssignment[0]);
		}

		/// <summary>
		/// Constructs the tag name to instance type lookup map for all the derived classes of ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.
		/// This method is only used when persistence model requires an inheritance pattern.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// The table is built only once between resets. Callers check for null before calling
			// this method.
			Debug.Assert(derivedClasses == null);

			// Do not worry about thread safety of static variables.
			// Multiple threads will read and overwrite the static variables with the same value.
			// Assignment of object references is atomic.
			derivedClasses = new global::System.Collections.Generic.Dictionary<string, DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			// Get the DomainClassInfo for ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector and find all its descendants.
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			// The descendants include every level of derived class, not only direct subclasses, so
			// deeper connector types are also found by their tag.
			global::System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				global::System.Type domainImplementationClass;
				DomainClassXmlSerializer domainClassSerializer;
				string tagName;
				foreach (DomainClassInfo childDomainClassInfo in allDerivedClasses)
				{
					domainImplementationClass = childDomainClassInfo.ImplementationClass;
					// Only populate tag name to instance type lookup table for classes that actually have an element.
					// Skip the abstract derived classes.
					if (!domainImplementationClass.IsAbstract)
					{
						domainClassSerializer = serializationContext.Directory.GetSerializer(childDomainClassInfo.Id);
						if (domainClassSerializer != null)
						{
							tagName = domainClassSerializer.XmlTagName;
							// Classes with a null or empty tag name are left out, so a blank name
							// never matches an element.
							if (!string.IsNullOrEmpty(tagName))	// may be null if ODA persistence model
							{
								// Each tag must map to one derived class. In a build without
								// asserts, a second class with the same tag makes Dictionary.Add
								// throw ArgumentException.
								Debug.Assert(!derivedClasses.ContainsKey(tagName));
								// Map the xml tag name for the derived class to the info about that derived class.
								derivedClasses.Add(tagName, childDomainClassInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// This method is only called when the extension relationship ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector is serialized as a monikerized reference and not embedded containment.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elemName = reader.LocalName;
				// MonikerTagName is empty, and an element's local name is never empty, so this
				// direct branch is not taken for this class. Only derived classes with their own
				// moniker tag can produce a moniker here.
				if (string.Compare(elemName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check to see if we have a cached map of all possible derived classes xml tag names. If not then create one.
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					
					// Check to see if the element reader is currently on is one of the derived classes of this base element.
					DomainClassInfo classInfo = null;
					if (derivedClassMonikers.TryGetValue(elemName, out classInfo) && classInfo != null)
					{
						// Found one of the derived class tag names, so extract the serializer for its domain class and create instance of it.
						ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnectorSerializer childSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnectorSerializer;
						Debug.Assert(childSerializer != null, @"Cannot find serializer for " + classInfo.Name + "!");
						moniker = childSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);

					}
				}
			}
			
			return moniker;
		}

		/// <summary>
		/// Actually perform instantiation the Moniker object, this is only used if the derived classes don't have their own 
		/// object Moniker instance serializer. This method is only called when the extension relationship ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector is serialized as a monikerized reference and not embedded containment.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Partition partition)
		{
			// This connector has no moniker form. Any call that reaches this method fails with
			// NotSupportedException.
			throw new global::System.NotSupportedException();
		}

		/// <summary>
		/// Constructs the moniker tag name to instance type lookup map for all the derived classes of ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.
		/// This method is only used when persistence model requires an inheritance pattern.
		/// This method is only called when the extension relationship ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector is serialized as a monikerized reference and not embedded containment.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);

			// Do not worry about thread safety of static variables.
			// Multiple threads will read and overwrite the static variables with the same value.
			// Assignment of object references is atomic.
			derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			// Get the DomainClassInfo for ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector and find all its descendants.
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			global::System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				DomainClassXmlSerializer domainClassSerializer;
				string monikerTagName;
				// Unlike the element table, this table does not skip abstract classes. Any derived
				// class whose serializer has a non-empty moniker tag is added.
				foreach (DomainClassInfo childDomainClassInfo in allDerivedClasses)
				{
					domainClassSerializer = serializationContext.Directory.GetSerializer(childDomainClassInfo.Id);
					if (domainClassSerializer != null)
					{
						monikerTagName = domainClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))	// may be null if ODA persistence model
						{
							// Duplicate moniker tags across derived classes are not allowed. Add
							// throws ArgumentException on a repeat.
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							// Map the xml tag name for the derived class to the info about that derived class.
							derivedClassMonikers.Add(monikerTagName, childDomainClassInfo);
						}
					}
				}
			}
		}
		#endregion // Element reading

		#region Element writing
		/// <summary>
		/// This method is only called when the extension relationship ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector is serialized as a monikerized reference and not embedded containment.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// No moniker is written. A serialization message is recorded instead, and the writer
			// is left untouched.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, @"ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector");
		}

		/// <summary>
		/// Writes out all the properties on the ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector instance and any properties
		/// and embedded children and tries to coerce them to appropriate within parent element xml nodes/attributes.
		/// </summary>
		/// <exception cref="SerializationException">When a serialization error occurs.</exception>
		/// <exception cref="ArgumentNullException">One of serializationContext, element or copier parameters is null.</exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new global::System.ArgumentNullException("writer");

			// A schema namespace is used only when root settings supply one. The domain model
			// namespaces are then declared on this start element as well.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The constructor for RootElementSettings is internal, so we only need to worry about file extension
				// root settings, with ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector having the IsCustomSerializer property set.  
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only when this connector is written as a root element, that
			// is, when root settings are given.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// Child elements are skipped once an error has been recorded, but the end tag below is
			// still written so the XML stays balanced.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			// The end tag is written on every path, including after a failure, to close the
			// element opened above.
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Calculates the qualified name of the ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector instance from its embedding element.
		/// </summary>
		/// <exception cref="ArgumentNullException">One of directory or element objects is null.</exception>
		/// <returns>The qualified name of the embedding element, or an empty string if there is none.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector instance = element as ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector;
			Debug.Assert(instance != null, @"Expecting an instance of ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector!");
			
			// The connector has no qualified name of its own. It takes the one from its embedding
			// element, or an empty string when nothing embeds it.
			ModelElement embedding = DomainClassInfo.FindEmbeddingElement(instance);
			if (embedding != null)
			{
				DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embedding.GetDomainClass().Id);
				Debug.Assert(embeddingSerializer != null, @"Cannot find serializer for " + embedding.GetDomainClass().Name + "!");
				return embeddingSerializer.CalculateQualifiedName(directory, embedding);
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Get the moniker qualifying prefix.
		/// </summary>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector instance = element as ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector;
			Debug.Assert(instance != null, @"Expecting an instance of ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector!");
			
			// The moniker qualifier is taken from the embedding element in the same way, and is
			// empty when there is none.
			ModelElement embedding = DomainClassInfo.FindEmbeddingElement(instance);
			if (embedding != null)
			{
				DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embedding.GetDomainClass().Id);
				Debug.Assert(embeddingSerializer != null, @"Cannot find serializer for " + embedding.GetDomainClass().Name + "!");
				return embeddingSerializer.GetMonikerQualifier(directory, embedding);
			}
			else
			{
				return string.Empty;
			}
		}
		#endregion // Element writing
		/// <summary>
		/// Both tables are filled lazily on the first tag that does not match this class directly,
		/// and Reset clears them. They map each derived class tag to that class's info.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// This table is kept apart from the element-tag table because moniker tags and element
		/// tags are looked up separately.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;
	} // class ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnectorSerializer
} // namespace ConfigurationSectionDesigner
