using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializer for the link from a configuration section model to one of its configuration
	/// elements. It only reads the link. Writing the link on its own raises NotSupportedException,
	/// and writing it as a moniker reports an error.
	/// </summary>
	public class ConfigurationSectionModelHasConfigurationElementsSerializer : DomainRelationshipXmlSerializer
	{
		#region Constructor, Reset, XmlTagName, MonikerXmlTagName, MonikerAttributeName

		/// <summary>
		/// Maps an XML tag name to a non-abstract descendant domain class of this relationship. It
		/// is built on first lookup and dropped by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps a moniker tag name to a descendant domain class. Like derivedClasses, it is built
		/// lazily and dropped by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Constructor called by DomainXmlSerializerDirectory.
		/// </summary>
		public ConfigurationSectionModelHasConfigurationElementsSerializer()
			: base()
		{
		}

		/// <summary>
		/// Called by Directory.Reset().
		/// </summary>
		public override void Reset()
		{
			// The base state is reset before the caches are cleared, so the whole serializer
			// starts over together.
			base.Reset();
			// Setting the caches to null makes the next lookup rebuild them from the current
			// directory instead of reusing stale tag mappings.
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		/// <summary>
		/// The tag name for xml serialization of the element.
		/// 
		/// Note that abstract DomainClasses do not have XmlTagName.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "configurationSectionModelHasConfigurationElements"; }
		}

		/// <summary>
		/// The tag name for xml serialization of a Moniker.
		/// 
		/// Note that the tag name can be empty regardless of whether the DomainClass is 
		/// Monikerable or not. Likewise, the tag name can be non-empty even if the DomainClass 
		/// is not Monikerable.  The derived class must provide a non-empty name if and only if 
		/// it is Monikerable.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// The attribute used to store the qualifier strings in a Moniker xml.
		/// 
		/// Note that the attribute name can be empty regardless of whether the DomainClass is 
		/// Monikerable or not. Likewise, the attribute name can be non-empty even if the DomainClass 
		/// is not Monikerable.  The derived class must provide a non-empty name if and only if 
		/// it is Monikerable.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		#endregion

		#region Read

		/// <summary>
		/// Read the xml data into the element.  If the xml data does not have sufficient data to instantiate
		/// the element, ReportDanglingElement must be called to report an error.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Model element to deserialize into.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Each argument is asserted so debug builds stop at the caller, and also checked so
			// release builds throw ArgumentNullException.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Read the properties from the attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Check for errors.
			if (!serializationContext.Result.Failed)
			{
				// A self-closing link element has no child to hold the target role player. That
				// case goes to the else branch and is reported as a dangling relationship.
				if (reader.IsEmptyElement == false)
				{
					// Read to the first child just in case we don't have any attributes.
					// Note that this will also read the elements even if there is no first child.
					SerializationUtilities.SkipToFirstChild(reader);

					// Let the generated serialization helper deserialize extensions if there are any.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

			// The target role player is read before the remaining children. The first child
			// element that a BaseConfigurationType serializer recognises becomes the target.
			ReadTargetRolePlayer(serializationContext, element, reader);

			// Read all the child elements.
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// Recursively read
				this.ReadElements(serializationContext, element, reader);

				// Anything that ReadElements left behind at the element level is a child it did
				// not recognise.
				if (!serializationContext.Result.Failed && !reader.EOF )
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						// Unexpected elements
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						// Skipping the unrecognised element moves the reader forward, so the loop
						// cannot see the same node again and spin forever.
						SerializationUtilities.Skip(reader);
					}
				}
			}
				}
			else
			{
				// Reached for an empty link element, because no target could be read from it.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasConfigurationElements");
			}
		}
			// Move to the next element, if any
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read the target role player from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement to deserialize into.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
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

			// This stays null unless some child element produces an instance, and it is checked
			// after the loop to detect a dangling link.
			ModelElement newTarget = null;
			// The base serializer is used so that any tag naming BaseConfigurationType or one of
			// its derived classes can create the target.
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(BaseConfigurationType.DomainClassId);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for BaseConfigurationType!");

			// Elements that create no instance are reported and skipped until one matches. The
			// loop also ends at a failure, end of file or a non-element node.
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				newTarget = targetSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (newTarget != null)
				{
					// This replaces the target placeholder assigned in CreateInstance with the
					// element just created.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId, newTarget);

					// The serializer for the concrete class of the new target is looked up, not
					// the base one, so properties of the derived class are read too.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(newTarget.GetDomainClass().Id); 
					Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + newTarget.GetDomainClass().Name + "!");
					derivedSerializer.Read(serializationContext, newTarget, reader);

					// A link has exactly one target, so reading stops at the first match. Any
					// later children are handled by the caller's loop.
					break;
				}
				else
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}

			// No child produced a target before the loop ended, so the link has no target role
			// player.
			if (newTarget == null)
            {
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasConfigurationElements");
			}
		}

		/// <summary>
		/// Read a single attribute from the XmlReader and stores it in the element as a property.
		/// If ReadPropertyFromAttribute() returns null, Read() will abort all processing of the
		/// current XML element and its children.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement to deserialize into.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The relationship adds no attributes of its own, so only the base attributes are
			// read.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Read the target(s) from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement to deserialize into.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Read the properties from the elements
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Gets the appropriate serializer from the directory and calls TryCreateInstance() on
		/// the serializer if the serializer's XmlTagName matches the reader's LocalName.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader for deserialized.</param>
		/// <param name="partition">Partition to create this new instance in.</param>
		/// <returns>A new ModelElement instance with default values.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			// The partition is required because a new link is created inside it.
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			// Only consider non-derived DomainClasses
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Gets the appropriate serializer from the directory and calls TryCreateInstance() on
		/// the serializer if the serializer's XmlTagName matches the reader's LocalName.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader for deserialized.</param>
		/// <param name="partition">Partition to create this new instance in.</param>
		/// <returns>A new ElementLink instance with default values.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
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

			// The cast yields null if the created element is not an ElementLink.
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Used locally by two TryCreateInstance methods.
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="reader"></param>
		/// <param name="partition"></param>
		/// <param name="derivedTypesOnly">Returns the first derived domain class.</param>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// An exact tag match creates this class directly. Compare uses the current
				// culture, matching the comparer the lookup tables use.
				if (!derivedTypesOnly && string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Usual case. Notice that if I am a derived type, calling CreateInstance in this direct manner will result in an 
					// endless loop. Derived DomainClasses should return false on a call to InternalTryCreateInstance using 
					// derivedTypesOnly = false.
					retVal = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Generate the lookup table on demand
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					// The lookup table is never null after ConstructDerivedClassesLookupTable has
					// run, even when it holds no entries.
					Debug.Assert(this.derivedClasses != null);

					DomainClassInfo domainClass = null;
					// An unknown tag leaves retVal null, and callers treat null as "not this
					// serializer".
					if (derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						// We found a match
						ConfigurationSectionModelHasConfigurationElementsSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionModelHasConfigurationElementsSerializer;
						Debug.Assert(relationshipSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						// The derived class's own serializer creates the instance, so the concrete
						// relationship type is built.
						retVal = relationshipSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Creates a new instance using a class constructor as opposed to DomainXmlSerializer.CreateInstance().
		/// Default constructor assigns default values.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">Reader to deserialized from.</param>
		/// <param name="partition">Partition to insert instances into.</param>
		/// <returns>A new ModelElement instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both role players start as placeholders. ReadTargetRolePlayer later fills in the
			// BaseConfigurationType role.
			return new ConfigurationSectionModelHasConfigurationElements(partition, new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasConfigurationElements.ConfigurationSectionModelDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasConfigurationElements.BaseConfigurationTypeDomainRoleId) });
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);

			// The dictionary uses the same current-culture comparison as the tag compare in
			// InternalTryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasConfigurationElements.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// AllDescendants covers every level below this class, so grandchildren are registered
			// without recursion.
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derived in derivedDomainClasses)
				{
					Type implClass = derived.ImplementationClass;
						// Abstract classes cannot be instantiated from XML, so they get no tag.
						// Their descendants still appear in the same list.
						if (!implClass.IsAbstract)
						{
							DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
							if (derivedSerializer != null)
							{
								// Abstract derived DomainClass will return false here.
								string tagName = derivedSerializer.XmlTagName;
						// A descendant with no tag name cannot be matched against a reader, so it
						// is left out of the table.
						if (!String.IsNullOrEmpty(tagName))
						{
							// Should be no collision
							Debug.Assert(!derivedClasses.ContainsKey(tagName));
							// Add throws on a duplicate tag in release builds, where the assert
							// above does not run.
							derivedClasses.Add(tagName, derived);
						}
							}
						}
					else
					{
						// Continue to process. Derived DomainClasses may be non-abstract
					}
				}
			}
		}

		/// <summary>
		/// Gets the appropriate serializer from the directory and calls TryCreateInstance() on
		/// the serializer if the serializer's MonikerTagName matches the reader's LocalName.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader for deserialized.</param>
		/// <param name="sourceRolePlayer"></param>
		/// <param name="relDomainClassId"></param>
		/// <param name="partition">Partition to create this new instance in.</param>
		/// <returns>A new Moniker instance.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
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

			Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// MonikerTagName is empty and element nodes always have a non-empty local name, so
				// lookup falls through to the derived-moniker table.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Usual case
					retVal = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Generate the lookup table on demand
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(this.derivedClassMonikers != null);

					DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						// We found a match
						ConfigurationSectionModelHasConfigurationElementsSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionModelHasConfigurationElementsSerializer;
						Debug.Assert(relationshipSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						// If the derived serializer does not override CreateMonikerInstance,
						// reaching this line throws NotSupportedException.
						retVal = relationshipSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Creates a new Moniker for this ModelElement.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader for deserialized.</param>
		/// <param name="sourceRolePlayer">Not used in writing (and shouldn't be used in monikerization.</param>
		/// <param name="relDomainClassId"></param>
		/// <param name="partition">Partition to create this new instance in.</param>
		/// <returns>A new Moniker instance with default values.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This relationship has no moniker form, so every path that tries to create one ends
			// here.
			throw new NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);

			// Only descendants with a non-empty MonikerTagName get entries. Because this class
			// returns an empty name, it never registers itself.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasConfigurationElements.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derived in derivedDomainClasses)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
					if (derivedSerializer != null)
					{
						// Abstract derived DomainClass will return false here.
						string tagName = derivedSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(tagName))
						{
							// Should be no collision
							Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, derived);
						}
					}
				}
			}
		}

		#endregion

		#region Write

		/// <summary>
		/// Dump the contents of a single element as Monikers;
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter to write serialized data to.</param>
		/// <param name="sourceRolePlayer"></param>
		/// <param name="relSerializer"></param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This DomainRelationship cannot be monikerized.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionModelHasConfigurationElements");
		}

		/// <summary>
		/// Dump the contents of a single element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter to write serialized data to.</param>
		/// <param name="rootElementSettings">Root element settings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// A standalone write is not supported, so calling this always throws.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Dump the properties of a single element as xml attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter to write serialized data to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// No properties on this DomainRelationship.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Dump the role players of a single element as xml elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter to write serialized data to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Returns a string to be used as the key to crossreference this element
		/// when serializing references to this element.
		/// Corresponds to DomainXmlReader.GetReferenceKeyTargetType()
		/// </summary>
		/// <param name="directory">Directory to find other serializer with.</param>
		/// <param name="element">The ModelElement itself.</param>
		/// <returns></returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			ConfigurationSectionModelHasConfigurationElements relationship = element as ConfigurationSectionModelHasConfigurationElements;
			Debug.Assert(relationship != null, "Expecting an instance of ConfigurationSectionModelHasConfigurationElements!");

			// The qualified name is taken from the source model, so every link from the same model
			// gets the same key.
			ModelElement source = relationship.ConfigurationSectionModel;
			if (source != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(source.GetDomainClass().Id); 
				Debug.Assert(serializer != null, "Cannot find serializer for " + source.GetDomainClass().Name + "!");
				return serializer.CalculateQualifiedName(directory, source);
			}
			else
			{
				// A link with no source model has an empty qualified name.
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns the moniker qualifier of the source role player.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			ConfigurationSectionModelHasConfigurationElements relationship = element as ConfigurationSectionModelHasConfigurationElements;
			Debug.Assert(relationship != null, "Expecting an instance of ConfigurationSectionModelHasConfigurationElements!");

			// The qualifier is borrowed from the source model in the same way as the qualified
			// name. It is empty when there is no source.
			ModelElement source = relationship.ConfigurationSectionModel;
			if (source != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(source.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + source.GetDomainClass().Name + "!");
				return serializer.GetMonikerQualifier(directory, source);
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns False.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// Don't record the Id.
				return false;
			}
		}

		/// <summary>
		/// Returns False.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// Cannot assign qualifiers to serialize this element.
				return false;
			}
		}

		#endregion
	}
}
