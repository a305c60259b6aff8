#define DEBUG
namespace ConfigurationSectionDesigner
{
	
	
	/// <summary>
	/// Serializer for the connector shape linking a modelled property to its type. It keeps no
	/// state beyond two lazily built tag-to-class lookup tables, which Reset discards so they are
	/// rebuilt against the next directory.
	/// </summary>
	public class ElementPropertyHasTypeConnectorSerializer : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShapeSerializer
	{
		
		/// <summary>
		/// Maps an element tag of a concrete descendant class to its domain class. Null until the
		/// first lookup needs it; keys are compared with the current culture.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		
		/// <summary>
		/// Maps a moniker tag of a descendant class to its domain class. Null until the first
		/// moniker lookup needs it.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Constructs the Serializer for ElementPropertyHasTypeConnector
		/// </summary>
		public ElementPropertyHasTypeConnectorSerializer()
		{
		}
		
		/// <summary>
		/// Reset any serializer state.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both tables forces the next TryCreateInstance or TryCreateMonikerInstance
			// to rebuild them from the directory in use at that time.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		
		/// <summary>
		/// Gets the Xml localName to denote this DomainXmlSerializer when it is inlined in its owner element.
		/// </summary>
		public override global::System.String XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// This tag both opens the written element and is matched exactly on read, so
				// changing it stops existing design files from loading this connector.
				return "elementPropertyHasTypeConnector";
			}
		}
		
		/// <summary>
		/// Gets the Xml localName to denote this DomainXmlSerializer when it is a forward reference.
		/// </summary>
		public override global::System.String MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Empty because connectors cannot be referenced by moniker. An empty tag is also
				// never added to a moniker lookup table.
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Gets the Xml localName to denote this DomainXmlSerializer in a Moniker.
		/// </summary>
		public override global::System.String MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return string.Empty;
			}
		}
		
		// *********** Managed Serialization ***********
		
		/// <summary>
		/// Reads the Xml from <paramref name="reader"/>
		/// to construct a <see cref="ElementPropertyHasTypeConnector"/> instance.
		/// </summary>
		/// <param name="serializationContext">The <see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> to use.</param>
		/// <param name="element">The targeted <see cref="global::Microsoft.VisualStudio.Modeling.ModelElement"/> instance.</param>
		/// <param name="reader">
		/// <para>The Xml <see cref="global::System.Xml.XmlReader"/> to be read.</para>
		/// <para>
		/// Pre-condition: <paramref name="reader"/>.LocalName == <see cref="XmlTagName"/>
		/// </para>
		/// <para>
		/// Post-condition: <paramref name="reader"/>.NodeType == XmlNodeType.EndElement or
		/// <paramref name="reader"/>.IsEmptyElement == true
		/// </para>
		/// </param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(serializationContext, null));
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(element, null));
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(reader, null));
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			
			// Attributes must be read while the reader is still on the start tag. Moving to the
			// children first would lose them.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no children to walk. The final Skip below still moves past
				// it.
				if (!reader.IsEmptyElement)
				{
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					
					// Extension data is read before the known child elements, so it has to appear
					// first among the children.
					global::ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					
					// The loop runs while the reader sits on an element start and nothing has
					// failed. It ends at the parent's end tag, at end of file, or on the first
					// error.
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
					{
						
						this.ReadElements(serializationContext, element, reader);
						
						// If ReadElements leaves the reader on an element it did not consume, that
						// child is unknown. It is reported and skipped so the loop keeps going
						// instead of stopping.
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
						{
							global::ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			
			// This always runs, even after a failure, so that the postcondition holds and the
			// caller's reader lands past this element.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Inspects the given Xml <paramref name="reader"/> and
		/// tries to create a new instance of a <see cref="global::Microsoft.VisualStudio.Modeling.ModelElement"/>.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(serializationContext, null));
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(reader, null));
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(partition, null));
			if (partition == null) throw new global::System.ArgumentNullException("partition");
			
			global::Microsoft.VisualStudio.Modeling.ModelElement element = null;
			
			// Returns null, without touching the reader, when a previous step failed, at end of
			// file, or when the reader is not on an element start.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				// We need to instantiate the appropriate subclass or fail.
				string xmlName = reader.LocalName;
				// An exact match on this class's own tag creates the base connector directly. Any
				// other tag is looked up among the descendants.
				if (string.Compare(xmlName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// If we haven't constructed the hash to do Xml to Domain class lookups, do that now.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(this.derivedClasses, null));
					
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// A tag not found in the table gives null, so the caller can try other
					// serializers for that tag.
					if (this.derivedClasses.TryGetValue(xmlName, out derivedClass) && !object.ReferenceEquals(derivedClass, null))
					{
						// The descendant's serializer has to derive from this class for the call
						// below to work. A serializer of any other type yields null here, and the
						// following call would throw.
						ElementPropertyHasTypeConnectorSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ElementPropertyHasTypeConnectorSerializer;
						global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(derivedSerializer, null), "Cannot find serializer for " + derivedClass.Name + "!");
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			return element;
		}
		
		/// <summary>
		/// Constructs a <see cref="ElementPropertyHasTypeConnector"/> instance for the given XML.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Note that CreateInstance may assert in PreInitialize for DomainObjects with abstract properties.
			return new global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] {
					});
		}
		
		/// <summary>
		/// Constructs the <code>derivedClasses</code> xml element to <see cref="global::Microsoft.VisualStudio.Modeling.DomainClassInfo"/>. lookup table.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Should not call this unless necessary
			global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			
			// Uses the same culture-sensitive comparison as the direct tag check in
			// TryCreateInstance, so both paths match tags the same way.
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			// Lookup uses the connector's own class id. The assert message mentions ModelRoot, but
			// the class checked is this connector.
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedDomainClasses = domainClass.AllDescendants;	
			if (derivedDomainClasses != null)
			{
				// Build a hash by walking this DomainClass's descendents
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendantDomainClass in derivedDomainClasses)
				{
					// Only add concrete classes to the hash table
					global::System.Type implementationType = descendantDomainClass.ImplementationClass;
					// Abstract classes are left out because no instance of them can be created for
					// a tag.
					if (!implementationType.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendantDomainClass.Id);
						if (descendantSerializer != null)
						{
							string xmlTagName = descendantSerializer.XmlTagName;
							// Descendants whose serializer has no tag cannot appear in XML, so
							// they are not added.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two descendants sharing a tag trip the assert in debug builds.
								// Add would then throw, so tags must be unique across descendants.
								global::System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, descendantDomainClass);
							}
						}
					}
					else
					{
						// Cannot construct instances of abstract domain classes.
					}
				}
			}
		}
		
		// *********** Moniker Serialization ***********
		
		/// <summary>
		/// Inspects the given Xml <paramref name="reader"/> and
		/// tries to create a new instance of a <see cref="global::Microsoft.VisualStudio.Modeling.Moniker"/>.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(serializationContext, null));
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(reader, null));
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(sourceRolePlayer, null));
			// Unlike the other entry points, a moniker also needs the source role player, so null
			// is rejected here.
			if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(partition, null));
			if (partition == null) throw new global::System.ArgumentNullException("partition");
			
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				// We need to instantiate the appropriate subclass or fail.
				string xmlName = reader.LocalName;
				// MonikerTagName is empty, so this branch is taken only for an element with an
				// empty local name. Every other tag goes through the descendant table.
				if (string.Compare(xmlName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// If we haven't constructed the hash to do Xml to Domain class lookups, do that now.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(this.derivedClassMonikers, null));
					
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(xmlName, out derivedClass) && !object.ReferenceEquals(derivedClass, null))
					{
						ElementPropertyHasTypeConnectorSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ElementPropertyHasTypeConnectorSerializer;
						global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(derivedSerializer, null), "Cannot find serializer for " + derivedClass.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return moniker;
		}
		
		/// <summary>
		/// Constructs a <see cref="ElementPropertyHasTypeConnector"/> instance for the given XML.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Connectors have no moniker form, so only a descendant serializer that supports
			// monikers may create one.
			throw new global::System.NotSupportedException();
		}
		
		/// <summary>
		/// Constructs the <code>derivedClassMonikers</code> xml element to <see cref="global::Microsoft.VisualStudio.Modeling.Moniker"/>. lookup table.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Should not call this unless necessary
			global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedDomainClasses = domainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				// Build a hash by walking this DomainClass's descendants
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo descendantDomainClass in derivedDomainClasses)
				{
					// Unlike the element table, abstract descendants are not filtered out here,
					// because a moniker refers to an existing element rather than creating one.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendantDomainClass.Id);
					if (descendantSerializer != null)
					{
						string xmlTagName = descendantSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							global::System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(xmlTagName));
							this.derivedClassMonikers.Add(xmlTagName, descendantDomainClass);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the Xml for the element moniker to the given Xml <paramref name="writer"/>.
		/// </summary>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// A reference to a connector cannot be written. The error is recorded in the context
			// instead of being thrown, and nothing is written.
			global::ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ElementPropertyHasTypeConnector");
		}
		
		// *********** Shared Serialization ***********
		
		/// <summary>
		/// Writes the Xml for <paramref name="element"/> to
		/// the given Xml <paramref name="writer"/>.
		/// </summary>
		/// <param name="serializationContext">The <see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> to use.</param>
		/// <param name="element">The targeted <see cref="global::Microsoft.VisualStudio.Modeling.ModelElement"/> instance.</param>
		/// <param name="writer">The Xml <see cref="global::System.Xml.XmlWriter"/> to write to.</param>
		/// <param name="rootElementSettings">Not null if <paramref name="element"/> is being serialized as a root element.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(serializationContext, null));
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(element, null));
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(writer, null));
			if (writer == null) throw new global::System.ArgumentNullException("writer");
			
			// Only a root element carries the schema namespace and the namespace declarations. A
			// nested connector is written without a namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			
			// The version is written with four parts, for example 1.0.0.0. ToString(4) throws if
			// the stored version has fewer than four components.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			// Attributes have to be written before any child element, because an XmlWriter cannot
			// add attributes once content has started.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Extensions are written only for a root element, but Read always tries to read them,
			// so Read does not rely on them being present.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				global::ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			
			if (!serializationContext.Result.Failed)
			{
				// Write embedded elements for embedding relationship properties.
				this.WriteElements(serializationContext, element, writer);
			}
			
			// The end tag is always written, even after a failure, so the element stays balanced
			// for the writer.
			writer.WriteEndElement();
		}
		
		// *********** Shared Serialization ***********
		
		/// <summary>
		/// Computes and returns the xml qualified name of the element relative to the given element (containing) element.
		/// </summary>
		public override global::System.String CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(directory, null));
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(element, null));
			if (element == null) throw new global::System.ArgumentNullException("element");
			
			// NOTE: This code won't compile unless we are the DomainModel of the element.
			global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector realElement = element as global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector;
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(realElement, null), "Expecting an instance of ElementPropertyHasTypeConnector!");
			// A connector's name is taken from the element that embeds it. A connector with no
			// embedding element gets an empty name.
			global::Microsoft.VisualStudio.Modeling.ModelElement embeddingElement = global::Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(realElement);
			if (embeddingElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embeddingElementSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(embeddingElementSerializer, null), "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");
				return embeddingElementSerializer.CalculateQualifiedName(directory, embeddingElement);
			}
			return string.Empty;
		}
		
		public override global::System.String GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(directory, null));
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(element, null));
			if (element == null) throw new global::System.ArgumentNullException("element");
			
			// NOTE: This code won't compile unless we are the DomainModel of the element.
			global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector realElement = element as global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector;
			global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(realElement, null), "Expecting an instance of ElementPropertyHasTypeConnector!");
			// The moniker qualifier is resolved in the same way, through the embedding element's
			// serializer, and is empty when nothing embeds the connector.
			global::Microsoft.VisualStudio.Modeling.ModelElement embeddingElement = global::Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(realElement);
			if (embeddingElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embeddingElementSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(!object.ReferenceEquals(embeddingElementSerializer, null), "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");
				return embeddingElementSerializer.GetMonikerQualifier(directory, embeddingElement);
			}
			return string.Empty;
		}
	}
}
