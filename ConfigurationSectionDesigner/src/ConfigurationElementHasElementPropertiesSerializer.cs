using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	public class ConfigurationElementHasElementPropertiesSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Maps XML tag names of non-abstract derived relationships to their class info. It is null
		/// until first used and is set back to null by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of derived relationships to their class info. It is null until
		/// first used and is set back to null by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		public ConfigurationElementHasElementPropertiesSerializer()
			: base()
		{
		}

		#region Reset
		/// <summary>
		/// Releases any resources held during serialization.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			
			// Clearing both tables makes the next lookup rebuild them from the directory and
			// domain data of whichever context is used next.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the XML tag name for a relationship instance.
		/// </summary>
		/// <value>The XML tag name.</value>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "configurationElementHasElementProperties";
			}
		}

		/// <summary>
		/// Gets the XML tag name for a relationship moniker.
		/// </summary>
		/// <value>The XML tag name.</value>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// An empty moniker tag means this link is never written or read as a moniker
				// reference.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the XML attribute name for a relationship moniker.
		/// </summary>
		/// <value>The XML attribute name.</value>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion

		#region Read

		/// <summary>
		/// Reads an element of type import of the required domain class's XML schema.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the relationship instance is being read.</param>
		/// <param name="element">The model element performing the role of the <see cref="ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.ConfigurationElement"/> role.</param>
		/// <param name="reader">The XML reader.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Attributes on the relationship element are read before its children. Because the
			// reader is still positioned on that element, this must come before any move to its
			// content.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// read only if there were no errors
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);

                    ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// The target role player must be the first child after any extension data. It
					// is read before the loop over the remaining children, so any other element
					// that precedes it is reported as unexpected rather than taken as the target.
					ReadTargetRolePlayer(serializationContext, element, reader);
					
					// Anything left after the target is handed to ReadElements. An element that
					// ReadElements leaves unconsumed is reported and skipped, so a stray child
					// does not stop the rest from loading.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty tag cannot contain the target role player, so the link is reported
					// as dangling.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationElementHasElementProperties");
				}
			}

			// Always runs, even after a failure or an empty tag, so the reader ends past this
			// relationship's element and the caller's loop resumes at the next sibling. Removing
			// it would make the parent read this element's content as its own.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads and sets the target role player on the relationship instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the relationship instance is being read.</param>
		/// <param name="element">The element performing the current domain role.</param>
		/// <param name="reader">The XML reader.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			ModelElement targetRolePlayer = null;

			// The lookup uses the base ElementProperty serializer. Its TryCreateInstance is
			// expected to recognize derived property tags as well.
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(ElementProperty.DomainClassId);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for ElementProperty!");

			// Skips and reports each leading element that the ElementProperty serializer cannot
			// create an instance from, until one matches. Only the first match becomes the target,
			// and the loop stops there.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				targetRolePlayer = targetRolePlayerSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				
				if (targetRolePlayer != null)
				{
					// The link was created with placeholder role assignments, so the target role
					// is filled in here. The element passed in is the link itself, not the
					// configuration element.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationElementHasElementProperties.ElementPropertyDomainRoleId, targetRolePlayer);
					
					DomainClassXmlSerializer localSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					Debug.Assert(localSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
					// The target's own serializer is looked up by its actual domain class, not by
					// ElementProperty, so a derived property type reads its own attributes and
					// children.
					localSerializer.Read(serializationContext, targetRolePlayer, reader);
					break;
				}
				else
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}

			// Reached when the content held no element that could be created as an
			// ElementProperty. The link keeps its target placeholder and is reported as dangling
			// instead of failing the load.
			if (targetRolePlayer == null)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationElementHasElementProperties");
			}
		}
			
		/// <summary>
		/// Reads field values from XML attributes on an element.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the element is being read.</param>
		/// <param name="element">The element whose field values are being read.</param>
		/// <param name="reader">The XML reader.</param>
		/// <remarks>This method reads field values from XML attributes. Use the
		/// Created, Read, and Written virtuals to completely insert element serialization code.</remarks>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
			
		/// <summary>
		/// Reads child elements for the current element.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the element is being read.</param>
		/// <param name="element">The element whose child elements are being read.</param>
		/// <param name="reader">The XML reader.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		#endregion

		#region TryCreateInstance

		/// <summary>
		/// Attempts to create an instance of the relationship represented by the current XML element.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the relationship instance is being created.</param>
		/// <param name="reader">The XML reader.</param>
		/// <param name="partition">The partition in which the relationship instance will be created.</param>
		/// <returns><c>ElementLink</c> instance of this XML tag (without any set roles),
		/// or a derived relationship, or <c>null</c> if element is not one of this class
		/// or its derived relationships.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
		
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
		
			return InternalTryCreateInstance(serializationContext, reader, partition, false /*notDerivedTypesOnly*/);
		}

		/// <summary>
		/// Attempts to create an instance of the derived relationship represented by the current XML element.
		/// </summary>
		/// <remarks>
		/// A derived instance is a non-abstract, derived relationship. 
		/// </remarks>
		/// <param name="serializationContext">The serialization context in which the derived relationship instance is being created.</param>
		/// <param name="reader">The XML reader.</param>
		/// <param name="partition">The partition in which the relationship instance will be created.</param>
		/// <returns>A <c><see cref="Microsoft.VisualStudio.Modeling.ElementLink"/></c> instance of the derived relationship 
		/// represented by the current XML element (without any set roles), or <c>null</c> if the 
		/// element is not one of the derivations of this class.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
		
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
		
			return InternalTryCreateInstance(serializationContext, reader, partition, true /*derivedTypesOnly*/) as ElementLink;
		}

		/// <summary>
		/// Attempts to create an instance of a relationship of this class
		/// or one of its derivations.
		/// </summary>
		/// <remarks>
		/// If <c>derivedTypesOnly==false</c> and the XML tag matches, <see cref="CreateInstance"/> is used;
		/// otherwise the derived relationships are looked up by their XML tags.
		/// </remarks>
		/// <param name="serializationContext">The serialization context in which the relationship instance is being created.</param>
		/// <param name="reader">The XML reader.</param>
		/// <param name="partition">The partition in which the relationship instance will be created.</param>
		/// <param name="derivedTypesOnly">Set to <c>true</c> if only derivations of this tag should
		/// be recognized.</param>
		/// <returns>This relationship type or one of its derivations.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement instance = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;

				// An exact tag match creates this relationship type itself. Any other tag is tried
				// only against the tags of non-abstract descendants, and null is returned when
				// none matches.
				if (derivedTypesOnly == false && string.Compare(tag, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on first need and kept until Reset, so every
					// lookup after the first reuses it.
					if (this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(this.derivedClasses != null);

					DomainClassInfo foundClass = null;

					if (this.derivedClasses.TryGetValue(tag, out foundClass) && foundClass != null)
					{
						// The descendant is expected to have a serializer of this same type. A
						// different serializer type makes the cast yield null, which only the
						// assert reports.
						ConfigurationElementHasElementPropertiesSerializer xmlSerializer = serializationContext.Directory.GetSerializer(foundClass.Id) as ConfigurationElementHasElementPropertiesSerializer;

						Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + foundClass.Name + "!");

						// CreateInstance is called on the descendant's own serializer, so the link
						// created has the descendant's type, with both roles as placeholders.
						instance = xmlSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return instance;
		}
		
		/// <summary>
		/// Constructs an instance of ConfigurationSectionDesigner.ConfigurationElementHasElementProperties and sets
		/// its role placeholders.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the relationship instance is being created.</param>
		/// <param name="reader">The XML reader.</param>
		/// <param name="partition">The partition in which the relationship instance will be created.</param>
		/// <returns>An instance of the derived, non-abstract class ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders. The target role is set later by
			// ReadTargetRolePlayer; the source role is not filled in here.
			return new ConfigurationElementHasElementProperties(partition,
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationElementHasElementProperties.ConfigurationElementDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationElementHasElementProperties.ElementPropertyDomainRoleId));
		}
		
		/// <summary>
		/// Constructs a look-up table that maps the name of each of the accessible relationship instances
		/// to the DomainClassInfo object that captures its metadata.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the relationship instances of the current class are being created.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory object to retrieve the meta data from.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);

			// Tags are compared with the current culture here, matching the comparison used
			// against XmlTagName.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ConfigurationElementHasElementProperties.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			ICollection<DomainClassInfo> descendents = classInfo.AllDescendants;

			if (descendents != null)
			{
				foreach (DomainClassInfo descendentClassInfo in descendents)
				{
					Type descendantsImplementedClass = descendentClassInfo.ImplementationClass;

					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!descendantsImplementedClass.IsAbstract)
					{
						DomainClassXmlSerializer descendentClassSerializer = serializationContext.Directory.GetSerializer(descendentClassInfo.Id);

						if (descendentClassSerializer != null)
						{
							string descendentClassTagName = descendentClassSerializer.XmlTagName;

							// Descendants whose serializer has no tag name cannot be matched
							// against the XML and are left out.
							if (!string.IsNullOrEmpty(descendentClassTagName))
							{
								// Two descendants with the same tag would make Add throw. The
								// assert points this out in debug builds.
								Debug.Assert(!this.derivedClasses.ContainsKey(descendentClassTagName));
								this.derivedClasses.Add(descendentClassTagName, descendentClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion

		#region TryCreateMonikerInstance
		/// <summary>
		/// Attempts to create an instance of the moniker of the relationship
		/// that this serializer represents.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the moniker of the relationship instance is being created.</param>
		/// <param name="reader">The XML reader.</param>
		/// <param name="sourceRolePlayer">The domain relationship source role player.</param>
		/// <param name="relDomainClassId">The Guid Id of the domain class relationship when moniker serialization is performed for target role or Guid.Empty when serialization of derived relationships.</param>
		/// <param name="partition">The partition in which the target element will be created.</param>
		/// <returns>An instance of the moniker relationship or <c>null</c>.</returns>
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

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;

				// MonikerTagName is empty for this relationship, so an element's local name never
				// matches it and the derived moniker table is always consulted.
				if (string.Compare(tag, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built once, on first need, and cleared by Reset, the same way as the derived
					// class table.
					if (this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(this.derivedClassMonikers != null);

					DomainClassInfo foundClass = null;

					if (this.derivedClassMonikers.TryGetValue(tag, out foundClass) && foundClass != null)
					{
						ConfigurationElementHasElementPropertiesSerializer xmlSerializer = serializationContext.Directory.GetSerializer(foundClass.Id) as ConfigurationElementHasElementPropertiesSerializer;

						Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + foundClass.Name + "!");

						moniker = xmlSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}
		
		/// <summary>
		/// Creates a specific Moniker instance for a specific relationship
		/// that this serializer represents.
		/// </summary>
		/// <remarks>
		/// Called by <see cref="TryCreateMonikerInstance"/> if it recognizes the XML tag, which it does if the
		/// XmlTagName and one of the XmlTagNames of its derived relationships match
		/// the current XML tag.
		/// </remarks>
		/// <param name="serializationContext">The serialization context in which the moniker of the relationship instance is being created.</param>
		/// <param name="reader">The XML reader.</param>
		/// <param name="sourceRolePlayer">The domain relationship source role player.</param>
		/// <param name="relDomainClassId">The Guid Id of the domain class relationship when moniker serialization is performed for target role or Guid.Empty when serialization of derived relationships.</param>
		/// <param name="partition">The partition in which the target element will be created.</param>
		/// <returns>An instance of the moniker relationship or <c>null</c>.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// ConfigurationElementHasElementProperties has a PropertyPath mapping. No moniker is required.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs a look-up table that maps the name of each of the accessible relationship instances
		/// to the DomainClassInfo object that captures its metadata.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the relationship instances of the current class are being created.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory object to retrieve the meta data from.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);

			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ConfigurationElementHasElementProperties.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			ICollection<DomainClassInfo> descendents = classInfo.AllDescendants;

			if (descendents != null)
			{
				foreach (DomainClassInfo descendentClassInfo in descendents)
				{
					// Unlike the instance table, abstract descendants are not excluded here,
					// because only the moniker tag name is needed.
					DomainClassXmlSerializer descendentClassSerializer = serializationContext.Directory.GetSerializer(descendentClassInfo.Id);
					
					if (descendentClassSerializer != null)
					{
						string descendentClassMonikerTagName = descendentClassSerializer.MonikerTagName;

						// Only descendants with a non-empty moniker tag are added. Because this
						// type's own tag is empty, the table holds derived relationships only.
						if (!string.IsNullOrEmpty(descendentClassMonikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(descendentClassMonikerTagName));
							this.derivedClassMonikers.Add(descendentClassMonikerTagName, descendentClassInfo);
						}
					}
				}
			}
		}
		#endregion

		#region Write
		/// <summary>
		/// Monikerizes the specified relationship instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the moniker relationship instance is being written.</param>
		/// <param name="element">The <see cref="Microsoft.VisualStudio.Modeling.ElementLink"/>.</param>
		/// <param name="writer">The XML writer.</param>
		/// <param name="sourceRolePlayer">The domain relationship source role player.</param>
		/// <param name="relSerializer">The serializer for serializing nested relationships.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// No moniker is written; the attempt is reported through the serialization messages
			// instead.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationElementHasElementProperties");
		}

		/// <summary>
		/// Writes the specified relationship instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the relationship instance is being read.</param>
		/// <param name="element">The <see cref="Microsoft.VisualStudio.Modeling.ElementLink"/>.</param>
		/// <param name="writer">The XML writer.</param>
		/// <param name="rootElementSettings">Root element to use. Can be <see langword="null"/>.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// ConfigurationElementHasElementProperties has a PropertyPath mapping. No top-level relationship WriteX() is required.
			throw new NotSupportedException();
		}
		

		/// <summary>
		/// Writes attribute values for properties for this element.
		/// </summary>
		/// <remarks>
		/// If no properties should be written using XML attributes, override
		/// and remove the call to the base.
		/// </remarks>
		/// <param name="serializationContext">The serialization context in which the relationship instance is being written.</param>
		/// <param name="element">The <see cref="Microsoft.VisualStudio.Modeling.ElementLink"/> whose values are being written.</param>
		/// <param name="writer">The XML writer.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Optionally writes child elements inside the relationship element.
		/// </summary>
		/// <param name="serializationContext">The serialization context in which the relationship instance is being written.</param>
		/// <param name="element">The <see cref="Microsoft.VisualStudio.Modeling.ElementLink"/> whose child elements are being written.</param>
		/// <param name="writer">The XML writer.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion
		
		#region CalculateQualifiedName
		/// <summary>
		/// Calculates the qualified name of the specified element.
		/// </summary>
		/// <param name="directory">The directory to get serializers for domain classes.</param>
		/// <param name="element">The element to qualify.</param>
		/// <returns>The qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			ConfigurationElementHasElementProperties relationshipInstance = element as ConfigurationElementHasElementProperties;
			
			Debug.Assert(relationshipInstance != null, "Expecting an instance of ConfigurationElementHasElementProperties!");

			// The qualified name comes from the source configuration element, so the link shares
			// that element's name.
			ModelElement rolePlayer = relationshipInstance.ConfigurationElement;

			if (rolePlayer != null)
			{
				DomainClassXmlSerializer playerSerializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				
				Debug.Assert(playerSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");

				return playerSerializer.CalculateQualifiedName(directory, rolePlayer);
			}
			else
			{	
				// A link with no source element yields an empty name rather than throwing.
				return string.Empty;
			}
		}
		#endregion

		#region GetMonikerQualifier
		/// <summary>
		/// Gets the moniker qualifier of the specified element.
		/// </summary>
		/// <param name="directory">The directory to get serializers for domain classes.</param>
		/// <param name="element">The element to qualify.</param>
		/// <returns>The moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			ConfigurationElementHasElementProperties relationshipInstance = element as ConfigurationElementHasElementProperties;

			Debug.Assert(relationshipInstance != null, "Expecting an instance of ConfigurationElementHasElementProperties!");

			ModelElement rolePlayer = relationshipInstance.ConfigurationElement;

			if (rolePlayer != null)
			{
				DomainClassXmlSerializer playerSerializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
			
				Debug.Assert(playerSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");

				// The qualifier is taken from the source configuration element, in the same way as
				// the qualified name.
				return playerSerializer.GetMonikerQualifier(directory, rolePlayer);			
			}
			else
			{	
				// A link with no source element yields an empty qualifier rather than throwing.
				return string.Empty;
			}
		}
		#endregion

		#region Properties

		#region SerializesId
		/// <summary>
		/// Gets a value indicating whether the class serializes its Id.
		/// </summary>
		/// <value>Returns <see langword="true"/>, if the class serializes its Id; otherwise <see langword="false"/>.</value>
		public override bool SerializesId
		{
			// No Id attribute is written or expected for this link.
			get { return false; }
		}
		#endregion

		#region UsesFullForm
		/// <summary>
		/// Gets a value indicating whether the class uses its full form.
		/// </summary>
		/// <value>Returns <see langword="true"/>, if the class uses its full form; otherwise <see langword="false"/>.</value>
		public override bool UsesFullForm
		{
			// False means the link is written in short form.
			get { return false; }
		}
		#endregion

		#endregion
	}
}
