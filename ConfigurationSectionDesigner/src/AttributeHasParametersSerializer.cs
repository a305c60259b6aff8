namespace ConfigurationSectionDesigner
{
	using Microsoft.VisualStudio.Modeling;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Drawing.Design;
	using System.IO;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Xml;

	/// <summary>
	/// Loads the link between a custom attribute and its parameter from the model's XML file. The
	/// link is stored as an "attributeHasParameters" element whose first usable child is the
	/// parameter itself. Writing the link on its own is not supported: Write throws, and
	/// WriteMoniker only reports an error.
	/// </summary>
	public class AttributeHasParametersSerializer : DomainRelationshipXmlSerializer
	{
		#region Fields

		/// <summary>
		/// Maps the XML tag name of each concrete derived relationship to its domain class. It is
		/// null until first needed.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of derived relationships to their domain classes, and is built
		/// lazily like derivedClasses.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion // Fields

		#region Constructor, Resetting

		/// <summary>
		/// Initializes a new instance of <see cref="AttributeHasParametersSerializer"/> class.
		/// </summary>
		public AttributeHasParametersSerializer()
			: base()
		{
		}

		/// <summary>
		/// Resetting this serializer.
		/// </summary>
		public override void Reset()
		{
			// Clearing both tables forces them to be rebuilt from the current directory on the
			// next read.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion // Constructor, Resetting
		#region Properties

		/// <summary>
		/// The xml tag used to serialize an element for this class.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// This tag must match the element name in the file exactly, including case, for
				// TryCreateInstance to recognise it.
				return "attributeHasParameters";
			}
		}

		#region Monikers

		/// <summary>
		/// The xml tag used to serialize/deserialize a moniker for this class, or empty string if not supported.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// The xml attribute used to serialize/deserialize the moniker string for this class, or empty string if not supported.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		#endregion // Monikers

		#endregion // Properties
		#region ReadMethods

		/// <summary>
		/// Reads serialized data for an instance of <see cref="AttributeHasParameters"/>.
		/// </summary>
		/// <remarks>
		/// Caller must have verified reader is currently positioned on an element corresponding to this class
		/// (check reader.LocalName and reader.NamespaceURI)
		/// and that element != null in case a new instance is created by the factory.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">If non-null, then populate this element instance. Otherwise a new instance is created using the factory and populated.</param>
		/// <param name="reader">Xml reader to read serialized data from.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="reader"/> or <paramref name="element"/> parameter cannot be null.</exception>
		/// <exception cref="System.Xml.XmlException">Xml content of the reader does not comply with the underlying serialization information</exception>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Once the context has failed, no child content is read; only the final Skip runs.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// This moves the reader onto the first child so the role-player loop starts on
					// an element and not on whitespace or the end tag.
					SerializationUtilities.SkipToFirstChild(reader);
					// Extension data is read before the role player, so it must appear first among
					// the children.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The target role player has to be read before ReadElements. The first
					// acceptable child element becomes the parameter, so any other content placed
					// before it would be reported as unexpected rather than read.
					ReadTargetRolePlayer(serializationContext, element, reader);
					// After the parameter, any remaining elements go to ReadElements. Whatever it
					// leaves unconsumed is reported and skipped, so every pass moves the reader
					// forward and the loop always ends.
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element has no children, so it can hold no parameter. The link is
					// reported as dangling rather than created with an unset target role.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "AttributeHasParameters");
				}
			}
			// Make sure reader is positioned on the last node consumed by this read call.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the target role player of the relationship.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element used to read the serialized properties.</param>
		/// <param name="reader">Xml reader to read serialized data from.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="reader"/> or <paramref name="element"/> parameter cannot be null.</exception>
		/// <exception cref="System.Xml.XmlException">Xml content of the reader does not comply with the underlying serialization information</exception>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			ModelElement rolePlayer = null;
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(AttributeParameter.DomainClassId);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for AttributeParameter!");
			// Child elements that the parameter serializer cannot turn into an instance are
			// reported and skipped one at a time. Only the first one that succeeds is used, and
			// the loop breaks straight after it. Any later parameter-like elements are left for
			// the loop in Read, which reports them as unexpected.
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				rolePlayer = targetRolePlayerSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (rolePlayer != null)
				{
					AttributeHasParameters relInstance = element as AttributeHasParameters;
					// The role is assigned before the parameter's own content is read. This way
					// the parameter is already linked to this relationship while its attributes
					// and children are loaded.
					DomainRoleInfo.SetRolePlayer(relInstance, AttributeHasParameters.AttributeParameterDomainRoleId, rolePlayer);

					// This looks up the serializer of the instance's actual domain class rather
					// than reusing targetRolePlayerSerializer. TryCreateInstance may have produced
					// a derived class whose serializer reads extra data.
					DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
					Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
					rolePlayerSerializer.Read(serializationContext, rolePlayer, reader);
					break;
				}
				else
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// Reaching here with rolePlayer still null means the child list ran out, hit a
			// non-element node, or the context failed before any parameter was created. In every
			// such case the link has no target.
			if (rolePlayer == null)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "AttributeHasParameters");
			}
		} // ReadTargetRolePlayer

		/// <summary>
		/// Reads serialized data attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element used to read the serialized properties.</param>
		/// <param name="reader">Xml reader to read serialized data from.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="reader"/> or <paramref name="element"/> parameter cannot be null.</exception>
		/// <exception cref="System.Xml.XmlException">Xml content of the reader does not comply with the underlying serialization information</exception>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Reads serialized child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element used to read the serialized properties.</param>
		/// <param name="reader">Xml reader to read serialized data from.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="reader"/> or <paramref name="element"/> parameter cannot be null.</exception>
		/// <exception cref="System.Xml.XmlException">Xml content of the reader does not comply with the underlying serialization information</exception>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Tries to create and read an instance of the class from the current state of the reader,
		/// within the provided serialization context.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to read serialized data from.</param>
		/// <param name="partition">Partition in which this instance is to be created</param>
		/// <returns>An instance of the domain class on success, or null otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="reader"/> or <paramref name="partition"/> parameter cannot be null.</exception>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			return InternalTryCreateInstance(serializationContext, reader, partition, /*derivedTypesOnly*/ false);
		} // TryCreateInstance

		/// <summary>
		/// Checks if the current xml element can be deserialized as an instance of a domain class derived from <see cref="AttributeHasParameters"/>,
		/// and if it can then it delegates deserialization of the element to the serializer of the appropriate domain class.
		/// Otherwise it returns null.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to read serialized data from.</param>
		/// <param name="partition">Partition in which this instance is to be created</param>
		/// <returns>An instance of the domain class on success, or null otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="reader"/> or <paramref name="partition"/> parameter cannot be null.</exception>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			// Only derived classes are considered here; the result is narrowed to ElementLink and
			// is null if nothing matched.
			return InternalTryCreateInstance(serializationContext, reader, partition, /*derivedTypesOnly*/ true) as ElementLink;
		}

		/// <summary>
		/// Tries to create and read an instance of the class from the current state of the reader,
		/// within the provided serialization context.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to read serialized data from.</param>
		/// <param name="partition">Partition in which this instance is to be created.</param>
		/// <param name="derivedTypesOnly">If true, then this instance is only used to find derived types, don't check this class.</param>
		/// <returns>An instance of the domain class on success, or null otherwise.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// The tag name is compared with a culture-sensitive, case-sensitive comparison.
				// The lookup table uses the same comparer, so matching behaves the same on both
				// paths. When derivedTypesOnly is set, this class's own tag is ignored and only
				// derived tags can match.
				if (!derivedTypesOnly && (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0))
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built on first use and kept until Reset. It depends on
					// the directory's serializers, so it must be rebuilt whenever those change.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					if (derivedClasses.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						// The "as" cast yields null if a derived class's serializer does not
						// derive from this serializer. Only the assert guards the call that
						// follows.
						AttributeHasParametersSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as AttributeHasParametersSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Creates an instance of the domain class within the given partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Accessor for element attributes and also the source of child elements.</param>
		/// <param name="partition">Partition in which the instance is to be created.</param>
		/// <returns>Instance of <see cref="AttributeHasParameters"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="reader"/> or <paramref name="partition"/> parameter cannot be null.</exception>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders. The attribute role is expected to be supplied by
			// the surrounding load, and the parameter role is filled in by ReadTargetRolePlayer.
			return new AttributeHasParameters(partition, RoleAssignment.CreatePlaceholderRoleAssignment(AttributeHasParameters.AttributeDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(AttributeHasParameters.AttributeParameterDomainRoleId));
		}

		/// <summary>
		/// Constructs the derived classes lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Keys are XML tag names compared with the current culture, to match the lookup in
			// InternalTryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo myClass = domainDataDirectory.GetDomainClass(AttributeHasParameters.DomainClassId);
			Debug.Assert(myClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = myClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo domainClass in allDerivedClasses)
				{
					Type derivedType = domainClass.ImplementationClass;
					// Abstract classes get no entry because no instance of them can be created
					// from a tag.
					if (!derivedType.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (derivedSerializer != null)
						{
							string derivedTagName = derivedSerializer.XmlTagName;
							// Classes whose serializer has no tag name cannot be matched from XML,
							// so they are left out.
							if (!string.IsNullOrEmpty(derivedTagName))
							{
								// Two derived classes with the same tag name would make Add throw
								// ArgumentException in builds where the assert is compiled out.
								Debug.Assert(!derivedClasses.ContainsKey(derivedTagName));
								derivedClasses.Add(derivedTagName, domainClass);
							}
						}
					}
					else
					{
						// Don't add entries for abstract domain classes, the TryCreateDerivedInstance
						// method should never be called for abstract classes.
					}
				}
			}
		}

		/// <summary>
		/// Searches the attributes and child elements of the reader to find property values needed
		/// to load the exact instance of the domain specialization class
		/// (derived from <see cref="AttributeHasParameters"/>) referred to by the moniker,
		/// and then delegates the code gen instance moniker loading to the serializer of the
		/// appropriate domain specialization class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to read serialized data from.</param>
		/// <param name="sourceRolePlayer">Source role player of the moniker.</param>
		/// <param name="relDomainClassId">Domain class Id for the relationship.</param>
		/// <param name="partition">Partition in which this instance is to be created.</param>
		/// <returns>A moniker which can resolve to an instance of the domain class based on the input state of the reader.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="reader"/>, <paramref name="sourceRolePlayer"/> or <paramref name="partition"/> parameter cannot be null.</exception>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// MonikerTagName is empty, and an element's local name is never empty. The
				// comparison therefore never matches, and only the derived-class table can produce
				// a moniker.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						AttributeHasParametersSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as AttributeHasParametersSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// This method will never get called because the <see cref="MonikerTagName"/> property is returning empty string,
		/// which means no support for serializing/deserializing of monikers.
		/// Creates an instance of the moniker for this domain relationship for the given code generated class member,
		/// from the current state of the reader, with the given partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Accessor for moniker attributes and for the xml representation of the source role player.</param>
		/// <param name="sourceRolePlayer">Source role player of the moniker.</param>
		/// <param name="relDomainClassId">Domain class Id for the relationship.</param>
		/// <param name="partition">Partition in which the instance is to be created.</param>
		/// <returns>Instance of the moniker.</returns>
		/// <exception cref="NotSupportedException">Always throws this exception. The method will never be called by deserialization engine because the 'MonikerTagName' property returns empty string.</exception>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This throws because the relationship defines no moniker form of its own. Moniker
			// creation is reachable only through derived serializers.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs the derived classes monikers lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo myClass = domainDataDirectory.GetDomainClass(AttributeHasParameters.DomainClassId);
			Debug.Assert(myClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = myClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo domainClass in allDerivedClasses)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;
						// Derived classes whose serializers also return an empty moniker tag are
						// skipped, so the table may end up empty.
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							derivedClassMonikers.Add(derivedMonikerTagName, domainClass);
						}
					}
				}
			}
		}
		#endregion // ReadMethods
		#region WriteMethods

		/// <summary>
		/// Element and moniker serialization is not supported for the <see cref="AttributeHasParameters"/> domain relationship
		///  (a custom serializer can provide serialization support).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Never used, because no serialization.</param>
		/// <param name="writer">Never used, because no serialization.</param>
		/// <param name="sourceRolePlayer">Never used, because no serialization.</param>
		/// <param name="relSerializer">Never used, because no serialization.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This reports a serialization message instead of throwing, so saving continues and
			// the problem is recorded in the context's result.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "AttributeHasParameters");
		}

		/// <summary>
		/// This method will be never called because <see cref="SerializesId"/> is false.
		/// Element and moniker serialization is not supported for the <see cref="AttributeHasParameters"/> domain relationship
		/// (a custom serializer can provide serialization support). All the relevant state should be serialized
		/// in the code generated class for which this serializer is also generated.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Never used, because no serialization.</param>
		/// <param name="writer">Never used, because no serialization.</param>
		/// <param name="rootElementSettings">Never used, because no serialization.</param>
		/// <exception cref="NotSupportedException">Always throws this exception. The method will never be called by serialization engine because the 'SerializeId' property returns false.</exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// SerializesId is false, and writing this link by itself is not supported.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Writes custom attributes for an instance of <see cref="AttributeHasParameters"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An instance of <see cref="AttributeHasParameters"/> type.</param>
		/// <param name="writer">Xml writer to write serialized data to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="writer"/> or <paramref name="element"/> parameter cannot be null.</exception>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes child xml elements for an instance of <see cref="AttributeHasParameters"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">An instance of <see cref="AttributeHasParameters"/> type.</param>
		/// <param name="writer">Xml writer to write serialized data to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="serializationContext"/>, <paramref name="writer"/> or <paramref name="element"/> parameter cannot be null.</exception>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Calculates the instance qualified name based on the property values of a code generated instance instance.
		/// Called from the deserialization framework when a moniker has failed to resolve and then qualified
		/// name needs to be calculated for the dangling moniker serialized property.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">An instance of generated domain class.</param>
		/// <returns>String qualified name.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="directory"/> or <paramref name="element"/> parameter cannot be null.</exception>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			AttributeHasParameters relInstance = element as AttributeHasParameters;
			Debug.Assert(relInstance != null, "Expecting an instance of AttributeHasParameters!");
			ModelElement sourceRolePlayer = relInstance.Attribute;
			// The qualified name is borrowed from the source attribute. A link whose attribute is
			// not set gets an empty name.
			if (sourceRolePlayer != null)
			{
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceRolePlayer.GetDomainClass().Name + "!");
				return sourceSerializer.CalculateQualifiedName(directory, sourceRolePlayer);
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Called from the serialization framework to retrieve the 3-part moniker qualifier (namespace + model name + part name)
		/// for the model element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">An instance of domain model element.</param>
		/// <returns>Three-part string qualifier for the moniker serialization.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="directory"/> or <paramref name="element"/> parameter cannot be null.</exception>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			AttributeHasParameters relInstance = element as AttributeHasParameters;
			Debug.Assert(relInstance != null, "Expecting an instance of AttributeHasParameters!");
			ModelElement sourceRolePlayer = relInstance.Attribute;
			// The qualifier also comes from the source attribute's serializer, so links share
			// their attribute's qualifier.
			if (sourceRolePlayer != null)
			{
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceRolePlayer.GetDomainClass().Name + "!");
				return sourceSerializer.GetMonikerQualifier(directory, sourceRolePlayer);
			}
			else
			{
				return string.Empty; // Source role player property is not set or is not serialized
			}
		}
		#endregion // WriteMethods
		#region Miscellaneous

		/// <summary>
		/// If true, then the unique identifiers (Guid type) of instances of this code generated domain class
		/// will be serialized with every instance, unless overridden by domain model or serialization continuation flags.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// Instance ids are not written, so a link's Guid is not kept across save and load.
				return false;
			}
		}

		/// <summary>
		/// True if the code generated domain class is using the xml serialization schemes based on full qualified name or moniker
		/// both of which can handle cross-model-file references.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// Neither the qualified-name form nor the moniker form is used, so these links
				// cannot point into other model files.
				return false;
			} // UsesFullForm
		}
		#endregion // Miscellaneous

	} // class AttributeHasParametersSerializer
} // namespace ConfigurationSectionDesigner
