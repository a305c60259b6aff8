#pragma warning disable 1591 // Ignore "Missing XML Comment" warning

namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	/// <summary>
	/// ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer serializes the ConfigurationSectionGroupHasConfigurationSectionProperties domain class.
	/// </summary>
	public class ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer : global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#region Fields
		/// <summary>
		/// Lookup table from XmlTagName to derived DomainClass
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Lookup table from MonikerTagName to derived DomainClass
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion
		#region Constructor
		/// <summary>
		/// ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer Constructor
		/// </summary>
		public ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer()
			: base()
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// XML tag name
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Incoming element names are compared to this tag with a current-culture
				// comparison. Renaming it makes files saved with the old tag fall through to the
				// derived-class lookup, where they are not found.
				return "configurationSectionGroupHasConfigurationSectionProperties";
			}
		}
		/// <summary>
		/// Moniker XML tag name
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// An empty moniker tag never equals a real element's local name.
				// TryCreateMonikerInstance therefore never takes its direct path and only consults
				// the derived-class table.
				return string.Empty;
			}
		}
		/// <summary>
		/// Moniker XML attribute name
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Read instance(s) of this serializer's DomainClass from the XmlReader
		/// and create corresponding in-memory instance(s). XmlReader should be
		/// positioned at the beginning of the current element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The element this serializer was called on. This is unused.</param>
		/// <param name="reader">XmlReader to read serialized data from</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			
			// Attributes have to be read here, while the reader is still on this link's own
			// element. SkipToFirstChild below moves it onto the children, and the attributes can
			// no longer be reached from there. This hook is empty in this class.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Children must be present since we only write those relationships that have them
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader); // position reader on first child
					// The first child element is taken as the target role player, a
					// ConfigurationSectionProperty. Only children after it reach ReadElements, so
					// the target must come first in the file.
					ReadTargetRolePlayer(serializationContext, element, reader);
					
					// Read child content (read until target of our parent's end tag or error)
					while (!serializationContext.Result.Failed && !reader.EOF &&
						reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						
						// Report unexpected element, with explicit check to avoid infinite loop
						if (!serializationContext.Result.Failed && !reader.EOF &&
							reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader); 
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader); // Skip unexpected element
						}
					}
				}
				else
				{
					// An empty element cannot carry a target role player, so it is reported as a
					// dangling relationship rather than read.
					global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionGroupHasConfigurationSectionProperties"); 		
				}
			}
			
			// This runs even when the read has failed or the element was empty. The caller then
			// always resumes after this link's end tag.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader); // move past this element
		}
		/// <summary>
		/// Read the TargetRolePlayer from the serialization data.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The custom property "parent" element</param>
		/// <param name="reader">XmlReader to read serialized data from</param>
		protected virtual void ReadTargetRolePlayer(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			
			// This stays null unless some child element matches. The check after the loop relies
			// on that.
			global::Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = null;
			// Matching is delegated to the ConfigurationSectionProperty serializer.
			// TryCreateInstance also accepts the tags of its derived classes.
			global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionProperty.DomainClassId);
			// Child elements that are not a property are reported and skipped until one matches.
			// Only the first match is used; the break leaves any later siblings to the
			// ReadElements loop in Read.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				targetRolePlayer = targetSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (targetRolePlayer != null)
				{
					// The created property is bound to the target role of the link being read. The
					// source role keeps the placeholder set in CreateInstance here.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(element as global::Microsoft.VisualStudio.Modeling.ElementLink, global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId, targetRolePlayer);
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = 
						serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					// The serializer is looked up by the created element's actual class, so a
					// derived property type reads its own content. That Read also moves the reader
					// past the property element.
					serializer.Read(serializationContext, targetRolePlayer, reader);
					break;
				}
				else
				{
					global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader); 
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader); // Skip unexpected element
				}
			}
			
			// The loop ran out of elements, or the read failed, without finding a property. The
			// link keeps its placeholder target and a dangling-relationship warning is raised.
			if (targetRolePlayer == null)
			{
				global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionGroupHasConfigurationSectionProperties"); 
			}
		}
		/// <summary>
		/// Read attributes for properties
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">parent element to read properties for</param>
		/// <param name="reader">XmlReader to read serialized data from</param>
		protected virtual void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
		}
		/// <summary>
		/// Read custom element properties
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">parent element to read properties for</param>
		/// <param name="reader">XmlReader to read serialized data from</param>
		protected virtual void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
		}
		/// <summary>
		/// Tries to create an instance of ConfigurationSectionGroupHasConfigurationSectionProperties
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">The partition context for which the instance has been requested</param>
		/// <returns>An instance of this element if the XmlTagName or 
		/// a derived element's XmlTagName is present on reader, null otherwise</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		/// <summary>
		/// Tries to create an instance of a class derived from
		/// ConfigurationSectionGroupHasConfigurationSectionProperties
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">The partition context for which the instance has been requested</param>
		/// <returns>An instance of the derived element if the XmlTagName of 
		/// a class directly or indirectly derived from ConfigurationSectionGroupHasConfigurationSectionProperties
		/// is present on reader, null otherwise</returns>
		public override global::Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			return (InternalTryCreateInstance(serializationContext, reader, partition, true) as global::Microsoft.VisualStudio.Modeling.ElementLink);
		}
		private global::Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			global::Microsoft.VisualStudio.Modeling.ModelElement retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// With derivedTypesOnly set, as from TryCreateDerivedInstance, this class's own
				// tag is not accepted. Only tags of descendant classes can produce an instance.
				if (!derivedTypesOnly && 0 == string.Compare(localName, this.XmlTagName, global::System.StringComparison.CurrentCulture))
				{
					// This is the current domain class, create instance directly
					retVal = CreateInstance(serializationContext ,reader, partition);
				}
				else
				{
					// This is one of our derived domain classes, use lookup to find proper serializer
					if (derivedClasses == null)
					{
						// The table is built on first use and then kept for the lifetime of this
						// serializer instance. It is built from the DomainDataDirectory of the
						// partition in that first call.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass;
					// A tag that is neither this class's nor a registered descendant's yields
					// null. Callers take that as "not mine".
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// Ask the derived serializer (or this one, if the class is abstract) to create an instance
						global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer;
						retVal = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Creates an instance of ConfigurationSectionGroupHasConfigurationSectionProperties and registers it
		/// with the serialization context.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">The partition context for which the instance has been requested</param>
		/// <returns>An instance of this serializer's DomainClass</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::Microsoft.VisualStudio.Modeling.Partition targetPartition = partition;
			// Both role players start as placeholders, because neither end is known while the
			// element tag is being matched. The target is set later in ReadTargetRolePlayer.
			return new global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties(targetPartition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[]
				{
					 global::Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId), 
					 global::Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId), 
				});
		}
		/// <summary>
		/// Create a lookup table from XmlTagName to DomainClass for
		/// all DomainClasses derived from ConfigurationSectionGroupHasConfigurationSectionProperties
		/// and their serializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">DomainDataeDirectory from the Partition</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// This uses the same current-culture rule as the string.Compare in
			// InternalTryCreateInstance, so both paths agree on what counts as a match.
			derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo info = domainDataDirectory.GetDomainClass(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = info.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					global::System.Type derivedType = derivedClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!derivedType.IsAbstract) // Cannot serialize abstract types
					{
						// A descendant with no registered serializer is not added to the table.
						// Its tag is then treated as unknown when reading.
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTag = derivedSerializer.XmlTagName;
							// Descendants whose serializer has no tag are skipped. Two descendants
							// with the same tag would make Add throw while the table is being
							// built.
							if (!string.IsNullOrEmpty(derivedXmlTag))
							{
								derivedClasses.Add(derivedXmlTag, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Tries to create a Moniker for an instance of ConfigurationSectionGroupHasConfigurationSectionProperties
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">The ModelElement owning the relationship</param>
		/// <param name="relDomainClassId">The DomainClass identifier (DomainClassId) for the element being monikerized</param>
		/// <param name="partition">The partition context for which the instance has been requested</param>
		/// <returns>An instance of this element if the MonikerTagName or
		/// a derived element's MonikerTagName is present on reader, null otherwise</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}

			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (0 == string.Compare(localName, this.MonikerTagName, global::System.StringComparison.CurrentCulture))
				{
					// This is the current domain class, create moniker directly
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// This is one of our derived domain classes, use lookup to find proper serializer
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass;
					// Because the moniker tag is empty, only descendants that define their own
					// moniker tag can be found here. Otherwise the result stays null.
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// Ask the derived serializer (or this one, if the class is abstract) to create an instance
						global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionPropertiesSerializer;
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Creates an instance of a Moniker
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">The ModelElement owning the relationship</param>
		/// <param name="relDomainClassId">The DomainClass identifier (DomainClassId) for the element being monikerized</param>
		/// <param name="partition">The partition context for which the instance has been requested</param>
		/// <returns>An instance of moniker</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Links of this class are never read from a moniker. This would only be reached
			// through a descendant entry in the moniker table.
			throw new global::System.NotSupportedException();
		}
		/// <summary>
		/// Create a lookup table from MonikerTagName to DomainClass for
		/// all DomainClasses derived from ConfigurationSectionGroupHasConfigurationSectionProperties
		/// and their serializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">DomainDataeDirectory from the Partition</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Unlike the instance table, this one does not exclude abstract classes. Only
			// serializers with a non-empty moniker tag are entered.
			derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo info = domainDataDirectory.GetDomainClass(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.DomainClassId);
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = info.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTag = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerTag))
						{
							derivedClassMonikers.Add(derivedMonikerTag, derivedClassInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Serializes an instance of ConfigurationSectionGroupHasConfigurationSectionProperties
		/// as a moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionProperties instance to save</param>
		/// <param name="writer">XmlWriter to save data to</param>
		/// <param name="sourceRolePlayer">Source role player for relationship</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer calling this serializer</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// A request to save the link as a reference is reported through the serialization
			// messages. Nothing is written and no exception is thrown, so saving can go on and the
			// problem is reported in the result.
			global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationSectionGroupHasConfigurationSectionProperties"); 
		}
		/// <summary>
		/// Saving an instance of ConfigurationSectionGroupHasConfigurationSectionProperties
		/// through this serializer is not supported.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionProperties instance to save</param>
		/// <param name="writer">XmlWriter to save data to</param>
		/// <param name="rootElementSettings">Settings for the root element</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			// Writing the link through this serializer always throws. No code in this class writes
			// its content.
			throw new global::System.NotSupportedException();
		}
		/// <summary>
		/// Write attributes for properties
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionProperties instance to save</param>
		/// <param name="writer">XmlWriter to save data to</param>
		protected virtual void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
		}
		/// <summary>
		/// Write custom element properties
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionProperties instance to save</param>
		/// <param name="writer">XmlWriter to save data to</param>
		protected virtual void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
		}
		/// <summary>
		/// Calculates a qualified name that is used to generate the
		/// moniker id when writing a Moniker.
		/// Corresponding Read behavior is to match the moniker id to
		/// the model loaded in the  partition.
		/// </summary>
		/// <param name="directory">Serializer directory</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionProperties element</param>
		/// <returns>A name that is unique to the element</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			ConfigurationSectionGroupHasConfigurationSectionProperties instance = element as ConfigurationSectionGroupHasConfigurationSectionProperties;
			// The qualified name is taken from the owning ConfigurationSectionGroup. For example,
			// a link whose group resolves to some name yields that same name. With no group
			// attached, the result is the empty string.
			global::Microsoft.VisualStudio.Modeling.ModelElement container = instance.ConfigurationSectionGroup;
			if (container != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer containerSerializer = directory.GetSerializer(container.GetDomainClass().Id);
				return containerSerializer.CalculateQualifiedName(directory, container);
			}
			return string.Empty;
		}
		/// <summary>
		/// A monikerized relationship is qualified by the source element (parent of relationship).
		/// Returns the fully-qualified name of the source element.
		/// If it is itself a moniker, that moniker is resolved to the
		/// actual element and the actual element's qualified name is returned.
		/// </summary>
		/// <param name="directory">Serializer directory</param>
		/// <param name="element">ConfigurationSectionGroupHasConfigurationSectionProperties element</param>
		/// <returns>Qualifier to write with the moniker for ConfigurationSectionGroupHasConfigurationSectionProperties</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			ConfigurationSectionGroupHasConfigurationSectionProperties instance = element as ConfigurationSectionGroupHasConfigurationSectionProperties;
			// The qualifier is the owning group's qualifier, resolved through the group's own
			// serializer. It is empty when no group is attached.
			global::Microsoft.VisualStudio.Modeling.ModelElement container = instance.ConfigurationSectionGroup;
			if (container != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer containerSerializer = directory.GetSerializer(container.GetDomainClass().Id);
				return containerSerializer.GetMonikerQualifier(directory, container);
			}
			return string.Empty;
		}
		/// <summary>
		/// Returns whether or not the serializer serializes the element's id.
		/// Some elements such as links may not serialize their id by default.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// The link's id is not written or read, so a link cannot be matched by id on
				// reload.
				return false;
			}
		}
		
		/// <summary>
		/// Returns whether or not the serializer is serializing in the full form
		/// (if a tag is added that does not participate in an extension).
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// Returning false means the element is not written in the full form.
				return false;
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
