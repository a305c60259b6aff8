namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	
	/// <summary>
	/// Serializer class for relationship domain class ConfigurationSectionGroupHasConfigurationSectionGroupProperties
	/// </summary>
	public class ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer : DomainRelationshipXmlSerializer {
		#region Deserialization methods

		/// <summary>
		/// Returns the XmlTagName for this domain class.
		/// If you need to change the XML tag name of this element you can override this property to supply a different one.
		/// </summary>
		public override string XmlTagName {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				// The element name read and written for this link; InternalTryCreateInstance
				// matches it exactly with current-culture comparison, so changing it stops
				// existing files from loading.
				return "configurationSectionGroupHasConfigurationSectionGroupProperties";
			}
		}

		/// <summary>
		/// Returns the MonikerTagName for this domain class.
		/// If you need to change the moniker tag name of this element you can override this property to supply a different one.
		/// If you choose not to have a separate moniker tag name then you should return the empty string (string.Empty).
		/// </summary>
		public override string MonikerTagName {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				// Empty because this relationship has no moniker form; TryCreateMonikerInstance
				// therefore matches only names in the derived-class table.
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns the MonikerAttributeName for this domain class.
		/// If you need to change the moniker attribute name of this element you can override this property to supply a different one.
		/// If you choose not to have a separate moniker attribute name then you should return the empty string (string.Empty).
		/// </summary>
		public override string MonikerAttributeName {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// Reads XML data into an element. This method is called by the framework when it resolves a moniker
		/// for the relationship and needs to load it.
		/// In an error free file this method is only called when resolving a moniker for an already existing
		/// element and there is a corresponding Write method that will have written the XML data being read.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="element">The ModelElement we are attempting to serialize the attributes, child elements and properties into.</param>
		/// <param name="reader">An opened XmlReader positioned at the initial data element.</param>
		/// <remarks>
		/// Implements the IsolatedSerializer.Read method.
		/// </remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			#region Check For Null Arguments
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");
			#endregion
			
			// Empty in this class, so nothing is read from the link's own attributes unless a
			// subclass overrides it.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
		
			// Once the context records a failure nothing more is read from this element; the skip
			// at the end still moves the reader past it.
			if (!serializationContext.Result.Failed) {
				// An empty link element has no child to become the property, so the link cannot be
				// completed and is reported as dangling instead of being read.
				if (!reader.IsEmptyElement) {
					SerializationUtilities.SkipToFirstChild(reader);
					// The property role player must be read first: ReadElements runs after it, so
					// anything read there can rely on the property already being attached to the
					// link.
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Process XML elements from properties belonging to this relationship
					while (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType)) {
						ReadElements(serializationContext, element, reader);
						
						// If we are still on the same element we need to skip it.  Only elements
						// that are supposed to be handled by a serializer should be left to us to
						// ignore.
						if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType)) {
							// ReadElements is empty here, so every element that follows the role
							// player lands in this branch, is reported as unexpected, and is
							// skipped.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping is what moves the reader forward; without it the loop would
							// stay on the same element forever.
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else {
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionGroupHasConfigurationSectionGroupProperties");
				}
			}
			
			// Runs on every path, including after a failure, so the reader always leaves this
			// link's whole XML element behind it and the caller resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads XML data into a target role rolePlayer element. This method is called in response to 
		/// the Read method.  This method can be overriden to provide a custom implementation for linking
		/// to the foreign reference element rather than scanning for any data that represents a
		/// ModelElement serialized as a child element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="element">A ModelElement we're attempting to serialize the attributes, child elements and properties into.</param>
		/// <param name="reader">An opened XmlReader positioned at the first child element for the given element.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			#region Check For Null Arguments
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");
			#endregion
			
			// This serializer does not derive from PathSerializer.
			ModelElement e = null;
			DomainClassXmlSerializer s = serializationContext.Directory.GetSerializer(ConfigurationSectionGroupProperty.DomainClassId);
			while (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType)) {
				// Any child the property serializer cannot create an instance from is reported and
				// skipped, and the next sibling is tried, so leading junk does not stop the link
				// from finding its property.
				e = s.TryCreateInstance(serializationContext, reader, element.Partition);
				if (e != null) {
					// No need to specially handle the relationship return value here,
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId, e);
					// Though the element exists it still needs the properties
					// and child elements read out of the XML file.
					DomainClassXmlSerializer srp = serializationContext.Directory.GetSerializer(((DomainObjectInfo)e.GetDomainClass()).Id);
					// Creating the instance only makes an empty element; its own serializer must
					// still read its attributes and children, and that read also moves the reader
					// past it.
					srp.Read(serializationContext, e, reader);
					// Only the first child that can be created becomes the property; any further
					// elements are left for the caller's loop in Read.
					break;
				}
				// Reached only when no instance was created, so the element is reported as
				// unexpected rather than silently dropped.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}

			// All's not well so dump information about the problem we had and skip the entire XML data element.
			if (e == null) {
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionGroupHasConfigurationSectionGroupProperties");
			}
		}
		
		/// <summary>
		/// Reads XML data into ModelElement element. This method is called in response to the 
		/// Read method.  This is a helper method which you should override if you have 
		/// attribute based properties that are on your domain class.  All property values
		/// that are XML data attributes will be read and passed to this method.  You should implement 
		/// this method to handle setting the appropriate value in the specified ModelElement 
		/// instance based on the value of the corrsponding property element in the XML data.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="element">A ModelElement we're attempting to serialize the attributes, child elements and properties into.</param>
		/// <param name="reader">An opened XmlReader positioned at the attribute you need to read the value for.</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
		}

		/// <summary>
		/// Reads XML data into ModelElement element. This method is called in response to the 
		/// Read method.  This is a helper method which you should override if you have 
		/// element based properties that are on your domain class.  All property values
		/// that are XML data elements will be read and passed to this method.  You should implement 
		/// this method to handle setting the appropriate value in the specified ModelElement 
		/// instance based on the value of the corrsponding property element in the XML data.
		/// This occurs after target rolePlayer reading so properties here will be available when
		/// processing target rolePlayer specific information.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="element">The ModelElement we are attempting to serialize the attributes, child elements and properties into.</param>
		/// <param name="reader">An opened XmlReader positioned at the element you need to read from.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
		}
		
		/// <summary>
		/// If we are given an xml element that we can deserialize, try to create
		/// an instance of the corresponding type of element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="reader">An opened XmlReader positioned at the element you need to deserialize from.</param>
		/// <param name="partition">The partition this element will be created in.</param>
		/// <returns>A newly instantiated ModelElement if it was possible to create it from the data, null otherwise.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		
		/// <summary>
		/// If we are given an xml element that represents this relationship or a derived relationship, try to create
		/// an instance of the corresponding type of relationship.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="reader">An opened XmlReader positioned at the element you need to deserialize from.</param>
		/// <param name="partition">The partition this element will be created in.</param>
		/// <returns>A newly instantiated ModelElement if it was possible to create it from the data, null otherwise.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// If we are given an xml element that we can deserialize, generate an uninitialized model element instance depending on the value of "derivedTypesOnly".
		/// If "derivedTypesOnly" is true then we are asking for a type that participates in derivation and that type must also not be abstract.
		/// If "derivedTypesOnly" then we are asking for the particular element itself that we need.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="reader">An opened XmlReader positioned at the element you need to deserialize from.</param>
		/// <param name="partition">The partition to create the new element in.</param>
		/// <param name="derivedTypesOnly">When true only model elements that participate in derivation and are not the base derivation type are ok, false indicates any type in our hierarchy.</param>
		/// <returns>A newly instantiated ModelElement if it was possible to create it from the data, null otherwise.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly) {
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType)) {
				string localName = reader.LocalName;
				// With derivedTypesOnly false, an exact match on this class's tag creates this
				// relationship itself; a call with it true always goes to the derived-class table,
				// so the base type can never be returned from TryCreateDerivedInstance.
				if (!derivedTypesOnly && 0 == string.Compare(localName, XmlTagName, StringComparison.CurrentCulture)) {
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else {
					// The table is built on first use and then kept for the life of this
					// serializer; domain classes added later are not picked up.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					DomainClassInfo derivedClass = null;
					// A tag that matches neither this class nor any derived class leaves element
					// null, and callers take null to mean the XML is not a link of this kind.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null) {
						// The serializer found for a derived class is used as this type; a
						// registered serializer of another type would make s null and the next
						// line throw.
						ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer s = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer;
						element = s.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		
		/// <summary>
		/// Generate a new element instance.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="reader">An opened XmlReader positioned at the element you need to deserialize from.</param>
		/// <param name="partition">The partition to create the new element in.</param>
		/// <returns>A newly instantiated ModelElement.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			Partition p = partition;
			// Both ends start as placeholders because neither role player is known while the
			// element is being created; Read fills in the property end later through
			// SetRolePlayer.
			RoleAssignment[] rolePlayers = new RoleAssignment[2];
			rolePlayers[0] = RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId);
			rolePlayers[1] = RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId);
			return new ConfigurationSectionGroupHasConfigurationSectionGroupProperties(p, rolePlayers);
		}

		// Derived class lookup dictionaries
		private Dictionary<string, DomainClassInfo> derivedClasses  = null;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers  = null;
		
		/// <summary>
		/// Construct the table that contains the mapping of XmlTagNames to serializers of derived classes.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="domainDataDirectory">The dsl's data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			// Tags are matched with the current culture, the same rule InternalTryCreateInstance
			// uses for this class's own tag.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> domainSubclasses = domainClass.AllDescendants;
			if (domainSubclasses != null) {
				foreach (DomainClassInfo dc in domainSubclasses) {
					Type t = dc.ImplementationClass;
					// Abstract classes are left out because they cannot be instantiated, so only
					// tags of types that can be created are found.
					if (!t.IsAbstract) {
						DomainClassXmlSerializer cs = serializationContext.Directory.GetSerializer(dc.Id);
						if (cs != null) {
							string name = cs.XmlTagName;
							// A derived serializer with no tag name cannot be matched from XML, so
							// it is left out. If two derived serializers return the same tag, Add
							// throws.
							if (!string.IsNullOrEmpty(name))
								this.derivedClasses.Add(name, dc);
						}
					}
				}
			}
		}
		#endregion

		#region Moniker methods

		/// <summary>
		/// If we are given an xml element that we can deserialize, try to create
		/// an instance of the corresponding type of moniker.
		/// This method calls the CreateMonikerInstance method.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="reader">An opened XmlReader positioned at the element representing the moniker.</param>
		/// <param name="sourceRolePlayer">
		/// The role player of the source role, on the opposite side from this serializer's relationship.
		/// That is, not ConfigurationSectionGroup.
		/// </param>
		/// <param name="relDomainClassId">
		/// An id for the relationship DomainClassInfo being serialized.
		/// ConfigurationSectionGroupHasConfigurationSectionGroupProperties.DomainClassId,
		/// or a derived type.
		/// </param>
		/// <param name="partition">The partition to create the new moniker in.</param>
		/// <returns>A newly created Moniker, or null if we are unable to create one appropriately.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null)
				throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType)) {
				string localName = reader.LocalName;
				// MonikerTagName is empty here, so this matches only an element whose local name
				// is empty; any real element name goes to the derived-class moniker table.
				if (0 == string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture)) {
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else {
					// Built once, like the creation table; unlike that table it keeps abstract
					// classes too, since only serializers with a non-empty moniker tag are added.
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null) {
						ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer s = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesSerializer;
						// This class's own CreateMonikerInstance throws NotSupportedException, so
						// a moniker is only produced when a derived serializer overrides it.
						moniker = s.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Create an instance of the Moniker that represents a relationship of this type.
		/// This method is used to support inlined relationship monikers.  If you are not using inlined
		/// relationship monikers then you can ignore this method.
		/// Implements the IsolatedSerializer.GetReferencedMoniker instance method.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="reader">An opened XmlReader positioned at the Mkr representing the Moniker.</param>
		/// <param name="sourceRolePlayer">The role player of the source role, on the opposite side from this serializer's relationship.  That is, not DomainClass.</param>
		/// <param name="relDomainClassId">An id for the relationship DomainClassInfo being serialized. DomainClass.DomainClassId, or a derived type.</param>
		/// <param name="partition">A partition to create the new Moniker in</param>
		/// <returns>An instance of Moniker for this relationship.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			// Links of this relationship are never written or read as monikers; WriteMoniker
			// reports an error instead of writing one.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Construct the table that contains the mapping of MonikerTagNames to serializers of derived classes.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="domainDataDirectory">The dsl's data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionGroupHasConfigurationSectionGroupProperties.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> domainSubclasses = domainClass.AllDescendants;
			if (domainSubclasses != null) {
				foreach (DomainClassInfo dc in domainSubclasses) {
					DomainClassXmlSerializer cs = serializationContext.Directory.GetSerializer(dc.Id);
					if (cs != null) {
						string monikerName = cs.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerName))
							this.derivedClassMonikers.Add(monikerName, dc);
					}
				}
			}
		}
		#endregion

		#region Serialization methods

		/// <summary>
		/// Writes element as a MkrTagName element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="element">The ModelElement instance we're serializing a moniker for.</param>
		/// <param name="writer">An opened XmlWriter positioned at the start of the data item.</param>
		/// <param name="sourceRolePlayer">
		/// The role player of the source role, on the opposite side from this serializer's relationship.
		/// That is, not ConfigurationSectionGroup.
		/// </param>
		/// <param name="relSerializer">
		/// The DomainRelationshipXmlSerializer, this will be our derived relationship type if required.
		/// </param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
			// Nothing is written; the error is recorded in the serialization context, so a save
			// that tries to write a moniker for this link reports a failure.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionGroupHasConfigurationSectionGroupProperties");
		}

		/// <summary>
		/// Implements IsolatedSerializer.Write instance method.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="element">The ModelElement we're serializing the attributes, child elements and properties of.</param>
		/// <param name="writer">An opened XmlWriter positioned at the start of the data item.</param>
		/// <param name="rootElementSettings">Specify an extra attribute and namespace to include at the root element level.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
			// Writing is left to the serializer of the owning element, not done through this
			// method, so calling it always throws.
			throw new NotSupportedException();
		}

		/// <summary>
		/// WriteProperties gets called right after the element start and before the target role rolePlayer.
		/// You can override/overshadow this method if your domain class has properties that
		/// you want to serialize as attributes to the Xml element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="element">A ModelElement we're attempting to serialize the attributes, child elements and properties of.</param>
		/// <param name="writer">An opened XmlWriter positioned at the start of the data item.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
		}
		
		/// <summary>
		/// Override this method if your domain class has properties that are to be serialized as elements.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext that contains error and persistence name information.</param>
		/// <param name="element">A ModelElement we're attempting to serialize the attributes, child elements and properties of.</param>
		/// <param name="writer">An opened XmlWriter positioned at the start of the data item.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
		}

		#endregion
		
		/// <summary>
		/// Calculates a fully qualified name for this element and all its related 
		/// elements.
		/// </summary>
		/// <param name="directory">The serializer directory we're using to find serializers.</param>
		/// <param name="element">The ModelElement we're calculating a fully qualified name for.</param>
		/// <returns>A string representing the fully qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
			#region Check For Null Arguments
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion
			
			// The cast gives null for any other element type, and the next line would then throw
			// NullReferenceException rather than ArgumentException.
			ConfigurationSectionGroupHasConfigurationSectionGroupProperties sourceRolePlayer = element as ConfigurationSectionGroupHasConfigurationSectionGroupProperties;
			
			// The link takes its qualified name from the section group at the other end, so the
			// link and its group always share the same name.
			ModelElement targetRolePlayer = sourceRolePlayer.ConfigurationSectionGroup;
			if (targetRolePlayer != null) {
				DomainClassXmlSerializer serializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return serializer.CalculateQualifiedName(directory, targetRolePlayer);
			}

			// A link with no section group yet, such as one still holding placeholder roles, has
			// an empty qualified name.
			return string.Empty;
		}
		
		/// <summary>
		/// Implements IsolatedSerializer.GetMonikerQualifier
		/// </summary>
		/// <param name="directory">The serializer directory we're using to find serializers.</param>
		/// <param name="element">The ModelElement we're calculating a MonikerQualifier for.</param>
		/// <returns>A string representing the qualifying name attribute or attributes.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
			#region Check For Null Arguments
			if (directory == null)
				throw new ArgumentNullException("directory");
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion
			
			// As in CalculateQualifiedName, an element of any other type makes this null and the
			// next line throws.
			ConfigurationSectionGroupHasConfigurationSectionGroupProperties sourceRolePlayer = element as ConfigurationSectionGroupHasConfigurationSectionGroupProperties;

			// The moniker qualifier is taken from the section group, so links have no qualifier of
			// their own apart from their group's.
			ModelElement targetRolePlayer = sourceRolePlayer.ConfigurationSectionGroup;
			if (targetRolePlayer != null) {
				DomainClassXmlSerializer serializer = directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
				return serializer.GetMonikerQualifier(directory, targetRolePlayer);
			}

			// With no section group attached there is nothing to qualify by, so an empty qualifier
			// is returned.
			return string.Empty;
		}
		
		/// <summary>
		/// When true this creation serializer always needs the name of the model element 
		/// serialized with the element type name.
		/// Implements the IsolatedSerializer.SerializesId property.
		/// </summary>
		public override bool SerializesId {
			// No id is written for the link; it is rebuilt from its position under the section
			// group and the property element it contains.
			get { return false; }
		}
		
		/// <summary>
		/// When true this creation serializer always serializes its qualified name.
		/// Implements the IsolatedSerializer.UsesFullForm property.
		/// </summary>
		public override bool UsesFullForm {
			// False, so the short form is used and the link is not written with its full qualified
			// name.
			get { return false; }
		}
	}

}
