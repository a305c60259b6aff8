using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionPropertyHasConfigurationSectionSerializer

	/// <summary>
	/// Serializer for the link between a ConfigurationSectionProperty and the ConfigurationSection it contains.
	/// The link is stored as a child of the property's element and names its section by moniker.
	/// It has no moniker of its own, carries no Id and cannot be written as a root element.
	/// </summary>
	public class ConfigurationSectionPropertyHasConfigurationSectionSerializer : DomainRelationshipXmlSerializer
	{
		#region Fields

		/// <summary>
		/// XML Serializer: DomainClass Id -> serializer
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// XML Serializer: Moniker -> DomainClass
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructors

		/// <summary>
		/// Create a new DomainRelationshipXmlSerializer for ConfigurationSectionPropertyHasConfigurationSection
		/// </summary>
		public ConfigurationSectionPropertyHasConfigurationSectionSerializer()
		{
		}
		
		#endregion
			
		#region Reset

		/// <summary>
		/// Work around the fact that xml serializiers may be cached globally. 
		/// Therefore we need to reset any degenerated part and get a clean state.
		/// </summary>
		public override void Reset()
		{
			// do base class
			base.Reset();

			// remove all entries in lookup tables
			this.derivedClasses = null;
			// Both lookup tables are built lazily on first use. Setting them to null here makes
			// the next read rebuild them from the current directory instead of reusing entries
			// from an earlier session.
			this.derivedClassMonikers = null;
		}

		#endregion

		#region Tag names

		/// <summary>
		/// XML tag name used for ConfigurationSectionPropertyHasConfigurationSection links.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// This tag is matched with a culture-sensitive comparison in
				// InternalTryCreateInstance. Renaming it makes links in files saved earlier come
				// through the derived-type path instead.
				return "configurationSectionPropertyHasConfigurationSection";
			}
		}

		/// <summary>
		/// ConfigurationSectionPropertyHasConfigurationSection links have no moniker tag.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// An empty moniker tag means no link of this exact type can be the target of a
				// moniker. The derived moniker table also skips serializers whose tag is empty, so
				// this class never appears in it.
				return string.Empty;
			}
		}

		/// <summary>
		/// ConfigurationSectionPropertyHasConfigurationSection links have no moniker attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		#endregion

		#region XML Serialization

		#region Reading

		#region Read

		/// <summary>
		/// Read this element from the Xml file.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// preconditions
			Debug.Assert(null != serializationContext);
			// These checks repeat the assertions so release builds also reject null arguments.
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != element);
			if (null == element) {
				throw new ArgumentNullException("element");
			}
			Debug.Assert(null != reader);
			if (null == reader) {
				throw new ArgumentNullException("reader");
			}


			// invoke logic to read properties
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// read child elements
			if (!serializationContext.Result.Failed) {
				// A self-closing link element has no child to name the section. The link is
				// reported as dangling instead of being resolved.
				if (!reader.IsEmptyElement) {
					// position on first child
					SerializationUtilities.SkipToFirstChild(reader);

					// Extension data is read before the role player. The section moniker is
					// therefore expected after any extension elements and before the other
					// children.
					ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// This consumes the first child that resolves to a section moniker. Only the
					// elements after it reach ReadElements.
					ReadTargetRolePlayer(serializationContext, element, reader);

					// call method to read nested elements
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
						// Each pass either consumes handled children or stops on one it does not
						// handle. The unexpected-element branch below then skips that child, so
						// the loop always advances.
						ReadElements(serializationContext, element, reader);

						// Validate that we are not still on an element that is valid for this 
						// element to load. If we are on a valid child for this element, but the 
						// child is not explicitly handled it will be skipped.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
							// The error is recorded in the context. Whether loading stops depends
							// on the severity the message helper assigns.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// This reader points to an element that is not handled by us, or any of our
							// parents. Skip thi entire element, and whatever it may have.
							SerializationUtilities.Skip(reader);
						}
					}
				} else {
					// We still need to try to load the RoleTargets by using their monikers
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionPropertyHasConfigurationSection");
				}
			}

			// position on next element to ensure progress is made
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read a role target moniker string from the xml file.
		/// </summary>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// preconditions
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != element);
			if (null == element) {
				throw new ArgumentNullException("element");
			}
			Debug.Assert(null != reader);
			if (null == reader) {
				throw new ArgumentNullException("reader");
			}


			// read the target element
			Moniker rolePlayerMoniker = null;

			// find the ConfigurationSection (target class) XML serializer
			DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(ConfigurationSection.DomainClassId);
			// The loop below calls through this serializer with no null check. A missing
			// serializer fails here under a debug build, and with a NullReferenceException
			// otherwise.
			Debug.Assert(null != rolePlayerSerializer, "Cannot find serializer for ConfigurationSection!");

			// skip over any unexpected markup
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				// The source role player passed in is this link's own ConfigurationSectionProperty. A
				// relative moniker is therefore scoped to that property's qualifier.
				rolePlayerMoniker = rolePlayerSerializer.TryCreateMonikerInstance(serializationContext,
					reader, ((ConfigurationSectionPropertyHasConfigurationSection) (element)).ConfigurationSectionProperty, ConfigurationSectionPropertyHasConfigurationSection.DomainClassId,
					element.Partition);
				// The first child that yields a moniker wins. Only the target role is set here;
				// the source role is filled by the element that owns this link.
				if (rolePlayerMoniker != null) {
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId, rolePlayerMoniker);
					// The moniker element is skipped before breaking, so the caller's loop starts
					// on the next sibling.
					SerializationUtilities.Skip(reader);
					break;
				}

				// Unexpected XML element found, report an error and skip over it
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				// Children that are not section monikers are reported and skipped one at a time
				// until one resolves or the elements run out.
				SerializationUtilities.Skip(reader);
			}

			// A null moniker also results when reading has already failed or the reader is at EOF.
			// In that case the link is reported as dangling, just as when no child resolved.
			if (rolePlayerMoniker == null) {
				// failed to load role targets via monikers
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionPropertyHasConfigurationSection");
			}
		}

		#endregion

		#region ReadPropertiesFromAttributes (..., element, reader) [hook]

		/// <summary>
		/// Read the serialized properties from attributes in the open Xml element identified by reader; Allow sub-class to do their thang
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// invoke base class method
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		#endregion

		#region ReadElements(..., element, reader) [hook]

		/// <summary>
		/// Read the serialized elements from child elements of the open Xml element identified by reader.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// invoke base class method
			base.ReadElements(serializationContext, element, reader);
		}

		#endregion

		#region ReadAlternate...: responsible for deserializing using XML Schema derived type from actual type
		/// <summary>
		/// Read the child elements and create an instance of ConfigurationSectionPropertyHasConfigurationSection.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.
		/// The Result field must be touched by this method.</param>
		/// <param name="reader">XmlReader that will read model element in.</param>
		/// <param name="partition">Partition where this instance should be created.</param>
		/// <returns>ModelElement created.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Override of generated code.")]
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// preconditions
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != reader);
			if (null == reader) {
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(null != partition);
			if (null == partition) {
				throw new ArgumentNullException("partition");
			}

			// Passing false allows the exact tag of this class as well as the tags of derived
			// classes.
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Read the child XML elements and create an instance derived from ConfigurationSectionPropertyHasConfigurationSection.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process</param>
		/// <param name="reader">XmlReader that will read model element in.</param>
		/// <param name="partition">Partition where this instance should be created.</param>
		/// <returns>ModelElement created.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Override of generated code.")]
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// preconditions
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != reader);
			if (null == reader) {
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(null != partition);
			if (null == partition) {
				throw new ArgumentNullException("partition");
			}

			// Passing true excludes this class's own tag, so only elements naming a concrete
			// derived link type are created. The cast yields null when nothing matched.
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Handle the creation of the instance.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			// Stays null when the context has failed, the reader is not on an element, or the tag
			// matches neither this class nor a registered derived class. Callers treat null as
			// "not mine".
			ModelElement element = null;

			// we make the assumption that we are already on an element,
			// otherwise we would'nt get here, and also assume that our current
			// context is correct.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				// LocalName ignores any namespace prefix, so tags are told apart by local name
				// only.
				string name = reader.LocalName;

				// is this root type, or do we need to derive from that?
				if (!derivedTypesOnly && string.Compare(name, this.XmlTagName, StringComparison.CurrentCulture) == 0) {
					// we are on a root, so serialize these guys and go
					element = this.CreateInstance(serializationContext, reader, partition);
				} else {
					// we need to try to find a derived type
					// look for all derived classes
					// Note: we can't do this in the constructor of the serializer, as its called too early
					//       and the directory might not be fully initialized with all the serializers!
					if (derivedClasses == null) {
						// The table is built on first use, when the directory holds every
						// serializer. It is cached on this instance until Reset.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(null != derivedClasses);

					// see if we can find and instantiate a derived type
					DomainClassInfo derivedClass = null;
					// Unknown tags fall through and leave element null rather than raising an
					// error.
					if (derivedClasses.TryGetValue(name, out derivedClass) && derivedClass != null) {
						// get serializer for this derived class
						ConfigurationSectionPropertyHasConfigurationSectionSerializer derivedSerializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionPropertyHasConfigurationSectionSerializer;
						// The cast requires each derived link's serializer to derive from this
						// one. Any other serializer gives null and fails on the next call.
						Debug.Assert(null != derivedSerializer, "Cannot find serializer for " + derivedClass.Name + "!");

						// use this serializer
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		#endregion

		#region CreateInstance

		/// <summary>
		/// Create a new link.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="reader">XmlReader that will read model element in.</param>
		/// <param name="partition">Partition where the link should be created.</param>
		/// <returns>New ConfigurationSectionPropertyHasConfigurationSection element link.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders. The target is set from the moniker in
			// ReadTargetRolePlayer, and the source is set by the ConfigurationSectionProperty being
			// loaded.
			// The link is created in the partition but is not yet connected to either role player.
			return new global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection(
				partition,
				new RoleAssignment[] {
					RoleAssignment.CreatePlaceholderRoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId),
					RoleAssignment.CreatePlaceholderRoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId)
				});
		}
		#endregion

		#region derivedClasses lookup table

		/// <summary>
		/// Contruct lookup table with all derived classes for ConfigurationSectionPropertyHasConfigurationSection that are
		/// serializable to an XML file.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="domainDataDirectory">Directory containing all domain model information.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// This is built only once per Reset. Calling it while the table exists would trip this
			// assertion and then rebuild the table.
			Debug.Assert(null == this.derivedClasses);

			// create lookup table
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// find class info for us
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionPropertyHasConfigurationSection.DomainClassId);
			// This table uses the same culture-sensitive comparison as the tag test in
			// InternalTryCreateInstance, so lookup and direct match agree.
			Debug.Assert(null != classInfo, "Cannot find DomainClassInfo for ModelRoot!");

			// find all children
			ReadOnlyCollection<DomainClassInfo> descendants = classInfo.AllDescendants;
			if (null != descendants) {
				foreach (DomainClassInfo info in descendants) {
					// find type for class info
					Type infoType = info.ImplementationClass;
					// Abstract descendants cannot be instantiated, so their tags are left out of
					// this table.
					if (!infoType.IsAbstract) {
						// Find serializer for this class
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(info.Id);
						if (null != derivedClassSerializer) {
							// get XmlTagName to use as key for lookup table.
							string tagName = derivedClassSerializer.XmlTagName;
							// Serializers with no tag name cannot be matched from XML and are left
							// out.
							if (!string.IsNullOrEmpty(tagName)) {
								// Two derived classes with the same tag trip the assertion in
								// debug builds. Dictionary.Add throws ArgumentException in either
								// build.
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, info);
							}
						}
					} else {
						// Skip abstract classes.
					}
				}
			}
		}
		#endregion

		#endregion

		#region Monikers

		#region TryCreateMonikerInstance
		#region TryCreateMonikerInstance and Create2 hooks: Used for deserialization of derived monikers
		/// <summary>
		/// Create a concrete type which is derived from ConfigurationSectionPropertyHasConfigurationSection.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="reader">XmlReader that will read model element in.</param>
		/// <returns>Moniker to the element that was created.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// preconditions
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != reader);
			if (null == reader) {
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(null != sourceRolePlayer);
			if (null == sourceRolePlayer) {
				throw new ArgumentNullException("sourceRolePlayer");
			}
			Debug.Assert(null != partition);
			if (null == partition) {
				throw new ArgumentNullException("partition");
			}

			// Stays null for any element that is not a registered derived moniker tag. The caller
			// then reports it as unexpected.
			Moniker result = null;

			// we make the assumption that we are already on an element,
			// otherwise we would'nt get here, and also assume that our current
			// context is correct.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				// An XML element always has a non-empty local name, and MonikerTagName is empty.
				// This comparison therefore never matches, and every lookup goes through the
				// derived table.
				string name = reader.LocalName;

				// is this root type, or do we need to derive from that?
				if (string.Compare(name, this.MonikerTagName, StringComparison.CurrentCulture) == 0) {
					// we are on a root, so serialize these guys and go
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				} else {
					// we need to try to find a derived type
					// look for all derived classes
					// Note: we can't do this in the constructor of the serializer, as its called too early
					//       and the directory might not be fully initialized with all the serializers!
					if (derivedClassMonikers == null) {
						// This is built lazily for the same reason as the class table: the
						// directory must already contain every serializer.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(null != derivedClassMonikers);

					// see if we can find and instantiate a derived type
					DomainClassInfo derivedClass = null;
					// Descendants are included here without the abstract check used for the class
					// table. Only those whose serializer declares a moniker tag are added.
					if (derivedClassMonikers.TryGetValue(name, out derivedClass) && derivedClass != null) {
						// get serializer for this derived class
						ConfigurationSectionPropertyHasConfigurationSectionSerializer derivedSerializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionPropertyHasConfigurationSectionSerializer;
						// As with instance creation, derived serializers must derive from this
						// class, or the cast yields null.
						Debug.Assert(null != derivedSerializer, "Cannot find serializer for " + derivedClass.Name + "!");

						// use this serializer
						result = derivedSerializer.CreateMonikerInstance(serializationContext, reader,
							sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Create a moniker to this relationship associating sourceRolePlayer to this element
		/// based on the moniker found in the XML data stream.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="reader">XmlReader that will read model element in.</param>
		/// <param name="sourceRolePlayer">ModelElement of the source role player. This is the element that owns the current instance being deserialized.</param>
		/// <param name="relDomainClassId">The domain class identifier for the role that sourceRolePlayer plays in this relationship</param>
		/// <returns>Moniker to the newly create element.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// it's not supported to make a forward reference to a ConfigurationSectionPropertyHasConfigurationSection relationship.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Construct lookup table with all monikers for ConfigurationSectionPropertyHasConfigurationSection that are
		/// serializable to an XML file.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="domainDataDirectory">Directory containing all domain model information.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Built once per Reset, the same as derivedClasses.
			Debug.Assert(null == this.derivedClassMonikers);

			// create lookup table
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// find class info for us
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionPropertyHasConfigurationSection.DomainClassId);
			Debug.Assert(null != classInfo, "Cannot find DomainClassInfo for ModelRoot!");

			// find all children
			ReadOnlyCollection<DomainClassInfo> descendants = classInfo.AllDescendants;
			if (null != descendants) {
				foreach (DomainClassInfo info in descendants) {
					// Find serializer for this class
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(info.Id);
					if (null != derivedClassSerializer) {
						// get moniker tag name to use as key for lookup table.
						string tagName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							// Add throws ArgumentException if two descendants share a moniker tag,
							// even in release builds.
							this.derivedClassMonikers.Add(tagName, info);
						}
					}
				}
			}
		}
		#endregion
		#endregion
		#region WriteMoniker

		/// <summary>
		/// Serialize an indirect type link using XML Schema Element Moniker syntax.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="element">ElementLink instance to write to the streamed output.</param>
		/// <param name="writer">XmlWriter that will write monikers to the XML file.</param>
		/// <param name="sourceRolePlayer">ModelElement that is the ConfigurationSectionProperty that owns the link being saved.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for ConfigurationSectionPropertyHasConfigurationSection</param>
		public override void WriteMoniker(SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			ModelElement sourceRolePlayer,
			DomainRelationshipXmlSerializer relSerializer)
		{
			// This link cannot be saved as a reference. The context receives an error message
			// instead of any XML being written.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionPropertyHasConfigurationSection");
		}
		#endregion
		#region CalculateQualifiedName

		/// <summary>
		/// Returns either a fully qualified moniker or a scoped moniker
		/// to the specified ConfigurationSectionPropertyHasConfigurationSection element.
		/// </summary>
		/// <param name="directory">All the XML Serializers.</param>
		/// <param name="element">Element to monikerize.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Preconditions
			Debug.Assert(null != directory);
			if (null == directory) {
				throw new ArgumentNullException("directory");
			}
			Debug.Assert(null != element);
			if (null == element) {
				throw new ArgumentNullException("element");
			}

			// A link's name is its source property's name. Links from the same property get the
			// same string, which is why Id and full form are not used to tell them apart.
			string linkMoniker;

			ConfigurationSectionPropertyHasConfigurationSection link = element as ConfigurationSectionPropertyHasConfigurationSection;
			Debug.Assert(null != link, "Expecting an instance of ConfigurationSectionPropertyHasConfigurationSection!");

			// A link whose source is not yet set, for example during loading, has no name and
			// yields an empty string.
			ModelElement source = link.ConfigurationSectionProperty;
			if (null != source) {
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(source.GetDomainClass().Id);
				Debug.Assert(null != sourceSerializer, "Cannot find serializer for " + source.GetDomainClass().Name + "!");
				// The source serializer decides the format. For example, a property named "P" with
				// qualifier "Q" might give "Q/P", and that is returned unchanged.
				linkMoniker = sourceSerializer.CalculateQualifiedName(directory, source);
			} else {
				linkMoniker = String.Empty;
			}

			// Still return a string for debugging
			return linkMoniker;
		}

		#endregion
		#region GetElementForMoniker

		/// <summary>
		/// Gets the qualifying section of a fully qualified moniker.
		/// </summary>
		/// <param name="directory">The directory in which to find the domain class serializers.</param>
		/// <param name="element">The ConfigurationSectionPropertyHasConfigurationSection for which the qualifier will be determined.</param>
		/// <returns>The qualifier as a string.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Preconditions
			Debug.Assert(null != directory);
			if (null == directory) {
				throw new ArgumentNullException("directory");
			}
			Debug.Assert(null != element);
			if (null == element) {
				throw new ArgumentNullException("element");
			}

			ConfigurationSectionPropertyHasConfigurationSection link = element as ConfigurationSectionPropertyHasConfigurationSection;
			Debug.Assert(null != link, "Expecting an instance of ConfigurationSectionPropertyHasConfigurationSection!");

			// The qualifier is borrowed from the source property, so links share their property's
			// scope.
			ModelElement source = link.ConfigurationSectionProperty;
			if (null != source) {
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(source.GetDomainClass().Id);
				Debug.Assert(null != sourceSerializer, "Cannot find serializer for " + source.GetDomainClass().Name + "!");
				return sourceSerializer.GetMonikerQualifier(directory, source);
			} else {
				// With no source, the qualifier is empty. Callers that join it with "/" would then
				// produce a string that starts with "/".
				return String.Empty;
			}
		}
		#endregion
		#region MonikerizeReference

		/// <summary>
		/// Converts a string moniker to a moniker using either the scope of the current roleplayer or
		/// ConfigurationSection.
		/// </summary>
		/// <remarks>
		/// Called when external code depends on getting a F.Q. Moniker from moniker.
		/// </remarks>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="sourceElement">A ConfigurationSectionProperty instance for which the monikerString will have context.</param>
		/// <param name="domainClassId">The ConfigurationSection domain class ID.</param>
		/// <param name="monikerString">A string recognized as either a F.Q. or scoped moniker to a ConfigurationSection.</param>
		/// <param name="store">Store containing the domain model being serialized.</param>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			// Preconditions
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != sourceElement);
			if (null == sourceElement) {
				throw new ArgumentNullException("sourceElement");
			}
			Debug.Assert(sourceElement is global::ConfigurationSectionDesigner.ConfigurationSectionProperty, "Expecting an instance of ConfigurationSectionProperty!");
			// An empty string is rejected with ArgumentNullException, the same as null.
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString)) {
				throw new ArgumentNullException("monikerString");
			}
			Debug.Assert(null != store);
			if (null == store) {
				throw new ArgumentNullException("store");
			}
			MonikerKey key = null;

			// A fully qualified string is used as is. Any other string is treated as relative to
			// the scope of the ConfigurationSectionProperty.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString)) {
				key = new MonikerKey(monikerString, ConfigurationSectionPropertyHasConfigurationSection.DomainClassId, domainClassId, store);
			} else {
				// convert .ConfigurationSection monikers to Fully Qualified moniker
				DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(null != rolePlayerSerializer, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");

				// The source property's qualifier supplies the missing scope. This mirrors
				// SerializeReference, which strips the same prefix on save.
				string qualifier = rolePlayerSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);

				// Relative names are rebuilt as "{qualifier}/{name}". For example, qualifier "A"
				// and moniker "B" give the key "A/B".
				key = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), ConfigurationSectionPropertyHasConfigurationSection.DomainClassId, domainClassId, store);
			}
			// The moniker is only a key here. It is resolved against the store later, and if it
			// cannot be found the link dangles.
			return new Moniker(key, store);
		}
		#endregion
		#region SerializeReference

		/// <summary>
		/// Returns either a fully qualified moniker or a scoped moniker
		/// to the specified ConfigurationSection for the specified ConfigurationSectionProperty.  If this
		/// ConfigurationSectionPropertyHasConfigurationSection relationship is serialized with an element
		/// and the target is included in the moniker, then even simple indirect relationships
		/// will have monikers.  Monikers are needed to disambiguate different elements.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="sourceElement">ConfigurationSectionProperty to which we reference.</param>
		/// <param name="targetElement">ConfigurationSection to which we reference.</param>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			// Preconditions
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != sourceElement);
			if (null == sourceElement) {
				throw new ArgumentNullException("sourceElement");
			}
			Debug.Assert(sourceElement is global::ConfigurationSectionDesigner.ConfigurationSectionProperty, "Expecting an instance of ConfigurationSectionProperty!");
			Debug.Assert(null != targetElement);
			if (null == targetElement) {
				throw new ArgumentNullException("targetElement");
			}
			Debug.Assert(targetElement is ConfigurationSection, "Expecting an instance of ConfigurationSection!");

			// find the serializers
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(null != targetSerializer, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");

			// This starts from the target's full name. It is shortened below only when the
			// shortened form can be restored by MonikerizeReference.
			string monikerString = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

			string targetQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// A target with no qualifier is always written in full.
			if (!String.IsNullOrEmpty(targetQualifier)) {
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(null != sourceSerializer, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");

				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The name is shortened only when the property and section share the same
				// qualifier. This is the scope MonikerizeReference prefixes when reading back.
				if (string.Compare(targetQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0) {
					// Substring assumes the full name begins with the qualifier and "/". For
					// example, qualifier "A" and name "A/B" give "B".
					Debug.Assert(monikerString.StartsWith(targetQualifier + "/", StringComparison.CurrentCulture));
					string relativeName = monikerString.Substring(targetQualifier.Length + 1);
					// If the remainder still looks fully qualified, reading it back would skip the
					// prefix, so the full name is kept. This keeps save and load symmetric.
					if (!SimpleMonikerResolver.IsFullyQualified(relativeName)) {
						monikerString = relativeName;
					}
				}
			}

			// A section in another scope is written with its full name. One in the same scope is
			// written with its name relative to that scope.
			return monikerString;
		}
		#endregion
		#endregion
		#region Writing

		#region Write

		/// <summary>
		/// Serializes an instance of ConfigurationSectionPropertyHasConfigurationSection.
		/// </summary>
		/// <remarks>
		/// Use this method by front-end code for serializing a ConfigurationSectionPropertyHasConfigurationSection that is already a root
		/// element and will not be monikerized later.
		/// </remarks>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="element">The element to serialize for Configuration_Section_Designer_DSL.Dsl.</param>
		/// <param name="writer">XmlWriter that will write the model element.</param>
		/// <param name="rootElementSettings">XmlRootAttribute that may be set.</param>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "serializationContext")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "element")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "writer")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "rootElementSettings")]
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// not supported, as we don't serialize the relationship as a root element
			throw new NotSupportedException();
		}
		#endregion

		#region WritePropertiesAsAttributes [hook]

		/// <summary>
		/// Write the serialized properties as attributes in the currently open Xml element.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="element">Saved instance of Configuration_Section_Designer_DSL.Dsl.</param>
		/// <param name="writer">XmlWriter that will write the model element.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// invoke base class method
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		#endregion

		#region WriteElements [hook]

		/// <summary>
		/// Write the serialized elements as sub-elements in the currently open XML element.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="element">Saved instance of Configuration_Section_Designer_DSL.Dsl.</param>
		/// <param name="writer">XmlWriter that will write the model element.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// invoke base class method
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion
		#endregion

		#endregion
	}
	#endregion
}
