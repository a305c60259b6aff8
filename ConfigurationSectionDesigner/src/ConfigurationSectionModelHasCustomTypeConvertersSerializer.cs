using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using System.Diagnostics;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// ConfigurationSectionModelHasCustomTypeConvertersSerializer serializes ConfigurationSectionModelHasCustomTypeConverters instance.
	/// </summary>
	public class ConfigurationSectionModelHasCustomTypeConvertersSerializer : DomainRelationshipXmlSerializer
	{
		#region Member variables
		/// <summary>
		/// Tag-name lookup of the non-abstract descendants of this relationship. It starts null, is
		/// built on first use and is cleared by Reset.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClasses = null;
		/// <summary>
		/// Moniker-tag lookup of the descendants of this relationship. It starts null, is built on
		/// first use and is cleared by Reset.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClassMonikers = null;
		#endregion

		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConfigurationSectionModelHasCustomTypeConvertersSerializer() {}
		#endregion

		#region Methods
		/// <summary>
		/// Clears any cached data for this serializer.
		/// </summary>
		public override void Reset()
		{
			// Both tables are cleared with the base state, so the next read builds them again from
			// the directory it is given.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the XML tag name of this serializer.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return  @"configurationSectionModelHasCustomTypeConverters";
			}
		}
		/// <summary>
		/// see <see cref="DomainRelationshipXmlSerializer.MonikerTagName"/> for more details.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// Empty because this relationship is never written as a moniker. The empty value
				// keeps it out of any derived moniker table, since empty tags are left out there.
				return String.Empty;
			}
		}
		/// <summary>
		/// see <see cref="DomainRelationshipXmlSerializer.MonikerAttributeName"/> for more details.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return String.Empty;
			}
		}
		#endregion

		#region Read
		/// <summary>
		/// Read the owning ConfigurationSection, as well as the target CustomTypeConverter from underlying XML file.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext to report error messages.</param>
		/// <param name="element">The ConfigurationSectionModelHasCustomTypeConverters element instance to be read.</param>
		/// <param name="reader">An XmlReader.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// read the properties of ConfigurationSectionModelHasCustomTypeConverters
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Once an earlier step has failed, nothing inside the element is read; the final Skip
			// still moves the reader past it.
			if (serializationContext.Result.Failed == false)
			{
				if (reader.IsEmptyElement == false)
				{
					// skip to first child
					SerializationUtilities.SkipToFirstChild(reader);

					// read extensions
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// read target CustomTypeConverter
					ReadTargetRolePlayer(serializationContext, element, reader);

					// read other information
					while (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						// ReadElements stops at the first element it does not consume. Reporting
						// and skipping that element here keeps the loop moving forward; without
						// the Skip the loop would keep landing on the same element.
						if (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element carries no nested CustomTypeConverter, so the link cannot
					// get its target role player; this is reported as a dangling relationship
					// instead of throwing.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, 
						"ConfigurationSectionModelHasCustomTypeConverters");
				}
			}
			// Runs on every path, including a failed result or an empty element, so the reader
			// always moves past this relationship element and the caller resumes at its next
			// sibling.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Read the target CustomTypeConverter part.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext to report erros.</param>
		/// <param name="element">The ConfigurationSectionModelHasCustomTypeConverters element to read into.</param>
		/// <param name="reader">An XmlReader.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			ModelElement instance = null;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(CustomTypeConverter.DomainClassId);

			Debug.Assert(serializer != null, "Cannot find serializer for CustomTypeConverter!");

			// The reader must be on an element node; end-of-file or the parent's end tag ends the
			// search.
			while (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element)
			{
				// Creation is attempted with the serializer registered for CustomTypeConverter, in
				// the partition of the link, so the converter belongs to the same partition as the
				// link.
				instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (instance != null)
				{
					// The target role is set before the converter's own Read runs, so the link is
					// complete while the converter's content is being read.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId, instance);
					// The serializer is looked up by the created instance's actual domain class,
					// which may be a subclass of CustomTypeConverter, so the content is read by
					// the serializer that matches that class.
					DomainClassXmlSerializer instanceSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);

					Debug.Assert(instanceSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");

					instanceSerializer.Read(serializationContext, instance, reader);
					// Only the first child element that yields a converter becomes the target. Any
					// later elements are left to the loop in Read, which passes them to
					// ReadElements and reports any it leaves unread.
					break;
				}
				// A child element that no CustomTypeConverter serializer can create is reported
				// and skipped, and the next sibling is tried, so stray elements ahead of the
				// target do not end the read.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			// Reached with a null instance when there are no more element nodes or the result has
			// failed before any converter was created. Either way the link stays without a target
			// and is reported as dangling.
			if (instance == null)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, 
					"ConfigurationSectionModelHasCustomTypeConverters");
			}
		}
		/// <summary>
		/// Read information and put in the relationship.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="element">The ConfigurationSectionModelHasCustomTypeConverters instance to be read into.</param>
		/// <param name="reader">An XmlReader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Try to create a ConfigurationSectionModelHasCustomTypeConverters instance from underlying XmlReader.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext to report error messages.</param>
		/// <param name="reader">An XmlReader.</param>
		/// <param name="partition">The partition to which the relationship belongs.</param>
		/// <returns>On success, return ConfigurationSectionModelHasCustomTypeConverters instance.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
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
		/// TryCreateDerivedInstance is similar to TryCreateInstance, but is only called by relationship DomainClassXmlSerializers.
		/// It will only attempt to create relationship instances with an XmlTag that is a derived element of the relationship. For
		/// example, if the relationship's XmlTag was "containment", TryCreateDerivedInstance would only be able to deserialize a
		/// relationship with XmlTag "allContainment" (an allContainment is a containment derived element).
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param> 
		/// <param name="reader">An XmlReader.</param>
		/// <param name="partition">The partition to which the relationship belongs.</param>
		/// <returns>On success, return ConfigurationSectionModelHasCustomTypeConverters, otherwise return null.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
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
		/// Initialize a ConfigurationSectionModelHasCustomTypeConverters instance from a underlying XmlReader.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext to report error messages.</param>
		/// <param name="reader">An XmlReader.</param>
		/// <param name="partition">The partition the ConfigurationSectionModelHasCustomTypeConverters instance to be added to.</param>
		/// <param name="derivedTypesOnly">Only create element links that are of a subtype of "ConfigurationSectionModelHasCustomTypeConverters".</param>
		/// <returns>A ConfigurationSectionModelHasCustomTypeConverters instance.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement instance = null;
			if (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// An exact tag match creates this relationship type only when derived types are
				// not restricted; TryCreateDerivedInstance passes true, so it never creates the
				// base type itself. Tags are compared with the current culture, the same comparer
				// used by the lookup table.
				if (derivedTypesOnly == false && String.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once, on first need, and kept until Reset clears it.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(derivedClasses != null);

					DomainClassInfo derivedClass = null;
					// A tag that matches no non-abstract descendant gives null, which tells the
					// caller this element is not a link of this type.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						ConfigurationSectionModelHasCustomTypeConvertersSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionModelHasCustomTypeConvertersSerializer;

						Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						// The derived serializer's CreateInstance is called so the link is created
						// as the derived class, not as this base relationship.
						instance = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Initialize a ConfigurationSectionModelHasCustomTypeConverters instance from a underlying XmlReader.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext to report error messages.</param>
		/// <param name="reader">An XmlReader.</param>
		/// <param name="partition">The partition the ConfigurationSectionModelHasCustomTypeConverters instance to be added to.</param>
		/// <returns>A ConfigurationSectionModelHasCustomTypeConverters instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both ends start as placeholders. The owning model is filled in by the caller, and
			// the converter is filled in by ReadTargetRolePlayer once the nested element is read.
			return new ConfigurationSectionModelHasCustomTypeConverters(partition, new RoleAssignment[]
				{
					RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId),
					RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId)
				}
				);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Keyed by XML tag name. Each non-abstract descendant with a non-empty tag adds one
			// entry; a duplicate tag fails the assert in debug builds, and Add then throws.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasCustomTypeConverters.DomainClassId);

			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> allDescendants = rootDomainClass.AllDescendants;

			if (allDescendants != null)
			{
				Type implementationClass;
				DomainClassXmlSerializer domainClassSerializer;
				string xmlTagName;

				foreach (DomainClassInfo domainClass in allDescendants)
				{
					implementationClass = domainClass.ImplementationClass;
					// Abstract classes are left out because no element can be created for them.
					if (!implementationClass.IsAbstract)
					{
						domainClassSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (domainClassSerializer != null)
						{
							xmlTagName = domainClassSerializer.XmlTagName;
							// A descendant whose serializer has a null or empty tag name cannot be
							// matched against XML, so it is not entered.
							if (!String.IsNullOrEmpty(xmlTagName))
							{
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, domainClass);
							}
						}
					}
				}
			}
		}
		#endregion

		#region TryCreateMonikerInstance
		/// <summary>
		/// Try to create moniker for ConfigurationSectionModelHasCustomTypeConverters instance with UnderlyingXmlReader.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param>
		/// <param name="reader">An Xml reader.</param>
		/// <param name="sourceRolePlayer">The source role player which is the owner of the relationship to be created.</param>
		/// <param name="relDomainClassId">The DomainClass id of the relationship.</param>
		/// <param name="partition">A partition.</param>
		/// <returns>On sucess, return a moniker to ConfigurationSectionModelHasCustomTypeConverters instance or valid null.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element)
			{
				// See if we have a direct match
				string localName = reader.LocalName;
				// This serializer's moniker tag is empty, so this branch is taken only for an
				// element whose local name is also empty.
				if (String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// If not, figure out if this may match a derived type and give it our best shot.
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						ConfigurationSectionModelHasCustomTypeConvertersSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionModelHasCustomTypeConvertersSerializer;
						Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// Only a derived type with a non-empty moniker tag reaches here. If that
						// serializer keeps this CreateMonikerInstance, it throws
						// NotSupportedException.
						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}
		/// <summary>
		/// Try to create a ConfigurationSectionModelHasCustomTypeConverters instance.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used to report error messages.</param>
		/// <param name="reader">An XmlReader.</param>
		/// <param name="sourceRolePlayer">The source role player which is the owner of the relationship to be created.</param>
		/// <param name="relDomainClassId">The DomainClass id of the relationship.</param>
		/// <param name="partition">A partition.</param>
		/// <returns>Throw notsupported exception since a generator wont support monikerized ConfigurationSectionModelHasCustomTypeConverters.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// References to this link are not supported, so no moniker is ever built for it.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Construct a look up table for all derived classes of ConfigurationSectionModelHasCustomTypeConverters
		/// </summary>
		/// <param name="serializationContext">The SerializationContext to report error messages.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Unlike the tag table, abstract descendants are not filtered out here; only a missing
			// serializer or an empty moniker tag leaves a class out.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasCustomTypeConverters.DomainClassId);

			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> allDescendants = rootDomainClass.AllDescendants;

			if (allDescendants != null)
			{
				DomainClassXmlSerializer domainClassSerializer;
				string monikerTagName;

				foreach (DomainClassInfo domainClass in allDescendants)
				{
					domainClassSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (domainClassSerializer != null)
					{
						monikerTagName = domainClassSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, domainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// WriteMoniker writes a "moniker" for this serializer's element. A moniker is a just a resolvable tag that points to the element.
		/// This method is called by this serializer's owner (the source role player of the owning relationship) in order to serialize
		/// a reference to the owner's element.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param>
		/// <param name="element">The target element (in ConfigurationSectionModelHasCustomTypeConverters case, it is almost always CustomTypeConverter).</param>
		/// <param name="writer">The XmlWriter.</param>
		/// <param name="sourceRolePlayer">The owner element (ConfigurationSectionModel in ConfigurationSectionModelHasCustomTypeConverters case).</param>
		/// <param name="relSerializer">The relationship serializer requesting the moniker, provided for access to serializationContext.</param>
		/// <remarks>
		/// ConfigurationSectionModelHasCustomTypeConverters cannot be monikerized, so this only reports an error.
		/// </remarks>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Only reports an error and writes nothing, so the output holds no reference to this
			// link.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionModelHasCustomTypeConverters");
		}
		#endregion

		#region Write
		/// <summary>
		/// This method should never be called because domain relationship ConfigurationSectionModelHasCustomTypeConverters
		/// should not be serialized. However, this method will have to be overriden to make the serializer code compile when the relationship
		/// does not allow root serialization, since it is never called
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="element"></param>
		/// <param name="writer"></param>
		/// <param name="rootElementSettings"></param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Direct writing of this relationship always throws.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Write domain properties of ConfigurationSectionModelHasCustomTypeConverters as Xml attributes.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="element">The ConfigurationSectionModelHasCustomTypeConverters instance to be serialized.</param>
		/// <param name="writer">An XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Write nested/embedded elements of ConfigurationSectionModelHasCustomTypeConverters.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext.</param>
		/// <param name="element">The parent element (ConfigurationSectionModelHasCustomTypeConverters) to be serialized.</param>
		/// <param name="writer">An XmlWriter.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion

		#region CalculateQualifiedName
		/// <summary>
		/// calculate the qualified name.
		/// </summary>
		/// <param name="directory">A DomainSerializerDirectory.</param>
		/// <param name="element">A ConfigurationSectionModelHasCustomTypeConverters instance.</param>
		/// <returns></returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			ConfigurationSectionModelHasCustomTypeConverters relationship = element as ConfigurationSectionModelHasCustomTypeConverters;

			Debug.Assert(relationship != null, "Expecting an instance of ConfigurationSectionModelHasCustomTypeConverters!");

			// The name comes from the owning ConfigurationSectionModel. A link without an owner
			// gives an empty string.
			ModelElement model = relationship.ConfigurationSectionModel;
			if (model != null)
			{
				DomainClassXmlSerializer modelSerializer = directory.GetSerializer(model.GetDomainClass().Id);

				Debug.Assert(modelSerializer != null, "Cannot find serializer for " + model.GetDomainClass().Name + "!");

				return modelSerializer.CalculateQualifiedName(directory, model);
			}
			return String.Empty;
		}
		#endregion

		#region Footprint methods
		/// <summary>
		/// Returns the moniker qualifier of the owning ConfigurationSectionModel, or string.Empty if there is none.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory.</param>
		/// <param name="element">The ConfigurationSectionModelHasCustomTypeConverters (relationship) instance to be serialized.</param>
		/// <returns>The owner's moniker qualifier, or string.Empty.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			ConfigurationSectionModelHasCustomTypeConverters relationship = element as ConfigurationSectionModelHasCustomTypeConverters;

			Debug.Assert(relationship != null, "Expecting an instance of ConfigurationSectionModelHasCustomTypeConverters!");

			// The qualifier comes from the owning model as well, so the link shares its owner's
			// qualifier, or is empty when there is no owner.
			ModelElement model = relationship.ConfigurationSectionModel;
			if (model != null)
			{
				DomainClassXmlSerializer modelSerializer = directory.GetSerializer(model.GetDomainClass().Id);

				Debug.Assert(modelSerializer != null, "Cannot find serializer for " + model.GetDomainClass().Name + "!");

				return modelSerializer.GetMonikerQualifier(directory, model);
			}
			return String.Empty;
		}
		/// <summary>
		/// Gets a boolean flag indicating whether serializer wants to serialize the element Id.
		/// </summary>
		/// <remarks>
		/// This flag is by default false.
		/// </remarks>
		public override bool SerializesId
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Gets a boolean flag indicating whether we want to serailize the fullform even if the parent element does not allow root serialization.
		/// </summary>
		/// <remarks>
		/// This flag is by default false.
		/// </remarks>
		public override bool UsesFullForm
		{
			get
			{
				return false;
			}
		}
		#endregion
	} //class ConfigurationSectionModelHasCustomTypeConvertersSerializer
} //namespace ConfigurationSectionDesigner
