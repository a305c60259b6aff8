namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer class

	/// <summary>
	/// Serializer ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer for DomainRelationship ConfigurationSectionPropertyHasConfigurationSectionConnector.
	/// </summary>
	public class ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShapeSerializer
	{
		
		#region Constructors

		/// <summary>
		/// ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer Constructor
		/// </summary>
		public ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer()
			: base()
		{
		}

		#endregion

		#region Fields

		/// <summary>
		/// This is the cache of all derived classes of ConfigurationSectionPropertyHasConfigurationSectionConnector, keyed by their XML tag.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// This is the cache of all derived classes of ConfigurationSectionPropertyHasConfigurationSectionConnector, keyed by their moniker tag.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Nested classes

		#endregion

		#region Reset
		
		/// <summary>
		/// Resets the serializer to its start state.
		/// </summary>
		public override void Reset()
		{
			// Dropping both tables makes them rebuild on the next lookup, so they are never reused
			// after a reset with another store or directory.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion

		#region XmlTagName property
		
		/// <summary>
		/// Returns the tag name to use for this serializer's element in the XML file.
		/// </summary>
		/// <returns>
		/// If implementing the <see cref="IConfigurationMonikerTagName" />
		/// interface, this string is used for an additional tag name to indentify the element in
		/// the XML file, and for monikerization in the XML file.
		/// </returns>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This name is both the element name that Write emits and the name
				// TryCreateInstance accepts. Changing it stops files saved with the old name from
				// loading as this link.
				return "configurationSectionPropertyHasConfigurationSectionConnector";
			}
		}
		#endregion

		#region MonikerTagName property
		
		/// <summary>
		/// Returns the tag name to use for this serializer's moniker in the XML file.
		/// </summary>
		/// <returns>
		/// The tag name to use for a monikerized reference to this element in the XML file.
		/// For elements that do not participate in being the target end of a role, return <see cref="string.Empty" />.
		/// </returns>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// An empty moniker tag means this link is never the target of a reference.
				// Derived-class moniker tables also skip empty tags.
				return string.Empty;
			}
		}
		#endregion

		#region MonikerAttributeName property
		
		/// <summary>
		/// Returns the name to use for the attribute on an element in the XML file that is used to
		/// indicate this relationship.
		/// </summary>
		/// <returns>
		/// The object's moniker name.  This provides a hint for optimal storage of the data, where the name of the
		/// enclosing element is not sufficient to indicate the purpose of this relationship.  If this
		/// serializer is not for a relationship where RolesDeclareDerivedOppositeMonikerName is True,
		/// return <see cref="string.Empty" />.
		/// </returns>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion


		#region Read()
		
		/// <summary>
		/// Used to read this class from Xml and assign its properties.
		/// </summary>
		/// <param name="serializationContext">The context to use for serialization.</param>
		/// <param name="element">The model element instance into which the resulting model element should be loaded.</param>
		/// <param name="reader">The XmlReader where the Xml for this element can be read.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Once reading the attributes has failed, no child content is read, and the element is
			// only skipped.
			if(!(serializationContext.Result.Failed))
			{
				if (!reader.IsEmptyElement)
				{
					// Reached only for a non-empty element. For an empty element such as <tag/>
					// there are no children to move to, and the final Skip alone moves past it.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// Extension data is read before the regular child elements, so it has to come
					// first among the children in the file.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Each pass lets ReadElements consume the child elements it knows. When it
					// stops on an element it did not take, that element is reported and skipped,
					// so an unknown child can never stall the loop. The loop ends on the first
					// failure, at end of file, or on a non-element node such as the closing tag.
					while (!(serializationContext.Result.Failed) && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!(serializationContext.Result.Failed) && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Always runs, even after a failure or an empty element, so the reader is moved past
			// this link's end tag and the caller continues with the next sibling instead of
			// rereading this element.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		#endregion

		#region TryCreateInstance
		/// <summary>
		/// An override of <see cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateInstance"/> which attempts to create an instance of this element in the given partition using the XML given.
		/// </summary>
		/// <param name="serializationContext">Current <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/>.</param>
		/// <param name="reader">The XmlReader for the XML used to create the element.</param>
		/// <param name="partition">The target partition to create the element within.</param>
		/// <returns>The instantiated element, or <see langword="null" /> if instantiation fails. If the instance is not able to instantiate the element successfully, it should widen its effort by delegating to any derived serializers via <see cref="Microsoft.VisualStudio.Modeling.SerializationDirectory.GetSerializer"/>.</returns>
        public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");

			global::Microsoft.VisualStudio.Modeling.ModelElement element = null;
	        if (!(serializationContext.Result.Failed) && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string tag = reader.LocalName;
				// The comparison is exact and culture-sensitive, not case-insensitive, so a tag
				// that differs only by case does not match and falls through to the derived-class
				// lookup.
				if (string.Compare(tag, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					// The tag matches, consume it.
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Tag mismatch indicates that maybe we're loading a partially generated DSL, and we've
					// encountered an element generated from this element's derived element.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					// After the lazy build the table exists, though it may be empty. An empty
					// table simply makes every mismatched tag return null.
					global::System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// An unknown tag is not reported here. The method returns null, and the caller
					// decides what to do with the element.
					if (this.derivedClasses.TryGetValue(tag, out derivedClass) && derivedClass != null)
					{
						// Found derived class.

						// This is qute inefficienct: The derived class's serializer may have to perform 
						// the same look-up we've gone through, on this tag, and on those besides.  
						ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer serializer = 
						serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer;
						// In a release build a missing or differently typed serializer leaves this
						// null, and the next call then throws NullReferenceException.
						global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						// CreateInstance is called directly on the derived serializer, not
						// TryCreateInstance, so the tag is not checked a second time.
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

        /// <summary>
		/// Creates a new ConfigurationSectionPropertyHasConfigurationSectionConnector in the specified Partition
		/// using properties from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">The current <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/>.</param>
		/// <param name="reader">The XmlReader used to read properties for the new instance.</param>
		/// <param name="partition">The target partition.</param>
		/// <returns>The newly created object.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The link is created with no property assignments. Its values come later from Read,
			// through the attributes and child elements.
			return new ConfigurationSectionPropertyHasConfigurationSectionConnector(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]
			{
			});
		}

		/// <summary>
		/// Returns a <see cref="System.Collections.Generic.Dictionary{String,DomainClassInfo}"/> 
		/// which maps "Xml tag" -> "DomainClassInfo" for the derived classes of <see cref="ConfigurationSectionPropertyHasConfigurationSectionConnector"/>.
		/// </summary>
		/// <param name="serializationContext">The current <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/>.</param>
		/// <param name="domainDataDirectory">A <see cref="Microsoft.VisualStudio.Modeling.DomainDataDirectory"/> instance.</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);
	
			// Keys use the same culture-sensitive comparison as the tag check in
			// TryCreateInstance, so a lookup finds exactly the tags that the comparison would
			// treat as equal.
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionPropertyHasConfigurationSectionConnector.DomainClassId);
			global::System.Diagnostics.Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = rootDomainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClasses)
				{
					System.Type derivedClassType = derivedClass.ImplementationClass;
					// Abstract classes are left out because an instance of them can never be
					// created from a tag.
					if (!derivedClassType.IsAbstract)
					{
						// A DomainClassXmlSerializer
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer;
				
						if (derivedSerializer != null)
						{
							string derivedTag = derivedSerializer.XmlTagName;
							// Serializers with a null or empty XML tag are not added, so the empty
							// string never becomes a key.
							if (!string.IsNullOrEmpty(derivedTag))
							{
								// Two derived classes with the same tag trip only this assert. In
								// a release build Add then throws ArgumentException.
								global::System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(derivedTag));
								this.derivedClasses.Add(derivedTag, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion

		#region TryDeserializeMoniker
		/// <summary>
		/// An override of <see cref="Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer.TryCreateMonikerInstance"/> which attempts to create an instance of a moniker in the given partition using the XML given. 
		/// This method also tries to load derived elements if the one it was called on fails.
		/// </summary>
		/// <param name="serializationContext">Current <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/>.</param>
		/// <param name="reader">The XmlReader for the XML used to create the moniker.</param>
		/// <param name="sourceRolePlayer">The source element in the relationship whose moniker is being deserialized.</param>
		/// <param name="relDomainClassId">The <see cref="System.Guid"/> of the relationship being deserialized.</param>
		/// <param name="partition">The target partition to create the moniker within.</param>
		/// <returns>The deserialized <see cref="Microsoft.VisualStudio.Modeling.Moniker"/> for the relationship.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");

			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!(serializationContext.Result.Failed) && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string tag = reader.LocalName;
				// MonikerTagName is always empty here, so an element name matches this branch only
				// if it is itself empty. In practice every tag goes to the derived-class table
				// below.
				if (string.Compare(tag, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					// The tag matches, consume it.
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Tag mismatch indicates that maybe we're loading a partially generated DSL, and we've
					// encountered an element generated from this element's derived element.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// A tag that is missing from the table, or maps to null, leaves the moniker
					// null, so the caller sees that nothing matched.
					if (this.derivedClassMonikers.TryGetValue(tag, out derivedClass) && derivedClass != null)
					{
						// Found derived class.

						// This is qute inefficienct: The derived class's serializer may have to perform 
						// the same look-up we've gone through, on this tag, and on those besides.  
						ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer serializer =
						serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionPropertyHasConfigurationSectionConnectorSerializer;
						global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						// The derived serializer runs its own CreateMonikerInstance. If that is
						// this type's implementation, it throws NotSupportedException.
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates a new Moniker in the specified Partition
		/// using properties from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">The current <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/>.</param>
		/// <param name="reader">The XmlReader used to read properties for the new instance.</param>
		/// <param name="sourceRolePlayer">The source element in the relationship whose moniker is being deserialized.</param>
		/// <param name="relDomainClassId">The <see cref="System.Guid"/> of the relationship being deserialized.</param>
		/// <param name="partition">The target partition.</param>
		/// <returns>The deserialized <see cref="Microsoft.VisualStudio.Modeling.Moniker"/> for the relationship.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// References to this link by moniker are not supported. Any path that reaches this
			// method, including the derived lookup in TryCreateMonikerInstance, throws
			// NotSupportedException instead of returning null.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Returns a <see cref="System.Collections.Generic.Dictionary{String,DomainClassInfo}"/> 
		/// which maps "Xml moniker tag" -> "DomainClassInfo" for the derived classes of <see cref="ConfigurationSectionPropertyHasConfigurationSectionConnector"/>.
		/// </summary>
		/// <param name="serializationContext">The current <see cref="Microsoft.VisualStudio.Modeling.SerializationContext"/>.</param>
		/// <param name="domainDataDirectory">A <see cref="Microsoft.VisualStudio.Modeling.DomainDataDirectory"/> instance.</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);

			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionPropertyHasConfigurationSectionConnector.DomainClassId);
			global::System.Diagnostics.Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = rootDomainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClasses)
				{
					// Unlike the element table, abstract classes are not filtered out here. Only
					// an empty moniker tag keeps a class out of this table.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string derivedTag = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedTag))
						{
							// Duplicate moniker tags trip only this assert. In a release build Add
							// then throws ArgumentException.
							global::System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedTag));
							this.derivedClassMonikers.Add(derivedTag, derivedClass);
						}
					}
				}
			}
		}
		#endregion

		#region WriteMoniker()
		/// <summary>
		/// Returns a moniker to this element based on the specified element and relationship.
		/// </summary>
		/// <remarks>
		/// <para>Is not typically needed by implementors, but provided to allow overriding the default
		/// behavior for a relationship's monkerization to writing the role monikers for both ends,
		/// such as for loop free or double link relationships.</para>
		/// </remarks>
		/// <param name="serializationContext">The context to use for serialization.</param>
		/// <param name="element">The element being monikerized.</param>
		/// <param name="writer">The XmlWriter where the Xml should be written.</param>
		/// <param name="sourceRolePlayer">The source end of the relationship for which to write the moniker.</param>
		/// <param name="relSerializer">The actual serializer that is getting used to serializer the given relationship.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// This link cannot be written as a reference. Nothing is written; only a serialization
			// message is recorded in the context.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionPropertyHasConfigurationSectionConnector");
		}
		#endregion


		#region Write()
		
		/// <summary>
		/// Used to write the element to the Xml.
		/// </summary>
		/// <param name="serializationContext">The context to use for serialization.</param>
		/// <param name="element">The model element that is being serialized.</param>
		/// <param name="writer">The XmlWriter where the Xml should be written.</param>
		/// <param name="rootElementSettings">Optional root element settings if this serializer is serializing the root element.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new global::System.ArgumentNullException("writer");

			// Write the start element in the target namespace when one is given
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// When a target namespace is given, the namespaces of the domain models are
				// declared on this element as well. This applies only when the link is written as
				// a root element.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			#region WritePropertiesAsAttributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			#endregion
			// Extensions are written only for a root element, while Read always tries to read
			// them. Files written without root settings therefore hold no extension block.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// WriteEndElement below runs even after a failure, so the start and end tags stay
			// balanced in the writer.
			if (!(serializationContext.Result.Failed))
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		#endregion

		#region CalculateQualifiedName()
		/// <summary>
		/// Calculate the value to use for the name attribute of the root element where this relationship appears in an xml config file.
		/// </summary>
		/// <param name="directory">Optimization - can avoid a store lookup somewhere.</param>
		/// <param name="element">The model element whose tag name is being calculated.</param>
		/// <returns>The calculated qualified name.</returns>
		/// <remarks>
		/// <para>The name is delegated to the serializer of the embedding element; if there is none,
		/// an empty string is returned.</para>
		/// </remarks>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			// In a release build a wrong element type gives null here. FindEmbeddingElement then
			// receives null.
			ConfigurationSectionPropertyHasConfigurationSectionConnector configurationSectionPropertyHasConfigurationSectionConnector = element as ConfigurationSectionPropertyHasConfigurationSectionConnector;
			global::System.Diagnostics.Debug.Assert(configurationSectionPropertyHasConfigurationSectionConnector != null, "Expecting an instance of ConfigurationSectionPropertyHasConfigurationSectionConnector!");

			// The qualified name comes from the element that embeds this link. A link that is not
			// embedded gets an empty name.
			global::Microsoft.VisualStudio.Modeling.ModelElement embeddingElement = global::Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(configurationSectionPropertyHasConfigurationSectionConnector);		
			if (embeddingElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(embeddingSerializer != null, "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");

				// This delegates up the embedding chain until some serializer produces a name.
				return embeddingSerializer.CalculateQualifiedName(directory, embeddingElement);
			}
			return string.Empty;
		}
		#endregion
		
		#region GetMonikerQualifier()
		/// <summary>
		/// Gets the moniker qualifier of the element, taken from the serializer of its embedding element.
		/// </summary>
		/// <param name="directory">The serializer directory.</param>
		/// <param name="element">The model element whose moniker qualifier is being calculated.</param>
		/// <returns>The moniker qualifier, or an empty string if the element has no embedding element.</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			ConfigurationSectionPropertyHasConfigurationSectionConnector configurationSectionPropertyHasConfigurationSectionConnector = element as ConfigurationSectionPropertyHasConfigurationSectionConnector;
			global::System.Diagnostics.Debug.Assert(configurationSectionPropertyHasConfigurationSectionConnector != null, "Expecting an instance of ConfigurationSectionPropertyHasConfigurationSectionConnector!");

			// The qualifier is resolved through the embedding element, in the same way as
			// CalculateQualifiedName, and is empty when there is no embedding element.
			global::Microsoft.VisualStudio.Modeling.ModelElement embeddingElement = global::Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(configurationSectionPropertyHasConfigurationSectionConnector);		
			if (embeddingElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(embeddingSerializer != null, "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");

				return embeddingSerializer.GetMonikerQualifier(directory, embeddingElement);
			}
			return string.Empty;
		}
		#endregion
	}
	
	#endregion

}
