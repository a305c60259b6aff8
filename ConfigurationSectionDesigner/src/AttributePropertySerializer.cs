using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializes AttributeProperty
	/// </summary>
	public class AttributePropertySerializer : ConfigurationPropertySerializer
	{
		#region Data members

		/// <summary>
		/// A lookup table for quickly finding the DomainClass that corresponds to a given element tag
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// A lookup table for quickly finding the DomainClass that corresponds to a given reference tag
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructor
		/// <summary>
		/// Serializes AttributeProperty
		/// </summary>
		public AttributePropertySerializer()
			: base()
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// Resets internal state, clear current serialization data
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			// The lookup tables depend on the serializer directory of one read. Clearing them here
			// makes the next read rebuild them.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The tag name used to serialize instances of AttributeProperty
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"attributeProperty"; }
		}

		/// <summary>
		/// The tag name used to serialize monikers for AttributeProperty instances
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"attributePropertyMoniker"; }
		}

		/// <summary>
		/// THe name of the attribute containing the moniker
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"name"; }
		}

		#endregion

		#region Read-related
		#region Read

		/// <summary>
		/// Reads instance of AttributeProperty from supplied XmlReader
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name ="element">Target element for reading properties and
		/// elements in the current xml tree</param>
		/// <param name="reader">XmlReader containing AttributeProperty
		/// information</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException(@"reader");
			}

			// Attributes are read first, so that a failure in them stops the reading of children.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Once the context has failed, the children are not read, but the element is still
			// skipped below so the surrounding read stays aligned.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{

					// Extension data is read before the known children. This relies on extensions
					// being written first in Write.
					SerializationUtilities.SkipToFirstChild(reader);

					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Each pass hands the current child to ReadElements. If the reader is still on
					// an element afterwards, that child was not recognised. It is reported and
					// skipped, so the loop always advances and cannot stall on the same node.
					while (!serializationContext.Result.Failed && ! reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && ! reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// This Skip runs on every path, including failure and empty elements, so the caller
			// always gets the reader positioned after this attributeProperty element.
			SerializationUtilities.Skip(reader);
		}
		#endregion

		#region ReadPropertiesFromAttributes

		/// <summary>
		/// Read properties from current xml element attributes
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to receive properties being read</param>
		/// <param name="reader">XmlReader containing AttributeProperty information</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			AttributeProperty target = element as AttributeProperty;

			Debug.Assert(target != null,
			 @"Expecting an instance of AttributeProperty");
			if (!serializationContext.Result.Failed)
			{
				string stringValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, @"defaultValue");
				if (stringValue != null)
				{
					string defaultValue;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, stringValue, out defaultValue))
					{
						// A value that converts is stored on the element. A value that does not
						// convert is reported and ignored, and the earlier value stays.
						target.DefaultValue = defaultValue;
					}
					else
					{
						// ignored
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"defaultValue", typeof(string), stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string stringValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, @"customEditor");
				if (stringValue != null)
				{
					CustomEditors customEditorValue;
					if (SerializationUtilities.TryGetValue<CustomEditors>(serializationContext, stringValue, out customEditorValue))
					{
						// Text that does not parse as CustomEditors is reported and ignored rather
						// than failing the read, so the editor keeps its previous value.
						target.CustomEditor = customEditorValue;
					}
					else
					{
						// ignored
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"customEditor", typeof(CustomEditors), stringValue);
					}
				}
			}
		}
		#endregion

		#region ReadElements

		/// <summary>
		/// Reads in AttributeProperty's serialized elements from current xml element
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to receive elements being read</param>
		/// <param name="reader">XmlReader containing AttributeProperty information</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			AttributeProperty target = element as AttributeProperty;

			Debug.Assert(target != null, @"Expecting an instance of AttributeProperty!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, target, reader);
			}
		}

		/// <summary>
		/// Read child element information
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to receive elements being read</param>
		/// <param name="reader">XmlReader containing AttributeProperty information</param>
		private static void ReadChildElements(SerializationContext serializationContext, AttributeProperty element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The comparison uses the current culture, not ordinal. Any child other than
				// "type" is left in place for Read to report as unexpected.
				if (String.Compare(reader.LocalName, @"type", StringComparison.CurrentCulture) == 0)
				{
					// An empty "type" element carries no link. It is only passed over, and the
					// property is left without a type.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// Reading moves into the children of "type". The Skip that follows then
						// moves past the closing tag, whether or not a link was read.
						SerializationUtilities.SkipToFirstChild(reader);
						ReadAttributePropertyHasPropertyTypeInstance(serializationContext, element, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

		}

		/// <summary>
		/// Read one instance of AttributePropertyHasPropertyType from current xml element
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing Serialization context</param>
		/// <param name="element">element to load instance into</param>
		/// <param name="reader">XmlReader to read element content from</param>
		private static void ReadAttributePropertyHasPropertyTypeInstance(SerializationContext serializationContext, AttributeProperty element, XmlReader reader)
		{
			// Only one type link is kept per AttributeProperty. If one already exists, this "type"
			// content is skipped as a whole, so a second link never replaces or joins the first.
			if (DomainRoleInfo.GetElementLinks<AttributePropertyHasPropertyType>(element, AttributePropertyHasPropertyType.AttributePropertyDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Moniker Element
				// The short form is tried first. The child is a moniker naming a TypeDefinition by
				// name, and the link is built straight away with the moniker as the target role
				// player. The moniker is resolved later, by name, once the whole file has been
				// read.
				DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(TypeDefinition.DomainClassId);
				Debug.Assert(monikerSerializer != null, "Cannot find serializer for TypeDefinition!");

				Moniker monikerElement = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, AttributePropertyHasPropertyType.DomainClassId, element.Partition);
				if (monikerElement != null)
				{
					new AttributePropertyHasPropertyType(element.Partition, new RoleAssignment[] { new RoleAssignment(AttributePropertyHasPropertyType.AttributePropertyDomainRoleId, element), new RoleAssignment(AttributePropertyHasPropertyType.TypeDefinitionDomainRoleId, monikerElement) });
					// The moniker element has been consumed into the link, so the reader moves
					// past it. Returning here keeps any later siblings inside "type" from being
					// read as a second link.
					SerializationUtilities.Skip(reader);
					return;
				}
				#endregion // Moniker Element
				Type expectedRelationshipType = typeof(AttributePropertyHasPropertyType);
				#region Full Form
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(AttributePropertyHasPropertyType.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for AttributePropertyHasPropertyType!");

				// This is the full form. The child is a serialized relationship element. It is
				// used only when the short-form moniker could not be created from this node.
				AttributePropertyHasPropertyType relInstance = relationshipSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as AttributePropertyHasPropertyType;
				if (relInstance != null)
				{
					if (relInstance.GetType() == expectedRelationshipType)
					{
						// A full-form element of exactly the base relationship type is still
						// accepted, but a message is recorded that the short form is expected.
						// Derived relationship types are expected to use the full form and get no
						// message.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(AttributePropertyHasPropertyType));
					}
					// The source role is set before the relationship's own serializer runs, so
					// that the Read call sees the link already attached to this AttributeProperty.
					DomainRoleInfo.SetRolePlayer(relInstance, AttributePropertyHasPropertyType.AttributePropertyDomainRoleId, element);
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(relInstance.GetDomainClass().Id);
					Debug.Assert(serializer != null, @"Cannot find serializer for " + relInstance.GetDomainClass().Name + @"!");
					serializer.Read(serializationContext, relInstance, reader);
					return;
				}
				#endregion // Full Form

				// A child that is neither a moniker nor a relationship is skipped. The loop then
				// tries the next sibling until an element matches, the reader leaves element
				// nodes, or the context fails.
				SerializationUtilities.Skip(reader);
			}
		}
		#endregion

		#region CreateInstance

		/// <summary>
		/// Create an instance of AttributeProperty and load with data from xml
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read element content from</param>
		/// <param name="partition">Partition for AttributeProperty creation</param>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException(@"reader");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new ArgumentNullException(@"partition");
			}
			ModelElement instance = null;

			if (!serializationContext.Result.Failed && ! reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					#region Handle derived domain classes
					// The table of derived tag names is built lazily, on the first tag that does
					// not match this class's own tag. Reset clears it, so it is rebuilt against
					// the directory of the next serialization.
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						Debug.Assert(derivedClasses != null);
					}

					DomainClassInfo derivedClass = null;
					// An unknown tag gives back null, not an error. This lets callers probe
					// several serializers with the same reader.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						AttributePropertySerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as AttributePropertySerializer;
						Debug.Assert(derivedClassSerializer != null, @"Cannot find serializer for " + derivedClass.Name + @"!");
						// CreateInstance is called on the derived serializer directly rather than
						// TryCreateInstance. This avoids a second tag check and a second table
						// lookup for that class.
						instance = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
					#endregion
				}
			}
			return instance;
		}

		/// <summary>
		/// Create the instance of AttributeProperty
		/// </summary>
		/// <returns>Instance of the AttributeProperty</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// An element is created with no property values. Attributes and children are applied
			// afterwards by Read.
			return new AttributeProperty(partition, new PropertyAssignment[] {});

		}

		/// <summary>
		/// Calculate the set of usable derived classes
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);

			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo parentDomainClass = domainDataDirectory.GetDomainClass(AttributeProperty.DomainClassId);
			Debug.Assert(parentDomainClass != null, @"Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> descendants = parentDomainClass.AllDescendants;

			if (descendants != null)
			{
				foreach (DomainClassInfo derivedClass in descendants)
				{
					Type derivedType = derivedClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!derivedType.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Tag names must be unique among the descendants. A duplicate
								// trips the assert in debug builds, and Dictionary.Add then
								// throws.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedXmlTagName));
								this.derivedClasses.Add(derivedXmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}

		#endregion
		#region TryCreateMonikerInstance

		/// <summary>
		/// Create a moniker for this instance of AttributeProperty
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read element content from</param>
		/// <param name="sourceRolePlayer">This instance is monikerized by another element, store the reference here</param>
		/// <param name="relDomainClassId">The relationship instance target for CreateMonikerInstance derived seralizer</param>
		/// <param name="partition">Partition for AttributeProperty creation</param>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException(@"reader");
			}
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException(@"sourceRolePlayer");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new ArgumentNullException(@"partition");
			}
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && ! reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The moniker tag is matched the same way as the element tag, using the current
				// culture and case-sensitive comparison.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					#region Handle derived domain classes
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						Debug.Assert(derivedClassMonikers != null);
					}

					DomainClassInfo derivedClass = null;
					// An unknown moniker tag gives back null, which lets the short-form check in
					// ReadAttributePropertyHasPropertyTypeInstance fall through to the full form.
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						AttributePropertySerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as AttributePropertySerializer;
						Debug.Assert(derivedClassSerializer != null, @"Cannot find serializer for " + derivedClass.Name + @"!");
						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
					#endregion
				}
			}
			return moniker;
		}


		/// <summary>
		/// Create an moniker to this instance of AttributeProperty
		/// </summary>
		/// <remarks>Intended for use by derived classes that want to support monikers</remarks>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read element content from</param>
		/// <param name="sourceRolePlayer">This instance is monikerized by another element, store the reference here</param>
		/// <param name="relDomainClassId">The relationship instance target for CreateMonikerInstance derived seralizer</param>
		/// <param name="partition">Partition for AttributeProperty creation</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerName = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty name attribute gives no moniker. The caller's
			// TryCreateMonikerInstance then also returns null, and the reference is reported as
			// missing.
			if (string.IsNullOrEmpty(monikerName))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer domainRelationshipXmlSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(domainRelationshipXmlSerializer != null, @"Cannot find serializer for DomainRelationship with Id " + relDomainClassId + @"!");
			// The relationship serializer turns the raw name into a moniker within this store. The
			// actual target is found later, when monikers are resolved.
			var moniker = domainRelationshipXmlSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, AttributeProperty.DomainClassId, monikerName, partition.Store);

			// Location, line and column are copied so that an unresolved reference can be reported
			// at its place in the file. Line information is set only when the reader provides
			// IXmlLineInfo.
			moniker.Location = serializationContext.Location;
			IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
			if (xmlLineInfo != null)
			{
				moniker.Line = xmlLineInfo.LineNumber;
				moniker.Column = xmlLineInfo.LinePosition;
			}
			return moniker;
		}

		/// <summary>
		/// Calculate the set of usable derived classes
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory )
		{
			Debug.Assert(this.derivedClassMonikers == null);

			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo parentDomainClass = domainDataDirectory.GetDomainClass(AttributeProperty.DomainClassId);
			Debug.Assert(parentDomainClass != null, @"Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> descendants = parentDomainClass.AllDescendants;

			if (descendants != null)
			{
				foreach (DomainClassInfo derivedClass in descendants)
				{
					// Unlike the element table, abstract classes are kept here. A reference may
					// name an abstract type, and resolving it does not create an instance.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							this.derivedClassMonikers.Add(derivedMonikerTagName, derivedClass);
						}
					}
				}
			}
		}

		#endregion
		#endregion

		#region Write-related
		#region WriteMoniker

		/// <summary>
		/// Write a moniker for this element to the supplied xml writer
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element being serialized</param>
		/// <param name="writer">XmlWriter being used to write content</param>
		/// <param name="sourceRolePlayer">Source role player, source of SerializeReference</param>
		/// <param name="relSerializer">The relationship serializer, target of SerializeReference</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}
			Debug.Assert(writer != null);
			if (writer == null)
			{
				throw new ArgumentNullException(@"writer");
			}
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException(@"sourceRolePlayer");
			}
			Debug.Assert(relSerializer != null);
			if (relSerializer == null)
			{
				throw new ArgumentNullException(@"relSerializer");
			}
			string monikerName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// The name written here is the one that CreateMonikerInstance reads back from the same
			// MonikerAttributeName, "name".
			Debug.Assert(!string.IsNullOrEmpty(monikerName));

			writer.WriteStartElement(MonikerTagName);

			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerName);

			writer.WriteEndElement();
		}
		#endregion

		#region Write

		/// <summary>
		/// Writes the moniker for AttributeProperty to the supplied XmlWriter
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">AttributeProperty being serialized</param>
		/// <param name="writer">XmlWriter being used to write content</param>
		/// <param name="rootElementSettings">The root Element Settings</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}
			Debug.Assert(writer != null);
			if (writer == null)
			{
				throw new ArgumentNullException(@"writer");
			}
			// The target namespace and the schemaLocation entries are written only when root
			// settings with a namespace are given. Nested writes pass null and get a bare tag.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);  // for generated code schema version, write miltiple schemaLocation
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString(@"dslVersion", rootElementSettings.Version.ToString(4)); // dsl version has format: major.minor.build.revision

			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when root settings are given, right after the attributes
			// and before the child elements. This matches the order in which Read expects them.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}
		#endregion

		#region WritePropertiesAsAttributes
		/// <summary>
		/// Write properties as attributes to the AttributeProperty being serialized
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">AttributeProperty being serialized</param>
		/// <param name="writer">XmlWriter being used to write content</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			AttributeProperty instance = element as AttributeProperty;

			Debug.Assert(instance != null, @"Expecting an instance of AttributeProperty");
			if (!serializationContext.Result.Failed)
			{
				String defaultValue = instance.DefaultValue;
				if (!serializationContext.Result.Failed)
				{
					// A null or empty default value is left out of the file. On reading, a missing
					// attribute leaves DefaultValue as it was, so empty and unset load the same.
					if (!String.IsNullOrEmpty(defaultValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, @"defaultValue", defaultValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				CustomEditors customEditorValue = instance.CustomEditor;
				string customEditorString = SerializationUtilities.GetString(serializationContext, customEditorValue);
				if (!serializationContext.Result.Failed)
				{
					// "None" is treated as the default editor and is written only when optional
					// defaults are requested. A missing attribute therefore has to read back as
					// None.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(customEditorString, @"None") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, @"customEditor", customEditorString);
					}
				}
			}
		}

		#endregion

		#region WriteElements

		/// <summary>
		/// Write out elements which are serialized as inner elements
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">AttributeProperty being serialized</param>
		/// <param name="writer">Xml writer to output information to</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			AttributeProperty instance = element as AttributeProperty;

			Debug.Assert(instance != null, @"Expecting an instance of AttributeProperty!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instance, writer);
		}

		/// <summary>
		/// Extract and write relationship-like information
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">AttributeProperty being serialized</param>
		/// <param name="writer">Xml writer to output information to</param>
		private static void WriteChildElements(SerializationContext serializationContext, AttributeProperty element, XmlWriter writer)
		{
			#region Write out TypeDefinition from AttributePropertyHasPropertyType relationship
			// At most one type link is written, which matches the single link accepted on read.
			AttributePropertyHasPropertyType typeOfLink = AttributePropertyHasPropertyType.GetLinkToType(element);
			if (!serializationContext.Result.Failed && typeOfLink != null)
			{
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(AttributePropertyHasPropertyType.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, @"Cannot find serializer for AttributePropertyHasPropertyType!");
				writer.WriteStartElement("type");

				Type expectedRelationshipType = typeof(AttributePropertyHasPropertyType);
				// A derived relationship type is written in full so that its own data is kept. The
				// base type is written as a short moniker to its TypeDefinition.
				if (typeOfLink.GetType() != expectedRelationshipType)
				{
					DomainClassXmlSerializer relationshipInstanceSerializer = serializationContext.Directory.GetSerializer(typeOfLink.GetDomainClass().Id);
					Debug.Assert(relationshipInstanceSerializer != null, @"Cannot find serializer for " + typeOfLink.GetDomainClass().Name + @"!");
					relationshipInstanceSerializer.Write(serializationContext, typeOfLink, writer);
				}
				else
				{
					ModelElement typeOfMoniker = typeOfLink.TypeDefinition;
					DomainClassXmlSerializer typeOfMonikerSerializer = serializationContext.Directory.GetSerializer(typeOfMoniker.GetDomainClass().Id);
					Debug.Assert(typeOfMonikerSerializer != null, @"Cannot find serializer for " + typeOfMoniker.GetDomainClass().Name + @"!");
					// The relationship serializer is passed in so the moniker name is computed by
					// it from this element as the source.
					typeOfMonikerSerializer.WriteMoniker(serializationContext, typeOfMoniker, writer, element, relationshipSerializer);
				}
				writer.WriteEndElement();
			}
			#endregion
		}
		#endregion

		#region CalculateQualifiedName

		/// <summary>
		/// Calculate the qualified name to use when serializing this element
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to work against</param>
		/// <param name="element">Element to work with</param>
		/// <returns>The qualified name</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new ArgumentNullException(@"directory");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}
			AttributeProperty instance = element as AttributeProperty;
			Debug.Assert(instance != null, @"Expecting an instance of AttributeProperty!");

			string name = instance.Name;
			string parentName = null;

			ModelElement parentInstance = instance.ConfigurationElement;
			if (parentInstance != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentInstance.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, @"Cannot find serializer for " + parentInstance.GetDomainClass().Name + @"!");
				// The parent's own serializer builds its part of the name, so the path is built
				// recursively up through the containing elements.
				parentName = parentSerializer.CalculateQualifiedName(directory, parentInstance);
			}

			// Qualified names start with "/". With no parent the name is "/Name". A fully
			// qualified parent such as "/Elem" gives "/Elem/Name". A parent that is not fully
			// qualified, such as "Elem", gives "/Elem/Name".
			if (string.IsNullOrEmpty(parentName))
			{
				return string.Format(CultureInfo.CurrentCulture, @"/{0}", name);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(parentName))
			{
				return string.Format(CultureInfo.CurrentCulture, @"{0}/{1}", parentName, name);
			}
			else
			{
				return string.Format(CultureInfo.CurrentCulture, @"/{0}/{1}", parentName, name);
			}
		}
		#endregion

		#region GetMonikerQualifier

		/// <summary>
		/// Get the qualifier for moniker locations to use when serializing this element
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to work against</param>
		/// <param name="element">Element to work with</param>
		/// <returns>The moniker location qualifier</returns>

		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new ArgumentNullException(@"directory");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}
			AttributeProperty instance = element as AttributeProperty;
			Debug.Assert(instance != null, @"Expecting an instance of AttributeProperty!");

			ModelElement parentInstance = instance.ConfigurationElement;
			if (parentInstance != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentInstance.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, @"Cannot find serializer for " + parentInstance.GetDomainClass().Name + @"!");
				// The qualifier is taken from the parent. With no ConfigurationElement the
				// qualifier is empty.
				return parentSerializer.GetMonikerQualifier(directory, parentInstance);
			}
			else
			{
				return string.Empty;
			}
		}

		#endregion

		#endregion
	}
}
