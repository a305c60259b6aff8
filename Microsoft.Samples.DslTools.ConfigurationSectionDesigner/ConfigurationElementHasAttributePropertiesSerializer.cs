using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Xml;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	#region ConfigurationElementHasAttributePropertiesSerializer
	/// <summary>
	/// Serializer ConfigurationElementHasAttributePropertiesSerializer for DomainRelationship ConfigurationElementHasAttributeProperties.
	/// </summary>
	public class ConfigurationElementHasAttributePropertiesSerializer : DomainRelationshipXmlSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor
		/// <summary>
		/// ConfigurationElementHasAttributePropertiesSerializer Constructor
		/// </summary>
		public ConfigurationElementHasAttributePropertiesSerializer()
		{
		}
		#endregion

		#region Read methods
		/// <summary>
		/// XmlTagName Property. Defines the tag name used to write the 'element' instance to the Xml document.
		/// </summary>
		public override string XmlTagName { [System.Diagnostics.DebuggerStepThrough] get { return @"configurationElementHasAttributeProperties"; } }
		/// <summary>
		/// MonikerTagName Property. Defines the tag name used to write a moniker to the Xml document.
		/// </summary>
		public override string MonikerTagName { [System.Diagnostics.DebuggerStepThrough] get { return string.Empty; } }
		/// <summary>
		/// MonikerAttributeName Property. Defines the tag name used to write a moniker property to the Xml document.
		/// </summary>
		public override string MonikerAttributeName { [System.Diagnostics.DebuggerStepThrough] get { return string.Empty; } }
		/// <summary>
		/// Read instance of ConfigurationElementHasAttributeProperties.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties</param>
		/// <param name="reader">Xml reader to read serialized ConfigurationElementHasAttributeProperties from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if ( serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if ( element == null) { throw new ArgumentNullException("element"); }
			if ( reader == null) { throw new ArgumentNullException("reader"); }

			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// A failure recorded while reading attributes stops all further reading of this
			// element; only the final skip still runs.
			if(!serializationContext.Result.Failed)
			{
				// An empty element cannot hold the target role player, so the link is reported as
				// dangling rather than read with a missing end.
				if(!reader.IsEmptyElement)
				{
					// Moves the reader onto the first child, where the target role player is
					// expected before any other child elements.
					SerializationUtilities.SkipToFirstChild(reader);
					
					// The target role player must come first; whatever is left afterwards goes to
					// ReadElements and then counts as unexpected.
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Each pass gives ReadElements a chance to consume known children; any element
					// it leaves unread is reported and skipped, so the loop always moves forward.
					while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
						
				}
				else
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationElementHasAttributeProperties");
				}
			}
			// Runs on every path, including failure and the dangling case, so the reader always
			// moves past this relationship element and the caller resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads any element that represents a target end rolePlayer/role.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties</param>
		/// <param name="reader">Xml reader.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }

			ModelElement rolePlayer = null;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(AttributeProperty.DomainClassId);

			// Skips unrecognised elements one by one until one can be created as an
			// AttributeProperty; only the first match is taken as the role player.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Returns null when the current tag is neither the AttributeProperty tag nor a
				// derived one, so non-matching children fall through to the unexpected-element
				// report.
				rolePlayer = serializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (rolePlayer != null)
				{
					// Replaces the placeholder target assignment made in CreateInstance; this must
					// happen before the role player is read so the attribute is already linked
					// while its contents load.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId, rolePlayer);
					// Uses the serializer of the actual class created, which may be a subclass of
					// AttributeProperty, so subclass-specific content is read.
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
					targetSerializer.Read(serializationContext, rolePlayer, reader);
					break;
				}
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			// Also reached when the loop ended on a failure or at end of input without a match, so
			// those cases are reported as dangling too.
			if (rolePlayer == null)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationElementHasAttributeProperties");
			}		
		}

		/// <summary>
		/// Reads any attribute that represents a property.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties</param>
		/// <param name="reader">Xml reader</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Reads any element that represents a contained/child DomainClass.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties</param>
		/// <param name="reader">Xml reader.</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}
		#endregion

		#region TryCreateInstance methods

		/// <summary>
		/// Instantiates a ModelElement using the xml reader if the reader is pointing
		/// to the serialized representation of the ModelElement. Returns null otherwise.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Partition that this model element will be created in.</param>
		/// <returns>Newly instantiated ModelElement.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Instantiates an ElementLink of a derived type using the xml reader if the reader is pointing
		/// to the serialized representation. Returns null otherwise.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Partition that this model element will be created in.</param>
		/// <returns>Newly instantiated ElementLink of a derived type.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// When derivedTypesOnly is true, the own tag is never matched, so only a subclass of this
		/// relationship can be created.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// Tags are compared with culture-sensitive, case-sensitive rules, the same
				// comparer used by the derived-class lookup table.
				if (!derivedTypesOnly && (string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0))
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built once, on first use, and then reused for the life
					// of this serializer instance.
					if (this.derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClassInfo = null;
					// A tag with no matching subclass leaves instance null, which callers treat as
					// "not this element".
					if (this.derivedClasses.TryGetValue(localName, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
					{
						// Assumes each subclass serializer derives from this serializer; otherwise
						// the cast gives null and the following call throws.
						ConfigurationElementHasAttributePropertiesSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as ConfigurationElementHasAttributePropertiesSerializer;
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates an instance of ConfigurationElementHasAttributeProperties
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Partition that this model element will be created in.</param>
		/// <returns>ConfigurationElementHasAttributeProperties</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Partition instancePartition = partition;
			// Both role ends start as placeholders; the parent reader fills in the source, and
			// ReadTargetRolePlayer fills in the AttributeProperty end.
			return new ConfigurationElementHasAttributeProperties(instancePartition,new RoleAssignment[]{
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId)});
		}

		/// <summary>
		/// Maps XML tag names to concrete subclasses of this relationship. Abstract classes,
		/// classes without a serializer and classes with an empty tag are left out.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo dm = domainDataDirectory.GetDomainClass(ConfigurationElementHasAttributeProperties.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClasses = dm.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClasses)
				{
					Type implementationClass = derivedClassInfo.ImplementationClass;
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer dcXmlSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);

						if (dcXmlSerializer != null)
						{
							string xmlTag = dcXmlSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTag))
							{
								// Add throws if two subclasses share a tag, so tag names must be
								// unique among descendants.
								this.derivedClasses.Add(xmlTag, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion

		#region TryCreateMonikerInstance methods

		/// <summary>
		/// Instantiates a ModelElement using the xml reader if the reader is pointing
		/// to the serialized representation of the Moniker. Returns null otherwise.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">Moniker rolePlayer</param>
		/// <param name="relDomainClassId">DomainClassId of the relationship this moniker is being created for</param>
		/// <param name="partition">Partition that this model element will be created in.</param>
		/// <returns>Newly instantiated ModelElement.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			if (reader == null) { throw new ArgumentNullException("reader"); }
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			if (partition == null) { throw new ArgumentNullException("partition"); }
			Moniker instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// MonikerTagName is empty here, so this branch is taken only for an element whose
				// local name is also empty; normally the derived-moniker table is used.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo derivedDomainClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
					{
						ConfigurationElementHasAttributePropertiesSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as ConfigurationElementHasAttributePropertiesSerializer;
						// For this class CreateMonikerInstance throws NotSupportedException, so
						// only a subclass that overrides it can produce a moniker.
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return instance;
		}
		
		/// <summary>
		/// Creates a moniker instance for ConfigurationElementHasAttributeProperties
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">Moniker rolePlayer</param>
		/// <param name="relDomainClassId">DomainClassId of the relationship this moniker is being created for</param>
		/// <param name="partition">Partition that this model element will be created in.</param>
		/// <returns>ConfigurationElementHasAttributeProperties</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This relationship is never referenced through a moniker; it exists only nested
			// inside its parent element.
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Unlike the element table, abstract subclasses are kept here, since only a non-empty
		/// MonikerTagName is required.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo dm = domainDataDirectory.GetDomainClass(ConfigurationElementHasAttributeProperties.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedClasses = dm.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedMonikerClassInfo in derivedClasses)
				{
					DomainClassXmlSerializer dcXmlSerializer = serializationContext.Directory.GetSerializer(derivedMonikerClassInfo.Id);

					if (dcXmlSerializer != null)
					{
						string xmlTag = dcXmlSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTag))
						{
							// Add throws on a duplicate moniker tag among descendants.
							this.derivedClassMonikers.Add(xmlTag, derivedMonikerClassInfo);
						}
					}
				}
			}
		}
		
		#endregion

		#region WriteMoniker methods
		/// <summary>
		/// Writes the Moniker instance for ConfigurationElementHasAttributeProperties
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties instance to write</param>
		/// <param name="writer">The Xml Writer</param>
		/// <param name="sourceRolePlayer">The rolePlayer of the <see cref="RoleMoniker"/> that owns this <see cref="RelationshipMoniker"/></param>
		/// <param name="relSerializer">The serializer of the <see cref="RelationshipMoniker"/> that owns this <see cref="RelationshipMoniker"/></param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Reports an error through the context instead of throwing, so saving goes on and
			// records the problem.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationElementHasAttributeProperties");
		}
		#endregion
	
		#region Write methods
		/// <summary>
		/// Write instance of ConfigurationElementHasAttributeProperties.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties instance to write.</param>
		/// <param name="writer">Xml writer.</param>
		/// <param name="rootElementSettings">The information needed by this method to perform
		/// serialization of custom root elements. For non-root elements this should be null.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Links are written by their parent element's serializer, so a direct call is an
			// error.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Writes any properties as attributes when the element is serialized as an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties</param>
		/// <param name="writer">Xml writer</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		/// <summary>
		/// Writes any contained/child DomainClassInstances.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties</param>
		/// <param name="writer">Xml writer.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{	
		}
		#endregion

		#region CalculateQualifiedName methods
		/// <summary>
		/// Calculate the qualified name for a ConfigurationElementHasAttributeProperties instance.
		/// </summary>
		/// <param name="directory">Xml serialization directory.</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties instance.</param>
		/// <returns>Qualified name for a ConfigurationElementHasAttributeProperties instance.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) { throw new ArgumentNullException("directory"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			// Assumes element is this relationship type; any other type gives null and the next
			// line throws.
			ConfigurationElementHasAttributeProperties instance = element as ConfigurationElementHasAttributeProperties;
			// The name comes from the owning configuration element, so every link under one parent
			// gets the same qualified name.
			ModelElement containerElement = instance.ConfigurationElement;
			if (containerElement != null)
			{
				DomainClassXmlSerializer containerSerializer = directory.GetSerializer(containerElement.GetDomainClass().Id);
				return containerSerializer.CalculateQualifiedName(directory, containerElement);
			}
			// A link with no source element yet has an empty name.
			return string.Empty;
		}

		/// <summary>
		/// Calculate the moniker qualifier for a ConfigurationElementHasAttributeProperties instance.
		/// </summary>
		/// <param name="directory">Xml serialization directory.</param>
		/// <param name="element">ConfigurationElementHasAttributeProperties instance.</param>
		/// <returns>Moniker qualifier for a ConfigurationElementHasAttributeProperties instance.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			if (directory == null) { throw new ArgumentNullException("directory"); }
			if (element == null) { throw new ArgumentNullException("element"); }
			ConfigurationElementHasAttributeProperties instance = element as ConfigurationElementHasAttributeProperties;
			// As with the qualified name, the qualifier comes from the container; with no
			// container it is empty.
			ModelElement containerElement = instance.ConfigurationElement;
			if (containerElement != null)
			{
				DomainClassXmlSerializer containerSerializer = directory.GetSerializer(containerElement.GetDomainClass().Id);
				return containerSerializer.GetMonikerQualifier(directory, containerElement);
			}
			return string.Empty;
		}
		#endregion
		/// <summary>
		/// Specifies if this instance serializes ids.
		/// </summary>
		public override bool SerializesId { get { return false; } }
		/// <summary>
		/// Specifies if this instance uses the full form of serialization (and not just the delta over the base class).
		/// </summary>
		public override bool UsesFullForm { get { return false; } }
	}
	#endregion
}
