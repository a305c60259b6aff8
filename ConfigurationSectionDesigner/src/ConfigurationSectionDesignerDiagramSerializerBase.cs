using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializer for base DomainModel class.
	/// </summary>
	public abstract class ConfigurationSectionDesignerDiagramSerializerBase : DiagramSerializer
	{
		#region Constructor, State

		/// <summary>
		/// These are lazy caches keyed by tag name, one for element tags and one for moniker tags.
		/// Null means not yet built; they are built on first use and cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// ConfigurationSectionDesignerDiagramSerializerBase Constructor
		/// </summary>
		/// <remarks>You should never have to explicitly create a new instance of this class or derived classes since they are looked up in DomainXmlSerializerDirectory.</remarks>
		protected ConfigurationSectionDesignerDiagramSerializerBase()
		{
		}

		/// <summary>
		/// Override Reset to decache lookup tables.
		/// </summary>
		public override void Reset()
		{
			// Clearing the caches makes the next read rebuild them from whichever serializer
			// directory is in use then.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion  // Constructor, State

		#region Reading, Instantiating

		/// <summary>
		/// XML tag name for the element
		/// </summary>
		public override string XmlTagName
		{
			// This tag is matched on read and used as the start element on write, so changing it
			// breaks loading of files already saved.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "minimalLanguageDiagram"; }
		}
		/// <summary>
		/// XML tag name for the moniker
		/// </summary>
		public override string MonikerTagName
		{
			// Moniker elements are matched on this tag, so it must differ from every derived
			// serializer's moniker tag.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "minimalLanguageDiagramMoniker"; }
		}
		/// <summary>
		/// XML Attribute Name for the moniker
		/// </summary>
		public override string MonikerAttributeName
		{
			// The moniker id uses the same attribute name as the element Id written by Write.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}

		/// <summary>
		/// Full XML Serialization
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			
			// read in property attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// After a failure while reading attributes, child elements are not read but are still
			// skipped below.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// advance to first child element
					SerializationUtilities.SkipToFirstChild(reader);

            // Extensions are read before the other child elements, mirroring Write, where
            // WriteExtensions runs before WriteElements.
            ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// loop until we are done with all the child elements
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						// An element still under the reader after ReadElements was not consumed.
						// It is reported and skipped so the loop advances instead of revisiting
						// the same node.
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			
			// advance to the next sibling element
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Read child element
		/// </summary>
		protected override void ReadElements(
			SerializationContext serializationContext, 
			ModelElement element, 
			XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Create instance from reader (partition from directory)
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");
			
			ModelElement element = null;

			// Null is returned when an earlier step failed, the reader is at EOF, or it is not on
			// an element.
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				(reader.NodeType == XmlNodeType.Element))
			{
				// Check if this is the root tag for this domain class.
				string localName = reader.LocalName;
				// Only a tag that differs from this class's tag falls through to the derived-class
				// table.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// we create an instance of this class
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check for derived class.
					// see if the lookup table is initialized, if not go ahead and do so
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					// see if derived table can service this guy
					DomainClassInfo classInfo = null;
					// A tag that is neither this class's nor a known derived class yields null,
					// and no message is recorded here.
					if (this.derivedClasses.TryGetValue(localName, out classInfo) &&
						null != classInfo)
					{
						// see if we can get the serializer for this class info
						ConfigurationSectionDesignerDiagramSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as ConfigurationSectionDesignerDiagramSerializerBase;
						// The derived serializer must derive from this base class; the Assert is
						// the only check before it is used.
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + classInfo.Name + "!");

						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Creates actual instance by reading in Xml
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string attributeText;
			System.Guid id;
			
			attributeText = reader.GetAttribute("Id");
			
			try
			{
				// A missing or empty Id is not fatal: a fresh Guid is generated, a MissingId
				// message is recorded, and the element is still created.
				if (string.IsNullOrEmpty(attributeText))
				{
					id = System.Guid.NewGuid();
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed value throws FormatException or OverflowException here. It is
					// reported as an invalid Id and the method returns null, so no element is
					// created.
					id = new System.Guid(attributeText);
				}
				// The Id is assigned at construction so the element keeps the Guid from the file,
				// which is what saved monikers refer to.
				return new ConfigurationSectionDesignerDiagram(
					partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attributeText);
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attributeText);
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attributeText);
			}
			
			return null;
		}
		
		/// <summary>
		/// Helper method to construct the derived classes lookup table
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="domainDataDirectory"></param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			
			// setup the lookup table
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// get the domain class info
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionDesignerDiagramBase.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// create lookup table for derived classes (all classes that are derived from base, with no abstract classes)
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo classInfo in allDerivedClasses)
				{
					// check for abstract classes
					System.Type domainClassType = classInfo.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are left out of the
					// element table.
					if (!domainClassType.IsAbstract)
					{
						// non-abstract class, so get serializer
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Each derived tag name must be unique. Outside debug builds a
								// duplicate makes Dictionary.Add throw ArgumentException.
								System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(derivedXmlTagName));
								derivedClasses.Add(derivedXmlTagName, classInfo);
							}
						}
					}
				}
			}
		}

		#endregion // Reading, Instanting

		#region Reading, Monikers

		/// <summary>
		/// Create instance of Moniker or derived class based on reader
		/// </summary>
		public override Moniker TryCreateMonikerInstance(
			SerializationContext serializationContext, 
			XmlReader reader, 
			ModelElement sourceRolePlayer, 
			Guid relDomainClassId,
			Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");
			
			Moniker monikerInstance = null;
			
			// Null is returned when an earlier step failed, the reader is at EOF, or it is not on
			// an element.
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				(reader.NodeType == XmlNodeType.Element))
			{
				// Check if this is the root tag for this domain class.
				string localName = reader.LocalName;

				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// we create an instance of the moniker for this class
					monikerInstance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check for derived class.
					// see if the lookup table is initialized, if not go ahead and do so
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					// see if derived table can service this guy
					DomainClassInfo classInfo = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out classInfo) &&
						null != classInfo)
					{
						// see if we can get the serializer for this class info
						ConfigurationSectionDesignerDiagramSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as ConfigurationSectionDesignerDiagramSerializerBase;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + classInfo.Name + "!");

						monikerInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return monikerInstance;
		}

		/// <summary>
		/// Create instance of Moniker from reader (partition from directory)
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// read Id attribute
			string id = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// Unlike CreateInstance, a missing moniker id gets no generated Guid; it is reported
			// and null is returned.
			if (string.IsNullOrEmpty(id))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				Guid guidId = new Guid(id);
				// Re-formatting in "D" form makes the key match what CalculateQualifiedName
				// writes, whatever Guid form the file used. For example, 32 bare hex digits become
				// 36 characters in 8-4-4-4-12 groups with hyphens.
				id = guidId.ToString("D", System.Globalization.CultureInfo.CurrentCulture); // "D": 32 hex digits with hyphens
				// create a new instance
				Moniker monikerInstance = new Moniker(new MonikerKey(id, relDomainClassId, ConfigurationSectionDesignerDiagramBase.DomainClassId, partition.Store), partition.Store);

				// location
				monikerInstance.Location = serializationContext.Location;

				// line and column from xml reader if we can
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				// Line and column are only recorded when the reader supplies line info; otherwise
				// they keep their defaults.
				if (xmlLineInfo != null)
				{
					monikerInstance.Line = xmlLineInfo.LineNumber;
					monikerInstance.Column = xmlLineInfo.LinePosition;
				}

				return monikerInstance;
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), id);
				return null;
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), id);
				return null;
			}
		}

		/// <summary>
		/// Helper method to construct the derived class monikers lookup table
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="domainDataDirectory"></param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			
			// setup the lookup table
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// get the domain class info
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionDesignerDiagramBase.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// create lookup table for derived classes (all classes that are derived from base)
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo classInfo in allDerivedClasses)
				{
					// get serializer - abstract classes will not return serializer, so this works for us
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id);
					if (derivedSerializer != null)
					{
						string monikerTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							// Moniker tag names must also be unique; a duplicate throws
							// ArgumentException from Add.
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, classInfo);
						}
					}
				}
			}
		}

		#endregion // Reading Monikers

		#region Writing,Monikers

		/// <summary>
		/// Writes moniker for root element to the writer
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new System.ArgumentNullException("relSerializer");

			// The moniker id is the element's Guid in "D" form, written under MonikerAttributeName
			// so CreateMonikerInstance can read it back.
			string id = this.CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(id));

			// write out the moniker start tag.
			writer.WriteStartElement(this.MonikerTagName);

			// write out the moniker data.  This will be read back in by CreateMonikerInstance above.
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, id);

			// write out a moniker end tag.
			writer.WriteEndElement();
		}

		#endregion // Writing,Monikers

		#region Writing

		/// <summary>
		/// Full XML Serialization
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			
			// write out the root element for the domain class
			if (rootElementSettings != null &&
				!string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The element is written in the schema namespace only when one is given; otherwise
				// it has no namespace.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// Namespaces need to be explicitly imported in root tag for
				// upwards compatibility
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			
			// write out dsl version
			if (rootElementSettings != null &&
				rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			// write out id of element as attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			// write out properties as attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// write out extensions if at root level
			if (rootElementSettings != null &&	// aka the Save operation
				!serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// Once a failure is recorded, child elements are not written, but the end tag below
			// still closes the start tag.
			if (!serializationContext.Result.Failed)
			{
				// write out any embedded elements
				this.WriteElements(serializationContext, element, writer);
			}

			// write out the end element tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write embedded element
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext,  ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		#endregion // Writing

		#region Calculate Ids for Monikers

		/// <summary>
		/// Calculate the id value to use for this element.  This value will be passed to ResolveRootElement.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			// The element must be a ConfigurationSectionDesignerDiagram; only a debug Assert
			// checks this before Id is read.
			ConfigurationSectionDesignerDiagram root = element as ConfigurationSectionDesignerDiagram;
			System.Diagnostics.Debug.Assert(root != null, "Expecting an instance of ConfigurationSectionDesignerDiagram!");

			// For example, a Guid is written as 36 characters: 8-4-4-4-12 hex digits joined by
			// hyphens.
			return root.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture); // "D": 32 hex digits with hyphens
		}

		/// <summary>
		/// Calculate the qualifier on the moniker
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			
			// nothing to do here
			return string.Empty;
		}
		
		#endregion // Calculate Ids for Monikers
	}
}
