using System;
using System.Xml;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	#region AttributeSerializer class

	/// <summary>
	/// Serializer for Attribute elements. It reads and writes the "attribute" tag and its "name"
	/// property, nests the parameters under a "parameters" wrapper, and writes references to an
	/// Attribute as "attributeMoniker" tags. The two lookup tables are built lazily and live only
	/// until the next Reset.
	/// </summary>
	public class AttributeSerializer : DomainClassXmlSerializer
	{
		#region Fields

		/// <summary>
		/// Lookup table of derived class xml tag names to DomainClassInfo instances.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table of derived class moniker tag names to DomainClassInfo instances.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion Fields

		#region Constructors

		public AttributeSerializer()
		{
		}

		#endregion Constructors

		#region Overrides

		/// <summary>
		/// Resets members of the serializer to have default values and
		/// prepares the serializer for a new serialization session.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			// Clearing the tables makes the next session rebuild them from its own directory
			// rather than reuse tag mappings from an earlier session.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion Overrides

		#region Properties

		/// <summary>
		/// The Xml tag name.
		/// </summary>
		public override String XmlTagName
		{
			[DebuggerStepThrough]
			get { return "attribute"; }
		}

		/// <summary>
		/// Friendly name of moniker XML tag name used to 
		/// serialize instances of the associated class
		/// or relationship. This can be null if the type does
		/// not provide a moniker (such as double derivations).
		/// The serializer resolves the actual type at
		/// serialization time based on the class of the object
		/// being serialized.
		/// </summary>
		public override String MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "attributeMoniker"; }
		}

		/// <summary>
		/// The name of the moniker attribute.
		/// </summary>
		public override String MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "name"; }
		}

		#endregion Properties

		#region Deserialization

		/// <summary>
		/// Reads well-formed XML from a reader into partially created instance.
		/// </summary>
		/// <param name='serializationContext'>DomainModel Xml Serialization Context</param>
		/// <param name='reader'>XML reader</param>
		/// <param name='element'>Partially created element which we need to property set from XML stream</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			#endregion

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// If the attributes fail to read, no children are read, but the final Skip still moves
			// past the whole element.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// This moves into the content before the extensions are read, so extension
					// data is expected ahead of the model children.
					SerializationUtilities.SkipToFirstChild(reader);

					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// ReadElements consumes the children it recognises. If the reader still sits
					// on an element afterwards, that child is unknown, so it is reported and
					// skipped. The loop then retries, so known children after an unknown one are
					// still read.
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
			}
			// This runs even when reading failed or the element was empty, so the reader always
			// leaves this element's end tag and the caller's loop resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads properties from attributes on the current XML reader element
		/// and assigns them to the corresponding properties on the instance
		/// that is being deserialized.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element instance being deserialized.</param>
		/// <param name="reader">XML reader positioned on the start tag of the element being deserialized.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			Attribute elementInstance = element as Attribute;
			Debug.Assert(elementInstance != null, "Expecting an instance of Attribute");
			if (!serializationContext.Result.Failed)
			{
				string stringValue;

				stringValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
				// A null value means the attribute is absent, so Name keeps its default. A value
				// that cannot be converted is reported and ignored, and it does not fail the read.
				if (stringValue != null)
				{
					string value;

					if (SerializationUtilities.TryGetValue<string>(serializationContext, stringValue, out value))
					{
						elementInstance.Name = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), stringValue);
					}
				}
			}
		}

		/// <summary>
		/// Reads the next set of available child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element instance being deserialized.</param>
		/// <param name="reader">XML reader positioned on the start tag of the element being deserialized.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			Attribute elementInstance = element as Attribute;
			Debug.Assert(elementInstance != null, "Expecting an instance of Attribute!");
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
				AttributeSerializer.ReadChildElements(serializationContext, elementInstance, reader);
		}

		/// <summary>
		/// Read the child elements that are cleared out in the previous clean up.
		/// By default we put properties with single and bag multiplicities as child elements.
		/// Specify shortFormProperty or nonBrowsable="true" metadata on the domain properties
		/// to override this behavior.
		/// Note that we also put all the child model elements underneath this element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element instance being serialized.</param>
		/// <param name="reader">XML reader.</param>
		private static void ReadChildElements(SerializationContext serializationContext, Attribute element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// "parameters" is the only child handled here. Any other element is left in place,
				// so Read's loop reports it as unexpected and skips it.
				if (String.Compare(reader.LocalName, "parameters", StringComparison.CurrentCulture) == 0)
				{
					if (reader.IsEmptyElement)
						SerializationUtilities.Skip(reader);
					else
					{
						SerializationUtilities.SkipToFirstChild(reader);
						ReadAttributeHasParametersInstances(serializationContext, element, reader);
						// After the inner loop stops on the wrapper's end tag, this moves past it,
						// so the caller continues at the wrapper's next sibling.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Read a collection of AttributeHasParameters instances.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Attribute instance.</param>
		/// <param name="reader">XML reader.</param>
		private static void ReadAttributeHasParametersInstances(SerializationContext serializationContext, Attribute element, XmlReader reader)
		{
			// keep eating instances until we hit the end of the list/array/etc.
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// This is the short form, where the parameter element itself appears. The
				// embedding link is created here before the parameter reads its own content.
				DomainClassXmlSerializer parameterTypeSerializer = serializationContext.Directory.GetSerializer(AttributeParameter.DomainClassId);
				Debug.Assert(parameterTypeSerializer != null, "Cannot find serializer for AttributeParameter!");
				AttributeParameter parameterInstance = parameterTypeSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as AttributeParameter;
				if (parameterInstance != null)
				{
					AttributeHasParameters linkInstance = new AttributeHasParameters(element.Partition,
							new RoleAssignment(AttributeHasParameters.AttributeDomainRoleId, element),
							new RoleAssignment(AttributeHasParameters.AttributeParameterDomainRoleId, parameterInstance));

					DomainClassXmlSerializer parameterSerializer = serializationContext.Directory.GetSerializer(parameterInstance.GetDomainClass().Id);
					Debug.Assert(parameterSerializer != null, "Cannot find serializer for " + parameterInstance.GetDomainClass().Name + "!");
					parameterSerializer.Read(serializationContext, parameterInstance, reader);
				}
				else
				{
					Type typeClass = typeof(AttributeHasParameters);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(AttributeHasParameters.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for AttributeHasParameters!");
					// This is the long form, where the link element is written with its own tag.
					// It is tried only when the parameter serializer did not recognise the tag.
					AttributeHasParameters relationshipInstance = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as AttributeHasParameters;
					if (relationshipInstance != null)
					{
						// If the links sent to us are the class in the DomainModel, it suggests that the user
						// wishes to use the short form of the relationship while serializing.
						// However, we can't allow this, because we don't have enough information to deserialize that way.
						if (relationshipInstance.GetType() == typeClass)
						{
							// An exact AttributeHasParameters link in long form is reported but
							// still read, so the load carries on.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(AttributeHasParameters));
						}

						// assign the target element for the relationship
						DomainRoleInfo.SetRolePlayer(relationshipInstance, AttributeHasParameters.AttributeDomainRoleId, element);

						DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(relationshipInstance.GetDomainClass().Id);
						Debug.Assert(linkSerializer != null, "Cannot find serializer for " + relationshipInstance.GetDomainClass().Name + "!");
						linkSerializer.Read(serializationContext, relationshipInstance, reader);
					}
					else
					{
						// A child that neither serializer recognises is skipped, so the loop
						// always advances and cannot spin on the same node.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Given the name of the element, creates an instance of the element's type.
		/// </summary>
		/// <param name='serializationContext'>DomainModel Xml Serialization Context</param>
		/// <param name='reader'>XML reader, positioned on the start element tag of the element to process.</param>
		/// <param name='partition'>Partition where new instance should be created.</param>
		/// <returns>New instance of element</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check Parameters

			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			#endregion

			ModelElement modelElementInstance = null;

			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				String nodeName = reader.LocalName;

				// An exact tag match creates this class. Any other tag is looked up among the
				// derived classes, and the lookup table is built on first use.
				if (String.Compare(nodeName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElementInstance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClassInfo = null;
					if (derivedClasses.TryGetValue(nodeName, out derivedClassInfo))
					{
						if (derivedClassInfo != null)
						{
							AttributeSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as AttributeSerializer;
							Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
							modelElementInstance = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}

			// This is null when the tag belongs to neither this class nor a known descendant, or
			// when the context has already failed. The caller treats null as "not mine".
			return modelElementInstance;
		}

		/// <summary>
		/// Instantiates the class being serialized and returns the
		/// model element object.
		/// </summary>
		/// <remarks>
		/// The default behavior here is to call the model's default constructor
		/// and then pass the necessary properties directly to the constructor.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader positioned on the start tag of the element being deserialized.</param>
		/// <param name="partition">The <see cref="Partition"/> in which the new instance will live.</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The reader is not consulted here. Properties and children are filled in later by
			// Read.
			return new Attribute(partition);
		}

		/// <summary>
		/// Maintains a lookup table of derived class xml tag names to DomainClassInfo instances.
		/// This method contructs the lookup table if need be.
		/// </summary>
		/// <param name="serializationContext">SerializationCntext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		/// <returns>DomainClassInfo</returns>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(Attribute.DomainClassId);
			Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			IList<DomainClassInfo> descendants = baseClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					Type implementationType = descendant.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!implementationType.IsAbstract)
					{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						String xmlTagName = serializer.XmlTagName;
						if (!String.IsNullOrEmpty(xmlTagName))
						{
							// Two descendants sharing a tag name would make Add throw, so each tag
							// has to be unique within this hierarchy.
							Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
							derivedClasses.Add(xmlTagName, descendant);
						}
					}
					}
				}
			}
		}

		/// <summary>
		/// Given the current XML reader position and the model element instance on the role
		/// that points in the opposite direction to the role with the moniker, creates a moniker
		/// that can subsequently be resolved by ResolveMoniker during the resolution phase.
		/// </summary>
		/// <param name='serializationContext'>DomainModel Xml Serialization Context</param>
		/// <param name='reader'>XML reader</param>
		/// <param name='sourceRolePlayer'>ModelElement used to resolve monikers</param>
		/// <param name="relDomainClassId">DomainClassId for the relationship that navigates from the source role player to the target. Use the Id of the link that AssociatedMonikerRole is on.</param>
		/// <param name='partition'>The partition that the moniker is being resolved/created into.</param>
		/// <returns> Moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check Parameters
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
			#endregion

			Moniker moniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				String nodeName = reader.LocalName;

				// The exact moniker tag resolves to this class. Other tags are looked up among the
				// descendants' moniker tags, and that table is also built on first use.
				if (String.Compare(nodeName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Resolving our moniker
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Resolving a moniker of something else maybe a derived classes moniker
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(nodeName, out derivedClassInfo))
					{
						if (derivedClassInfo != null)
						{
							AttributeSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as AttributeSerializer;
							Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
							moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Given the current XML reader position, creates a moniker
		/// that can subsequently be resolved by ResolveMoniker during the resolution phase.
		/// </summary>
		/// <param name="serializationContext">Serialization context to use.</param>
		/// <param name="reader">XML reader positioned on the start tag of the element being deserialized.</param>
		/// <param name="sourceRolePlayer">The opposite <see cref="ModelElement"/> of the <see cref="Role"/>
		/// that navigates from the object with the moniker in the opposite direction.</param>
		/// <param name="relDomainClassId">Link Info Id  for the relationship that navigates from the object with the moniker.</param>
		/// <param name="partition">The partition that the moniker is being resolved/created in.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			String monikerAttribValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty "name" is reported and yields a null moniker. This is the same
			// result as an unrecognised tag.
			if (String.IsNullOrEmpty(monikerAttribValue))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer serializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(serializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");

			// The relationship serializer turns the raw name into a moniker in the store, to be
			// resolved later against qualified names.
			Moniker moniker = serializer.MonikerizeReference(serializationContext, sourceRolePlayer, Attribute.DomainClassId, monikerAttribValue, partition.Store);
			// The file location, and the line and position when the reader tracks them, let a
			// later failure to resolve the reference point at this tag.
			moniker.Location = serializationContext.Location;

			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		/// <summary>
		/// Maintains a lookup table of derived class xml tag names to DomainClassInfo instances.
		/// This method contructs the lookup table if need be.
		/// </summary>
		/// <param name="serializationContext">SerializationCntext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		/// <returns>DomainClassInfo</returns>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(Attribute.DomainClassId);
			Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			IList<DomainClassInfo> descendants = baseClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						// Only descendants whose serializer has a non-empty moniker tag are
						// entered, so classes without monikers never match.
						String monikerTagName = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}

		#endregion Deserialization

		#region Serialization

		/// <summary>
		/// Writes a representation of the element as a standalone XML element. The tag name matches the moniker-tag
		/// plus an attribute with the moniker value.
		/// </summary>
		/// <remarks>
		/// By default this method does not write anything and returns false.
		/// Derived classes should override this method if they support serializing monikers.
		/// </remarks>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XML writer</param>
		/// <param name="sourceRolePlayer">The instance on the role that points in the opposite direction to the
		/// role with the moniker.</param>
		/// <param name="relSerializer">Relationship serializer for the relationship that
		/// refers to the element being serialized. Used to serialize the moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check Parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");
			#endregion

			// The output has the form <attributeMoniker name="value"/>. The value comes from the
			// relationship serializer, so it follows that relationship's reference format,
			// qualified or simple.
			String monikerValue = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			Debug.Assert(!String.IsNullOrEmpty(monikerValue));
			writer.WriteStartElement(this.MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the element including property attributes and nested child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element instance being serialized.</param>
		/// <param name="writer">XML writer.</param>
		/// <param name="rootElementSettings">Is this a root element and what information about the root element is needed.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check Parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			#endregion

			// The schema namespace and the domain model namespace declarations are written only on
			// a root element that supplies a target namespace.
			if ((rootElementSettings != null) && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if ((rootElementSettings != null) && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only for root elements.
			if (rootElementSettings != null)
			{
				if (!serializationContext.Result.Failed)
				{
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write out the properties as attributes on the current XMl element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element instance being serialized.</param>
		/// <param name="writer">XML writer.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			Attribute elementInstance = element as Attribute;
			Debug.Assert(elementInstance != null, "Expecting an instance of Attribute");
			if (!serializationContext.Result.Failed)
			{
				String stringValue = elementInstance.Name;
				if (!serializationContext.Result.Failed)
				{
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", stringValue);
				}
			}
		}

		/// <summary>
		/// Virtual method to write the child element portion of the serialized XML for a model element.
		/// By default this method writes the child elements, embedded child model elements,
		/// then any related child model elements (using relationship serializers).
		/// Derived classes can override to provide customized behavior.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element instance being serialized.</param>
		/// <param name="writer">XML writer.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			Attribute elementInstance = element as Attribute;
			Debug.Assert(elementInstance != null, "Expecting an instance of Attribute!");
			if (!serializationContext.Result.Failed)
				AttributeSerializer.WriteChildElements(serializationContext, elementInstance, writer);
		}

		/// <summary>
		/// Write the child elements for an Attribute instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Attribute instance</param>
		/// <param name="writer">XML writer.</param>
		private static void WriteChildElements(SerializationContext serializationContext, Attribute element, XmlWriter writer)
		{
			// write all child element AttributeParameters that were saved inside any Attribute directly into the current node.
			ReadOnlyCollection<AttributeHasParameters> attributeHasParametersInstances = AttributeHasParameters.GetLinksToParameters(element);
			// When there are no links, no wrapper is written. On reading, an absent "parameters"
			// element then leaves the Attribute with no parameters.
			if (!serializationContext.Result.Failed && (attributeHasParametersInstances.Count > 0))
			{
				writer.WriteStartElement("parameters");		// wrapper element that is not a model element
				Type classTypeRel = typeof(AttributeHasParameters);	// only double-derived link classes have monikers
				foreach (AttributeHasParameters attributeHasParametersInstance in attributeHasParametersInstances)
				{
					if (serializationContext.Result.Failed)
						break;
					// A derived link class is written through its own link serializer in long
					// form, so its class survives a round trip. A plain AttributeHasParameters
					// link writes only the parameter, which is the short form the reader creates
					// links from.
					if (attributeHasParametersInstance.GetType() != classTypeRel)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(attributeHasParametersInstance.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + attributeHasParametersInstance.GetDomainClass().Name + "!");
						serializer.Write(serializationContext, attributeHasParametersInstance, writer);
					}
					else
					{
						AttributeParameter parameterInstance = attributeHasParametersInstance.AttributeParameter;
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(parameterInstance.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + parameterInstance.GetDomainClass().Name + "!");
						serializer.Write(serializationContext, parameterInstance, writer);
					}
				}
				writer.WriteEndElement();
			}
		}

		#endregion Serialization

		#region Miscellaneous

		/// <summary>
		/// Calculate the qualified name to the specified element. If it is not possible to calculate a qualified
		/// name then return null, in which case a simple identifier will be used instead.
		/// Only needed if this element can be pointed to by relative monikers.
		/// </summary>
		/// <param name="directory">XML serializer directory</param>
		/// <param name="element">Domain element to qualify</param>
		/// <returns></returns>
		public override String CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Parameters

			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			#endregion

			Attribute elementInstance = element as Attribute;
			Debug.Assert(elementInstance != null, "Expecting an instance of Attribute!");
			String nameValue = elementInstance.Name;
			String qualifier = null;
			// The qualifier comes from the owning ConfigurationProperty, so names only need to be
			// unique within one property.
			ModelElement linkedElement = elementInstance.ConfigurationProperty;
			if (linkedElement != null)
			{
				DomainClassXmlSerializer linkedElementSerializer = directory.GetSerializer(linkedElement.GetDomainClass().Id);
				Debug.Assert(linkedElementSerializer != null, "Cannot find serializer for " + linkedElement.GetDomainClass().Name + "!");
				qualifier = linkedElementSerializer.CalculateQualifiedName(directory, linkedElement);
			}
			// With Name "Foo" and no owner, or an owner with an empty name, the result is "/Foo".
			// An owner qualifier "P" that is not fully qualified gives "/P/Foo".
			if (String.IsNullOrEmpty(qualifier))
				return String.Format(CultureInfo.CurrentCulture, "/{0}", nameValue);

			// A qualifier the resolver already treats as fully qualified is used as it is, with
			// "/Foo" appended, so it is not given a second leading slash.
			if (SimpleMonikerResolver.IsFullyQualified(qualifier))
				return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, nameValue);
			else
				return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, nameValue);
		}

		/// <summary>
		/// Returns a moniker qualifier that can be prefixed to the qualified name of elements
		/// that are serialized out into moniker tags. The goal here is to prevent name clashes
		/// at the root level where there are multiple roots per document. Setting this qualifier
		/// to the moniker name of an element adds the element tag as a prefix to the
		/// Moniker name. By default this method returns null, and GetMonikerQualifier() will
		/// walk up the parent chain looking for an element that has a moniker prefix.
		/// </summary>
		/// <param name="directory">XML serializer directory</param>
		/// <param name="element">Domain element to qualify</param>
		/// <returns></returns>
		public override String GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Parameters

			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			#endregion

			Attribute elementInstance = element as Attribute;
			Debug.Assert(elementInstance != null, "Expecting an instance of Attribute!");
			ModelElement linkedElement = elementInstance.ConfigurationProperty;
			if (linkedElement != null)
			{
				DomainClassXmlSerializer linkedElementSerializer = directory.GetSerializer(linkedElement.GetDomainClass().Id);
				Debug.Assert(linkedElementSerializer != null, "Cannot find serializer for " + linkedElement.GetDomainClass().Name + "!");
				// The moniker qualifier is taken entirely from the owning property, so all
				// Attributes under one property share its prefix.
				return linkedElementSerializer.GetMonikerQualifier(directory, linkedElement);
			}
			else
			{
				// Without an owning property, an empty string is returned rather than null.
				return String.Empty;
			}
		}

		#endregion Miscellaneous
	}

	#endregion AttributeSerializer class
}
