using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializer ConfigurationSectionModelHasTypeDefinitionsSerializer for DomainRelationship ConfigurationSectionModelHasTypeDefinitions.
	/// Relationship properties are serialized/deserialized in the same ways as entity properties; RolePlayers are serialized/deserialized as inner XML
	/// tags, not as attributes (they are possibly multiple instances of roleplayer)
	/// </summary>
	public class ConfigurationSectionModelHasTypeDefinitionsSerializer : DomainRelationshipXmlSerializer
	{
		// Serializer fields:
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// ConfigurationSectionModelHasTypeDefinitionsSerializer Constructor.
		/// </summary>
		public ConfigurationSectionModelHasTypeDefinitionsSerializer()
		{}

		/// <summary>
		/// Serializer Reset. This method makes sure the state of the serializer is appropriate for being used to read a new model file.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both caches makes the lookup tables rebuild against the directory in use
			// for the next file.
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		/// <summary>
		/// Xml Tag name.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// This tag is what existing saved files contain. Changing it stops those files
				// from loading, and the same value feeds the lookup of derived tags.
				return "configurationSectionModelHasTypeDefinitions"; 
			}
		}

		/// <summary>
		/// Moniker Serialization Element Tag Name.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// Because an element's local name is never empty, TryCreateMonikerInstance never
				// matches this class's own moniker tag and only tries derived moniker tags.
				return string.Empty; 
			}
		}

		/// <summary>
		/// Serialization Name (used for xml attributes/elements serialized in their short forms).
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				// Empty, because this link is never written in short form.
				return string.Empty; 
			}
		}

		/// <summary>
		/// Read Element Tag. This is the main worker method for deserialization.
		/// If your extension needs to save data, you can save it to SerializationContext.SerializationStateDictionary
		/// by using SerializationContextUtilities.GetSerializationState. If your extension is stateful,you can clear its cached state in Reset
		/// and move initialization from the constructor into InitialInitialize method.
		/// </summary>
		/// <param name="serializationContext">Serialization context (use to report errors, expose data to serialization extensions, etc).</param>
		/// <param name="element">Element into which to deserialize xml.</param>
		/// <param name="reader">XmlReader from which to deserialize xml.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader/*!*/ reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			#region read XML attributes
			// Attributes are read first, since the reader leaves the start tag once the children
			// are read.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			#endregion
			// After an attribute error the children are not read at all. The final Skip still
			// moves the reader past the whole element.
			if (!serializationContext.Result.Failed)
			{
				#region read inner XML elements
				if (!reader.IsEmptyElement)
				{
					#region skip to the first node
					// skip to the first child node
					SerializationUtilities.SkipToFirstChild(reader);
					#endregion
					#region read first to custom data node if it exists
					// Extension data is read before the target role player, so in the XML it has
					// to come before the TypeDefinition element to be recognized here.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					#endregion

					#region read target roleplayer
					// The target role player must be read before the loop below.
					// ReadTargetRolePlayer consumes the first recognized TypeDefinition child, and
					// the loop then treats any remaining children as property elements or reports
					// them as unexpected.
					ReadTargetRolePlayer(serializationContext, element, reader);
					#endregion
	
					// The loop ends at the parent's end tag, at end of file, or as soon as any
					// error has been recorded in the result.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						#region If we didn't read because the XmlNode was unrecognized, generate an unexpected XmlNode error and just skip the node.
						// If ReadElements consumed nothing, the reader is still on the same
						// element. Without this report and skip, the loop would never advance.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
						#endregion
					}
				}
				else
				{
					// An empty element has no child from which a TypeDefinition can be created.
					// The link keeps its placeholder target and is reported as dangling.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasTypeDefinitions");
				}
				#endregion
			}
			// This skip runs on every path, including after a failure and for an empty element, so
			// the caller always finds the reader past this element's end tag. Removing it would
			// leave the caller positioned inside the element.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read target roleplayer. We use abstract base class DomainClassXmlSerializer to serialize/deserialize the roleplayer.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Element into which to deserialize xml.</param> 
		/// <param name="reader">XmlReader from which to deserialize xml.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader/*!*/ reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			ModelElement target = null;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(TypeDefinition.DomainClassId);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for TypeDefinition!");
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// This yields null when the tag is neither TypeDefinition's nor that of a
				// registered non-abstract subclass.
				target = targetSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (target != null)
				{
					// This replaces the placeholder target assigned in CreateInstance with the
					// element just created.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId, target);
					// The serializer is looked up again for the created element's actual class,
					// which may be a subclass of TypeDefinition with properties of its own.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, target, reader);
					// Only the first recognized TypeDefinition becomes the target. Any later
					// sibling elements are left for the loop in Read.
					break;
				}

				#region If we didn't read because the XmlNode was unrecognized, generate an unexpected XmlNode error and just skip the node.
				if( target == null)
				{
					// An unrecognized element that comes before the target is reported and
					// skipped, and the search continues with the next sibling.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
				#endregion
			}
			// Reached when the children ran out, or an error was recorded, before any
			// TypeDefinition was created.
			if (target == null)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasTypeDefinitions");
			}
		}
		
		/// <summary>
		/// Reads attributes representing properties. Subclasses are required to call this method into the non-abstract classes in order for the serializer to recognize properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context (use to report errors, expose data to serialization extensions, etc).</param>
		/// <param name="element">Element into which to deserialize xml.</param>
		/// <param name="reader">XmlReader from which to deserialize xml.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader/*!*/ reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}       

		/// <summary>
		/// Default core behavior for reading unrecognized element tags  Subclasses are required to call this method into the non-abstract classes in order for the serializer to deserialize any subelements.
		/// </summary>
		/// <param name="serializationContext">Serialization context (use to report errors, expose data to serialization extensions, etc).</param>
		/// <param name="element">Element into which to deserialize xml.</param>
		/// <param name="reader">XmlReader from which to deserialize xml.</param> 			
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader/*!*/ reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}       
        
		/// <summary>
		/// Attempts to create an instance of this element or a subclass of it from the name passed in.
		/// Throws with a warning if an instance cannot be created. If the class this
		/// is being called on is abstract or if there is no type registered for the current element localname and namespace, it
		/// throws and does not create an instance of this element. In this case it tries to create an instance for derived
		/// types, which throws with a warning if an instance cannot be created.
		/// This method is suitable for using on the superclass on an inheritance hierarchy to create an instance of the
		/// proper class based on the xml tag.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>ModelElement.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader/*!*/ reader, Partition/*!*/ partition)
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
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Attempts to create an instance of the derived types from the name passed in.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>ElementLink.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader/*!*/ reader, Partition/*!*/ partition)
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
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Attempts to create an instance of this element or a subclass of it from the name passed in.
		/// If <paramref name="derivedTypesOnly"/> is false(i.e. unconditional): Throws with a warning if an instance cannot be created. 
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param>
		/// <param name="derivedTypesOnly">True - Attempts to create an instance of the derived: <see cref="TryCreateDerivedInstance"/> types. </param>
		/// <returns>ModelElement.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader/*!*/ reader, Partition/*!*/ partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{                
				string localName = reader.LocalName;
				// With derivedTypesOnly set, this class's own tag is never matched, so
				// TryCreateDerivedInstance can only produce subclasses. The comparison uses the
				// current culture, as does the lookup table.
				if (!derivedTypesOnly && String.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);                    
				}
				else
				{
					// The table is built lazily, once per file, because Reset sets it back to
					// null.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// An unknown tag leaves the result null, and the caller decides how to report
					// it.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						ConfigurationSectionModelHasTypeDefinitionsSerializer derivedSerializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionModelHasTypeDefinitionsSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Do work of creating instance and add relationship role assignment.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param> 
		/// <returns>ModelElement.</returns> 
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader/*!*/ reader, Partition/*!*/ partition)
		{
			// Both roles start as placeholders so the link can exist before its role players are
			// known. The TypeDefinition side is filled in by ReadTargetRolePlayer.
			return new ConfigurationSectionModelHasTypeDefinitions(partition,
				new RoleAssignment[]{RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasTypeDefinitions.ConfigurationSectionModelDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasTypeDefinitions.TypeDefinitionDomainRoleId)});
		}

		/// <summary>
		/// Constructs the derived classes lookup table.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// The comparer uses the current culture so lookups agree with the String.Compare used
			// for this class's own tag.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass =  domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasTypeDefinitions.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					Type type = descendant.ImplementationClass;
					// Abstract descendants are left out because no instance can be created from
					// their tag.
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (serializer != null)
						{						
							string tagName = serializer.XmlTagName;
							// A descendant whose serializer has no tag name cannot be matched, so
							// it is not registered.
							if (!String.IsNullOrEmpty(tagName))
							{
								// A duplicate tag makes Add throw in every build. The assert only
								// gives a clearer message in debug builds.
								Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, descendant);
							}
						}
					}
				}
			}
		}

		#region Moniker Element Serialization
		/// <summary>
		/// Attempts to create an instance of this element or a subclass of it from the name passed in.
		/// Throws with a warning if an instance cannot be created. If the class this
		/// is being called on is abstract or if there is no type registered for the current element localname and namespace, it
		/// throws and does not create an instance of this element. In this case it tries to create an instance for derived
		/// types, which throws with a warning if an instance cannot be created.
		/// This method is suitable for using on the superclass on an inheritance hierarchy to create an instance of the
		/// proper class based on the xml tag.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader.</param> 	
		/// <param name="sourceRolePlayer">Role player on the source side of the relationship.</param>
		/// <param name="relDomainClassId">Relationship id.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>Moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader/*!*/ reader, ModelElement/*!*/ sourceRolePlayer, Guid relDomainClassId, Partition/*!*/ partition)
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
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{                
				string localName = reader.LocalName;
				if (String.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						ConfigurationSectionModelHasTypeDefinitionsSerializer derivedSerializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionModelHasTypeDefinitionsSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Do work of creating instance and add relationship role assignment.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader.</param> 		
		/// <param name="sourceRolePlayer">Role player on the source side of the relationship.</param>
		/// <param name="relDomainClassId">Relationship id.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>Moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader/*!*/ reader, ModelElement/*!*/ sourceRolePlayer, Guid relDomainClassId, Partition/*!*/ partition)
		{ 
			// This link cannot be created from a moniker. It is only ever read as a contained
			// element.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs the derived classes lookup table.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// This table is keyed by moniker tag names, using the same culture-sensitive
			// comparison as the element table.
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass =  domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasTypeDefinitions.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{						
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{							
						string tagName = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, descendant);
						}
					}
				}
			}
		}

		#region Write moniker in non-root context
		/// <summary>
		/// Append a serialized moniker to the given XmlWriter. Here we override the default implementation.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element into which to deserialize xml.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="sourceRolePlayer">Role player on the source side of the relationship.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement/*!*/ element, XmlWriter/*!*/ writer, ModelElement/*!*/ sourceRolePlayer, DomainRelationshipXmlSerializer/*!*/ relSerializer)
		{
			// Instead of writing anything, this records an error in the context, so no XML is
			// produced for a reference to this link.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionModelHasTypeDefinitions");
		}
		#endregion

		/// <summary>
		/// Serialize an element in a root (non-contained) context.Here we override the default implementation, because the ConfigurationSectionModelHasTypeDefinitions is a contained relationship.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element into which to deserialize xml.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="rootElementSettings">RootElementSettings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement/*!*/ element, XmlWriter/*!*/ writer, RootElementSettings rootElementSettings)
		{
			// The link is only written nested under its model's element, never as a root.
			throw new NotSupportedException();
		}
		#endregion

		#region Write methods
		/// <summary>
		/// Append a serialized element (subclass of DomainRelationship) to the given XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element into which to serialize xml.</param>
		/// <param name="writer">XmlWriter into which to serialize xml.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter/*!*/ writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		 
		/// <summary>
		/// Serialize an element (subclass of DomainRelationship, it has inner xml tags).
		/// If you override this method, your extension needs to save data in the SerializationStateDictionary or to clean up its cached state in Reset. 
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element into which to serialize xml.</param>
		/// <param name="writer">XmlWriter into which to serialize xml.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter/*!*/ writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion

		#region Qualified name
		/// <summary>
		/// Calculates the qualified name of the DomainRelationship using the source role player's qualified name if it exists.
		/// We never use ourselves to store qualified names. Returns empty string if no qualified
		/// name exists and this relationship should not be serialized.
		/// </summary>
		/// <param name="directory"><see cref="DomainXmlSerializerDirectory"/>.</param>
		/// <param name="element">ModelElement.</param>
		/// <returns>String.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory/*!*/ directory, ModelElement/*!*/ element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			ConfigurationSectionModelHasTypeDefinitions instance = element as ConfigurationSectionModelHasTypeDefinitions;
			Debug.Assert(instance != null, "Expecting an instance of ConfigurationSectionModelHasTypeDefinitions!");
			// The name is taken from the source ConfigurationSectionModel. An empty string means
			// there is no source, and the link should not be serialized.
			ModelElement source = instance.ConfigurationSectionModel;
			if (source != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(source.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + source.GetDomainClass().Name + "!");
				return serializer.CalculateQualifiedName(directory, source);
			}
			return string.Empty;
		}
		#endregion

		#region Moniker Attributes
		/// <summary>
		/// Retrieves the qualification on the moniker, which should be the serialized representation of the source role player.
		/// </summary>
		/// <param name="directory"><see cref="DomainXmlSerializerDirectory"/>.</param>
		/// <param name="element">Element.</param>
		/// <returns>Qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory/*!*/ directory, ModelElement/*!*/ element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			ConfigurationSectionModelHasTypeDefinitions instance = element as ConfigurationSectionModelHasTypeDefinitions;
			Debug.Assert(instance != null, "Expecting an instance of ConfigurationSectionModelHasTypeDefinitions!");
			// As with the qualified name, the qualifier comes from the source model, or is empty
			// when there is none.
			ModelElement source = instance.ConfigurationSectionModel;
			if (source != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(source.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + source.GetDomainClass().Name + "!");
				return serializer.GetMonikerQualifier(directory, source);
			}
			return String.Empty;
		}
		#endregion

		#region Do-part query / settings

		/// <summary>
		/// True if this serialized element can contain an Id attribute.
		/// </summary>
		public override bool SerializesId
		{
			// No Id attribute is written for this link, and none is expected when reading.
			get { return false; }
		}

		/// <summary>
		/// Returns true if the XML of this element uses the "full form".
		/// </summary>
		public override bool UsesFullForm
		{
			// False, so the link is written in short form.
			get { return false; }
		}
		#endregion
	}
}
