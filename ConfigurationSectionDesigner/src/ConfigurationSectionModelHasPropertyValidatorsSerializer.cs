using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System;
using System.Collections.Generic;
using System.ComponentModel; //For EditorBrowsableAttribute, Browsable
using System.Diagnostics;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Provides custom serialization for relationship ConfigurationSectionModelHasPropertyValidators.
	/// </summary>
	public class ConfigurationSectionModelHasPropertyValidatorsSerializer : DomainRelationshipXmlSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// ConfigurationSectionModelHasPropertyValidatorsSerializer Constructor.
		/// </summary>
		public ConfigurationSectionModelHasPropertyValidatorsSerializer()	
		{
		}

		/// <summary>
		/// Reset call
		/// </summary>
		public override void Reset()
		{
			// The cached tag tables depend on the serializer directory in use, so they are dropped
			// here and rebuilt on the next lookup.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#region DomainClassXmlSerializer overrides: XmlTagName, MonikerTagName, MonikerAttributeName

		/// <summary>
		/// The XML tag name for elements handled by this serializer.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// This tag is matched against reader.LocalName with a culture-sensitive comparison
				// in InternalTryCreateInstance.
				return "configurationSectionModelHasPropertyValidators";
			}
		}

		/// <summary>
		/// The XML tag name for moniker handled by this serializer.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// An empty moniker tag makes this relationship not referable by moniker; both
				// moniker lookup tables skip empty tags.
				return "";
			}
		}

		/// <summary>
		/// The XML attribute name for the moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "";
			}
		}
		#endregion

		#region Serialization Methods
		/// <summary>
		/// Reads a ConfigurationSectionModelHasPropertyValidators XML element.
		/// </summary>
		/// 
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionModelHasPropertyValidators being deserialized.</param>
		/// <param name="reader">XmlReader for the ConfigurationSectionModelHasPropertyValidators XML element.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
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

			// Children are only read while the context has not failed; after a failure only the
			// final Skip runs.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Skip to the first child element
					SerializationUtilities.SkipToFirstChild(reader);
					// Deserialize all child elements that are not explicitly tagged as target roles.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Deserialize all child elements that are explicitly tagged as being target roles.
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Whatever ReadTargetRolePlayer left behind is fed to ReadElements; anything
					// it does not consume is reported and skipped, so each pass either advances
					// the reader or ends on failure, EOF or a non-element node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed &&
							!reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							// Unexpected element, we throw it away
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element cannot hold the target role player, so the link is left
					// with only placeholders and reported as dangling instead of read.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasPropertyValidators");
				}
			}
			// Runs on every path, including a failed context or an empty element, so the reader
			// always ends past this relationship's element and the caller's loop never sees it
			// again.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads child element to obtain the target role player.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionModelHasPropertyValidators being deserialized.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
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
			ModelElement targetRolePlayer = null;
			DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(PropertyValidators.DomainClassId);
			Debug.Assert(childSerializer != null, "Cannot find serializer for PropertyValidators!");
			// Only the first child that PropertyValidators' serializer recognises becomes the
			// target; children before it are reported as unexpected and skipped, and the loop
			// breaks after one target, so any later validator element falls to the caller's loop.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Try and deserialize a child element
				targetRolePlayer = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (targetRolePlayer != null)
				{
					// The link was created with placeholder role assignments, so the real target
					// must be bound here before the target's own Read fills in its properties.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationSectionModelHasPropertyValidators.PropertyValidatorsDomainRoleId, targetRolePlayer);
					// Load the target role player.
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					Debug.Assert(subSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
					subSerializer.Read(serializationContext, targetRolePlayer, reader);

					break;
				}
				else
				{
					// Child element is not something recognized by the custom serializer.
					// Either it is one of the explicit elements handled by the SerializationHelper or it is a child of a child.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					// Skip this child element
					SerializationUtilities.Skip(reader);
				}
			}

			// Verify that a target role was encountered during loading.
			if (targetRolePlayer == null)
			{
				// We encountered some other error before our target role was encountered.
				// Report the error and skip this serializer.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasPropertyValidators");
			}
		}

        /// <summary>
        /// Deserializes the properties serialized as XML attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">ConfiguraionSectionModelHasPropertyValidators being deserialized.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
        {
            // Kept as an override point; currently it only defers to the base reader and adds no
            // attributes.
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
        }

        /// <summary>
        /// Deserializes the XML sub-element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">ConfiguraionSectionModelHasPropertyValidators being deserialized.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
        {
            // Only the base class's element handling applies; extra child elements of the link
            // would be added here.
            base.ReadElements(serializationContext, element, reader);
        }

        /// <summary>
		/// Attempts to create an instance of ConfigurationSectionModelHasPropertyValidators from an XmlReader.
		/// </summary>
		/// <remarks>If the XML type (the tag name) is unknown to this serializer,
		/// it will return null. This method may not throw for an unrecognized type name.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">Partition instance that will be associated with the new model element instance.</param>
		/// <returns>A new ConfigurationSectionModelHasPropertyValidators instance or null if unrecognized.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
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
			// False allows this relationship type itself to be created, as well as its derived
			// types.
			return InternalTryCreateInstance(serializationContext, reader, partition, false /* derivedTypesOnly */);
		}

		/// <summary>
		/// Attempts to create a derived instance of ConfigurationSectionModelHasPropertyValidators from an XmlReader.
		/// </summary>
		/// <remarks>If the XML type (the tag name) is unknown to this serializer,
		/// it will return null. If the type is known but is not a derived type,
		/// it will generate an error. Otherwise, it will 
		/// return a new instance of the appropriate type.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">Partition instance that will be associated with the new model element instance.</param>
		/// <returns>A new derived ConfigurationSectionModelHasPropertyValidators instance or null if unrecognized.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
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
			// Passing true makes a tag equal to this class's own tag be looked up only among
			// descendants, where it is absent, so the result is null.
			return InternalTryCreateInstance(serializationContext, reader, partition, true /* derivedTypesOnly */) as ElementLink;
		}

		/// <summary>
		/// Creates an instance of ConfigurationSectionModelHasPropertyValidators (or a derived type)
		/// using the specified XmlReader and returns a new instance of ConfigurationSectionModelHasPropertyValidators.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">Partition instance that will be associated with the new model element instance.</param>
		/// <param name="derivedTypesOnly">If true, ConfigurationSectionModelHasPropertyValidators (a concrete type) is not created;
		/// false otherwise.</param>
		/// <returns>ConfigurationSectionModelHasPropertyValidators instance or null.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement result = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// figure out what kind of element we're at
				string xmlTagName = reader.LocalName;
				// An exact tag match creates this relationship type itself; with derivedTypesOnly
				// set, even a matching tag goes to the derived-type table, so only descendants are
				// created.
				if (!derivedTypesOnly && string.Compare(xmlTagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					result = CreateInstance(serializationContext, reader, partition);
				}
				else  // look for a matching derived type
				{
					// The table is built lazily on first use and kept until Reset, because it
					// needs the partition's DomainDataDirectory, which the constructor does not
					// have.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// An unknown tag leaves result null rather than failing, which lets callers
					// try other serializers for the same element.
					if (derivedClasses.TryGetValue(xmlTagName, out derivedClass) &&
						derivedClass != null)
					{
						ConfigurationSectionModelHasPropertyValidatorsSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionModelHasPropertyValidatorsSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// CreateInstance is called on the derived serializer so the instance
						// matches the derived class's constructor and role assignments.
						result = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Creates a ConfigurationSectionModelHasPropertyValidators instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">Partition instance that will be associated with the new model element instance.</param>
		/// <returns>ConfigurationSectionModelHasPropertyValidators instance or null.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders; ReadTargetRolePlayer sets the validators role, and
			// the model role is set outside this serializer.
			return new ConfigurationSectionModelHasPropertyValidators(partition, new RoleAssignment[]
			{
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasPropertyValidators.ConfigurationSectionModelDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasPropertyValidators.PropertyValidatorsDomainRoleId),
			});
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);

			// Keys use a culture-sensitive comparer to agree with the string.Compare in
			// InternalTryCreateInstance; changing one without the other would make the two lookups
			// disagree.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasPropertyValidators.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// AllDescendants does not include this class itself, so the table holds only derived
			// types, which the exact-tag branch relies on.
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendents = domainClass.AllDescendants;
			if (allDescendents != null)
			{
				foreach (DomainClassInfo descendent in allDescendents)
				{
					Type descendentType = descendent.ImplementationClass;
					// Abstract descendants are left out because an element cannot be created for
					// them; descendants without a serializer or with an empty tag are also
					// skipped.
					if (!descendentType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendent.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two descendants sharing a tag would make Add throw in release
								// builds as well as trip this assert.
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, descendent);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Mnikerization Methods
		/// <summary>
		/// Creates an instance of a moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized moniker data from.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Domain class Id of the relationship whose relative moniker is being constructed.</param>
		/// <param name="partition">Partition instance that will be associated with the new model element instance.</param>
		/// <returns>A new relative moniker instance.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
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
			Moniker result = null;

			if (!serializationContext.Result.Failed && 
				!reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// figure out what kind of element we're at
				string xmlTagName = reader.LocalName;
				// MonikerTagName is empty, so this branch is taken only when the local name is
				// empty; normally lookup falls through to the derived moniker table.
				if (string.Compare(xmlTagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{

					// Built lazily and cleared by Reset, like derivedClasses; unlike that table,
					// abstract descendants are not filtered out here.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(xmlTagName, out derivedClass) &&
						derivedClass != null)
					{
						ConfigurationSectionModelHasPropertyValidatorsSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationSectionModelHasPropertyValidatorsSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// This class's CreateMonikerInstance throws NotSupportedException, so this
						// path only works when the derived serializer overrides it.
						result = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Creates a new relative moniker instance of ConfigurationSectionModelHasPropertyValidators. This method should not be called
		/// for a relationships where SerializesAsReference is false.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized moniker data from.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Domain class Id of the relationship whose relative moniker is being constructed.</param>
		/// <param name="partition">Partition instance that will be associated with the new model element instance.</param>
		/// <returns>A new moniker for ConfigurationSectionModelHasPropertyValidators.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// A dangling relationship moniker serializes as a relative monkier.
			// Relative monikers are not constructed using this function.
			throw new NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);

			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasPropertyValidators.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						string xmlTagName = serializer.MonikerTagName;
						// Descendants that use the empty moniker tag of this class are skipped, so
						// only derived types with their own moniker tag can be matched.
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(xmlTagName));
							derivedClassMonikers.Add(xmlTagName, descendant);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a moniker XML element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionModelHasPropertyValidators with associated moniker.</param>
		/// <param name="writer">XmlWriter where moniker XML element should be written.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer that writes the dangling relationship containing the serialized moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This method should never be called for a relationship with SerializesAsReference=false.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionModelHasPropertyValidators");
		}
		#endregion

		#region Serialization Methods
		/// <summary>
		/// Serializes a ConfigurationSectionModelHasPropertyValidators XmlElement.  Not supported for Relationships with SerializesAsReference=true.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationSectionModelHasPropertyValidators instance to be serialized as an XML element.</param>
		/// <param name="writer">XML writer (of type XmlWriter) where the serialized element needs to be written.</param>
		/// <param name="rootElementSettings">RootElementSettings structure - not used.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// ConfigurationSectionModelHasPropertyValidators inherits from ElementLink, this method should never be called for a link with SerializesAsReference=true.
			throw new NotSupportedException();
		}

        /// <summary>
        /// Serializes parts of ConfigurationSectionModelHasPropertyValidators as XML attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">ConfigurationSectionModelHasPropertyValidators instance to be serialized as an XML element.</param>
        /// <param name="writer">XML writer (of type XmlWriter) where the serialized attributes need to be written.</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
        }

        /// <summary>
        /// Serializes some parts of ConfigurationSectionModelHasPropertyValidators as XML elements.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">ConfigurationSectionModelHasPropertyValidators instance to be serialized as an XML element.</param>
        /// <param name="writer">XML writer (of type XmlWriter) where the serialized attributes need to be written.</param>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
        {
            base.WriteElements(serializationContext, element, writer);
        }
        #endregion

		#region CustomYs-Serialization Methods
		/// <summary>
		/// Calculates the fully-qualified name of a ConfigurationSectionModelHasPropertyValidators instance that should be used as a root element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">ConfigurationSectionModelHasPropertyValidators for which qualified name is to be calculated.</param>
		/// <returns>Fully-qualified name of a ConfigurationSectionModelHasPropertyValidators instance that should be used as a root element.</returns>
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

			ConfigurationSectionModelHasPropertyValidators relationship = element as ConfigurationSectionModelHasPropertyValidators;
			Debug.Assert(relationship != null, "Expecting an instance of ConfigurationSectionModelHasPropertyValidators!");
			// The qualified name comes from the source model; a link with no source yields an
			// empty string instead of throwing.
			ModelElement sourceRolePlayer = relationship.ConfigurationSectionModel;
			if (sourceRolePlayer != null)
			{
				// Looked up by the source's actual class, so a derived model type supplies its own
				// name calculation.
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceRolePlayer.GetDomainClass().Name + "!");
				return sourceSerializer.CalculateQualifiedName(directory, sourceRolePlayer);
			}
			else
			{
				// An empty string is returned rather than null, so callers can concatenate without
				// a null check.
				return string.Empty;
			}
		}

		/// <summary>
		/// Calculates relative moniker qualifier for a ConfigurationSectionModelHasPropertyValidators element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">ConfigurationSectionModelHasPropertyValidators for which moniker qualifier is to be calculated.</param>
		/// <returns>Relative moniker qualifier for a ConfigurationSectionModelHasPropertyValidators element.</returns>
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

			ConfigurationSectionModelHasPropertyValidators relationship = element as ConfigurationSectionModelHasPropertyValidators;
			Debug.Assert(relationship != null, "Expecting an instance of ConfigurationSectionModelHasPropertyValidators!");
			// A dangling relationship stores its moniker qualifier relative to its source and no target
			ModelElement sourceRolePlayer = relationship.ConfigurationSectionModel;
			if (sourceRolePlayer != null)
			{
				// The qualifier comes from the source's own serializer, so the link shares the
				// model's qualifier.
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceRolePlayer.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceRolePlayer.GetDomainClass().Name + "!");
				return sourceSerializer.GetMonikerQualifier(directory, sourceRolePlayer);
			}
			else
			{
				return string.Empty;
			}
		}
		#endregion

		/// <summary>
		/// Indicates whether the target role player should have its identifier serialised as an
		/// attribute of the link type's element.
		/// </summary>
		public override bool SerializesId 
		{ 
			get 
			{ 
				// With false, the target role player's identifier is not written as an attribute
				// of the link's element.
				return false;
			} 
		}

		/// <summary>
		/// Indicates whether full XML form should be used.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// With false, the link is written in the short form instead of the full form.
				return false;
			}
		}
	}
}
