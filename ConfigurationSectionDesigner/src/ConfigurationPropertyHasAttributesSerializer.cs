using System;
using System.Diagnostics;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Custom serializer implementation for domain relationship ConfigurationPropertyHasAttributes.
	/// </summary>
	public class ConfigurationPropertyHasAttributesSerializer : DomainRelationshipXmlSerializer
	{
		#region Fields
		/// <summary>
		/// Maps the XML tags of non-abstract descendant relationships to their class info. It is
		/// null until first needed and is cleared by Reset.
		/// </summary>
		private Dictionary<string,DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps the moniker tags of all descendants, abstract ones included, to their class info.
		/// It is null until first needed and is cleared by Reset.
		/// </summary>
		private Dictionary<string,DomainClassInfo> derivedClassMonikers;
		#endregion
		#region GenericSerializer Implementation
		/// <summary>
		/// Resets the serializer and clears and local state data.  This is called
		/// by the directory just before the serializer is returned to the pool.
		/// </summary>
		public override void Reset()
		{
			// Clears both lookup tables so a pooled serializer rebuilds them on next use instead
			// of carrying them over.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion
		#region Reader/Write Implementation

		/// <summary>
		/// Returns the XML tag name for ConfigurationPropertyHasAttributes.
		/// </summary>
		public override String XmlTagName
		{
			[DebuggerStepThrough]
			get { return "configurationPropertyHasAttributes"; }
		}
		
		/// <summary>
		/// Returns the XML tag name for Moniker.
		/// </summary>
		public override String MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Returns the XML attribute name for Moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Creates an instance of ConfigurationPropertyHasAttributes class from the XML.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(null != element);
			if (null == element)
				throw new ArgumentNullException("element");

			Debug.Assert(null != reader);
			if (null == reader)
				throw new ArgumentNullException("reader");
				
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// An empty link element cannot hold the target Attribute, so it is
				// reported as a dangling relationship instead of being read.
				if (!reader.IsEmptyElement)
				{
					// The order matters: extensions are read first, then the target role player.
					// The target must therefore follow any extension data, or it will be treated
					// as unexpected.
					SerializationUtilities.SkipToFirstChild(reader);
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Every pass either consumes elements through ReadElements or reports and
					// skips one unexpected element. This keeps the loop advancing until the end of
					// the children or a failure.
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
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationPropertyHasAttributes");
				}
			}
			
			// Runs on every path, including failure and the empty-element case. It consumes the
			// rest of this link element so the caller's reader lands on the next sibling rather
			// than inside or on this link.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads an instance of Attribute from the XML and sets the property on target relationship.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">model element instance.</param>
		/// <param name="reader">XmlReader.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(null != element);
			if (null == element)
				throw new ArgumentNullException("element");

			Debug.Assert(null != reader);
			if (null == reader)
				throw new ArgumentNullException("reader");
				
			ModelElement targetInstance = null;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(Attribute.DomainClassId);
			Debug.Assert(null != targetSerializer, "Cannot find serializer for Attribute!");
				
			// Elements ahead of the first one that matches Attribute, or one of its
			// derived classes, are reported and skipped. After the first match is read, the loop
			// exits, so only one target is ever taken per link.
			while (!serializationContext.Result.Failed && 
				   !reader.EOF &&
				   reader.NodeType == XmlNodeType.Element)
			{
				// Note that we're using TryCreateInstance here instead of CreateInstance as we want to be able to
				// try to read specialized versions of the relationship too - and we know that it's definitely 
				// possible.
				targetInstance = targetSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				// A null result means the current element's tag does not belong to
				// Attribute or any of its descendants.
				if (null != targetInstance)
				{
					// The target role player is set before the target's own content is read. This
					// replaces the placeholder target assigned in CreateInstance.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationPropertyHasAttributes.AttributeDomainRoleId, targetInstance);
					// Uses the serializer of the actual created class, which may be a subclass of
					// Attribute, so subclass-specific content is read.
					DomainClassXmlSerializer instanceSerializer = serializationContext.Directory.GetSerializer(targetInstance.GetDomainClass().Id);
					Debug.Assert(null != instanceSerializer, "Cannot find serializer for " + targetInstance.GetDomainClass().Name + "!");
					instanceSerializer.Read(serializationContext, targetInstance, reader);
					break;
				}			     
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);			     
			}	
			
			// No matching child was found, because the loop ended on failure, end of file or a
			// non-element node. The link is therefore reported as dangling, with no target set.
			if (null == targetInstance)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationPropertyHasAttributes");
			}
		}

		/// <summary>
		/// Reads the custom properties (i.e. all the properties that correspond to attributes in the Xml - rather
		/// than elements - from the current element being read from the Xml file.
		/// </summary>
		/// <param name="serializationContext">serialization context.</param>
		/// <param name="element">model element instance.</param>
		/// <param name="reader">XmlReader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Reads in the elements of the relationship.
		/// </summary>
		/// <param name="serializationContext">serialization context.</param>
		/// <param name="element">model element instance.</param>
		/// <param name="reader">XmlReader.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Tries to create an instance of the relationship/link if the current reader points to an XML element that corresponds to
		/// ConfigurationPropertyHasAttributes or any of its sub-classes. Returns null otherwise.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new ArgumentNullException("serializationContext");
				
			Debug.Assert(null != reader);
			if (null == reader)
				throw new ArgumentNullException("reader");
				
			Debug.Assert(null != partition);
			if (null == partition)
				throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, false /* derivedTypesOnly */);
		}

		/// <summary>
		/// Tries to create an instance of an a derived relationship link if the current reader points to an XML element that corresponds to any of the
		/// sub-classes of ConfigurationPropertyHasAttributes. Returns null otherwise.
		/// </summary>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(null != reader);
			if (null == reader)
				throw new ArgumentNullException("reader");
				
			Debug.Assert(null != partition);
			if (null == partition)
				throw new ArgumentNullException("partition");
				
			return InternalTryCreateInstance(serializationContext, reader, partition, true /* derivedTypesOnly */) as ElementLink;
		}

		/// <summary>
		/// Internal implementation of the TryCreateInstanceMethod(s) above.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				
				// When creating instances of derived relationship links, we use this flag to ensure
				// that we don't try to create instance of the base relationship itself - since that
				// should have been handled by the super-class' implementation of TryCreateDerivedInstance.
				if (!derivedTypesOnly &&
					String.Compare(elementName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on first use. It is cached until Reset, so one
					// lookup serves every link read by this serializer instance.
					if (null == derivedClasses)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					
					Debug.Assert(null != derivedClasses);
					DomainClassInfo derivedRelClass = null;
					// Tags with no entry yield null, so unknown elements are left to the caller to
					// report.
					if (derivedClasses.TryGetValue(elementName, out derivedRelClass) && derivedRelClass != null)
					{
						ConfigurationPropertyHasAttributesSerializer derivedRelationshipSerializer = serializationContext.Directory.GetSerializer(derivedRelClass.Id) as ConfigurationPropertyHasAttributesSerializer;
						Debug.Assert(null != derivedRelationshipSerializer, "Cannot find serializer for " + derivedRelClass.Name + "!");
						// Delegates to the derived serializer so the created link is of the
						// derived relationship class.
						newElement = derivedRelationshipSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Actually creates and instance of the link. Called from TryCreateInstanceImpl.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both role players start as placeholders. The target is filled in by
			// ReadTargetRolePlayer; the source must be supplied by whoever reads the owning
			// ConfigurationProperty.
			return new ConfigurationPropertyHasAttributes(partition,
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId),
				RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationPropertyHasAttributes.AttributeDomainRoleId));
		}
		#endregion
		#region Serializer helpers
		/// <summary>
		/// Builds a dictionary that helps speed up deserialization by mapping an xml tag name to
		/// appropriate DomainClassInfo.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(null == derivedClasses);
			// Uses the same culture-sensitive comparison as the String.Compare in
			// InternalTryCreateInstance, so tag matching behaves the same in both places.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationPropertyHasAttributes.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					Type derivedType = derivedDomainClass.ImplementationClass;
					// Abstract classes are left out because a link cannot be instantiated from
					// them.
					if (!derivedType.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (null != derivedSerializer)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							// A derived serializer with a null or empty tag name is never added,
							// so such a class can never be matched by tag.
							if (!String.IsNullOrEmpty(derivedXmlTagName))
							{
								// Tags must be unique across descendants. In a release build the
								// assert is gone, and Add throws ArgumentException on a duplicate
								// tag.
								Debug.Assert(! derivedClasses.ContainsKey(derivedXmlTagName));
								derivedClasses.Add(derivedXmlTagName, derivedDomainClass);
							}
						}
					}
				}
			}
		}
		#endregion
		#region Moniker read/write methods
		/// <summary>
		/// Tries to create a moniker instance if the current reader points to an XML element that corresponds to either
		/// Moniker or one of its sub-classes. Returns null otherwise.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new ArgumentNullException("serializationContext");
				
			Debug.Assert(null != reader);
			if (null == reader)
				throw new ArgumentNullException("reader");

			Debug.Assert(null != sourceRolePlayer);
			if (null == sourceRolePlayer)
				throw new ArgumentNullException("sourceRolePlayer");
				
			Debug.Assert(null != partition);
			if (null == partition)
				throw new ArgumentNullException("partition");
				
			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// MonikerTagName here is empty, and an element's LocalName is never empty. So for
				// this class itself the match fails, and only derived moniker tags can produce a
				// moniker.
				if (String.Compare(elementName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily and cached until Reset, in the same way as the derived class
					// table.
					if (null == derivedClassMonikers)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					
					Debug.Assert(null != derivedClassMonikers);
					DomainClassInfo derivedRelClass = null;
					// A tag with no entry leaves the result null.
					if (derivedClassMonikers.TryGetValue(elementName, out derivedRelClass) && derivedRelClass != null)
					{
						ConfigurationPropertyHasAttributesSerializer derivedRelationshipSerializer = serializationContext.Directory.GetSerializer(derivedRelClass.Id) as ConfigurationPropertyHasAttributesSerializer;
						Debug.Assert(null != derivedRelationshipSerializer, "Cannot find serializer for " + derivedRelClass.Name + "!");
						newMoniker = derivedRelationshipSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}
		
		/// <summary>
		/// Creates a rel/link moniker.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Links of this relationship are never read back from a moniker form.
			throw new NotSupportedException();
		}		
		
		/// <summary>
		/// Builds a dictionary that helps speed up deserialization by mapping an xml tag name to
		/// appropriate DomainClassInfo.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(null == derivedClassMonikers);
			// Uses the same culture-sensitive comparison as the tag check in
			// TryCreateMonikerInstance.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ConfigurationPropertyHasAttributes.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					/* For moniker serializers, we include all derived classes found, not just the non-abstract ones.
					 * This allows serializers to serialize instances as abstract base class monikers. This is okay,
					 * as we never serialize instances only monikerize existing instances.  However we do need to read
					 * back all derived instances whether they are abstract or not.  This is needed to allow a serializer
					 * to be able to contain an unresolved reference to an abstract instance.  By adding them all we allow
					 * that unresolved reference to exist and be read in. */
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (null != derivedSerializer)
						{
							// An empty tag keeps the class out of the table.
							string derivedMonikerTagName = derivedSerializer.MonikerTagName;
							if (!String.IsNullOrEmpty(derivedMonikerTagName))
							{
								// Moniker tags must be unique across descendants. In a release
								// build, Add throws ArgumentException on a duplicate.
								Debug.Assert(! derivedClassMonikers.ContainsKey(derivedMonikerTagName));
								derivedClassMonikers.Add(derivedMonikerTagName, derivedDomainClass);
							}
						}
					
				}
			}
		}
		#endregion
		#region Write Methods
		/// <summary>
		/// Writes the moniker part of the serializable relationship/link.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Reports an error through the serialization messages rather than writing anything,
			// because this link has no moniker form.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationPropertyHasAttributes");
		}
		
		/// <summary>
		/// Writes ConfigurationPropertyHasAttributes out as an XML element.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing a link of this relationship on its own is refused.
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Writes the custom properties (i.e. all the properties that correspond to attributes in the Xml - rather
		/// than elements) of ConfigurationPropertyHasAttributes.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Writes the elements held by ConfigurationPropertyHasAttributes.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Calculates the qualified name for the given element. This assumes that <paramref name="element"/>
		/// is either null or points to ConfigurationPropertyHasAttributes instance.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(null != directory);
			if (null == directory)
				throw new ArgumentNullException("directory");
				
			Debug.Assert(null != element);
			if (null == element)
				throw new ArgumentNullException("element");
				
			ConfigurationPropertyHasAttributes rel = element as ConfigurationPropertyHasAttributes;
			Debug.Assert(null != rel, "Expecting an instance of ConfigurationPropertyHasAttributes!");
				
			// The qualified name is that of the source ConfigurationProperty. The link has no name
			// of its own.
			ModelElement sourceInstance = rel.ConfigurationProperty;
			if (null != sourceInstance)
			{
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceInstance.GetDomainClass().Id);
				Debug.Assert(null != sourceSerializer, "Cannot find serializer for " + sourceInstance.GetDomainClass().Name + "!");
				return sourceSerializer.CalculateQualifiedName(directory, sourceInstance);
			}
			// A link without a source role player yields an empty name.
			return string.Empty;
		}
		
		/// <summary>
		/// Gets the consolidated monikers for the given instance. This assumes that <paramref name="element"/>
		/// is either null or points to ConfigurationPropertyHasAttributes instance.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(null != directory);
			if (null == directory)
				throw new ArgumentNullException("directory");
				
			Debug.Assert(null != element);
			if (null == element)
				throw new ArgumentNullException("element");
				
			ConfigurationPropertyHasAttributes rel = element as ConfigurationPropertyHasAttributes;
			Debug.Assert(null != rel, "Expecting an instance of ConfigurationPropertyHasAttributes!");
				
			// The moniker qualifier is likewise taken from the source ConfigurationProperty's
			// serializer.
			ModelElement sourceInstance = rel.ConfigurationProperty;
			if (null != sourceInstance)
			{
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceInstance.GetDomainClass().Id);
				Debug.Assert(null != sourceSerializer, "Cannot find serializer for " + sourceInstance.GetDomainClass().Name + "!");
				return sourceSerializer.GetMonikerQualifier(directory, sourceInstance);
			}
			// A link without a source role player yields an empty qualifier.
			return string.Empty;
		}
		#endregion
	}
}
