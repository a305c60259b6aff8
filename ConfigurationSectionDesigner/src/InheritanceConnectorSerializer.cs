using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializer InheritanceConnectorSerializer for DomainClass InheritanceConnector.
	/// </summary>
	public class InheritanceConnectorSerializer : BinaryLinkShapeSerializer
	{
		#region Constructor, Reset
		/// <summary>
		/// Dictionary for finding derived classes
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Dictionary for finding moniker derived classes
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// InheritanceConnectorSerializer Constructor
		/// </summary>
		public InheritanceConnectorSerializer()
			: base()
		{
		}

		/// <summary>
		/// This is called before the serializer instance is returned to the pool.
		/// </summary>
		public override void Reset()
		{
			// The lookup tables depend on the domain directory and the serializer directory of one
			// context, so they are dropped before the instance is pooled and reused.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion

		#region Serialize Methods
		/// <summary>
		/// Tag name for the root element of this DomainClass.
		/// This MUST Match the SerializationName on the SerializationPropertyMaps for the root element.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"inheritanceConnector"; }
		}

		/// <summary>
		/// Tag name for the root moniker element of this relationship or DomainClass
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Name for Moniker attribute
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Deserializes XML into a new ModelElement or its subclass.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to Serialize</param>
		/// <param name="reader">XmlReader to use</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Each argument is checked twice: the assert stops debug builds early, and the
			// exception covers release builds.
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}

			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Once the context reports a failure, the children are not read at all, but the
			// element is still skipped at the end.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Extensions are read before the known child elements, which matches Write,
					// where WriteExtensions runs before WriteElements.
					SerializationUtilities.SkipToFirstChild(reader);
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(
						 serializationContext,
						 element,
						 reader);
					// ReadElements consumes the child elements it recognises. If it returns still
					// on an element, that child was not recognised, so it is reported and skipped;
					// otherwise the loop would spin forever on the same node.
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
			}
			// This runs on every path, including after a failed attribute read, so the reader
			// always ends past this element's end tag and the caller's loop can go on with the
			// next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Tries to create a ModelElement subclass instance.
		/// If successful, reads the properties, elements and linked elements of the element tag, and returns the created element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use while reading</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="partition">Partition in which this instance will live when it is created</param>
		/// <returns>Created instance</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Tag names are compared culture-sensitively here and in the lookup tables, so the
				// match rule must stay the same in all three places.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily, on the first tag that does not match this
					// class, and is kept until Reset clears it.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(derivedClasses != null);

					DomainClassInfo derivedClassInfo = null;
					// A tag that names no known concrete descendant leaves element null; the
					// caller treats null as "this serializer cannot read this tag".
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// Creation is delegated to the descendant's own serializer so that its
						// CreateInstance override picks the concrete type. The cast assumes every
						// descendant serializer derives from this one.
						InheritanceConnectorSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as
							 InheritanceConnectorSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Creates a new ModelElement of the appropriate element type for Read.
		/// Override this if you want to provide your own instance creation.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use while reading</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="partition">Partition in which this instance will live when it is created</param>
		/// <returns>New ModelElement subclass</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Only the base connector type is created here; derived types are created by their own
			// serializers.
			return new InheritanceConnector(partition);
		}

		/// <summary>
		/// Constructs lookup table for finding derived classes
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Data directory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClasses == null);
			// Keys are XmlTagName values of concrete descendants, mapped to their class info.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(InheritanceConnector.DomainClassId);
			// The assert text says ModelRoot, but the class looked up is
			// InheritanceConnector.
			System.Diagnostics.Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = rootClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo curClassInfo in descendants)
				{
					Type t = curClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance can be created for
					// them.
					if (!t.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(curClassInfo.Id);
						if (serializer != null)
						{
							string localName = serializer.XmlTagName;
							// Serializers with no tag name cannot be matched by a reader tag, so
							// they are not added.
							if (!string.IsNullOrEmpty(localName))
							{
								// Two descendants with the same tag would be ambiguous. Add would
								// throw on the duplicate in release builds as well.
								System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(localName));
								derivedClasses.Add(localName, curClassInfo);
							}
						}
					}
					else
					{
						continue;
					}
				}
			}
		}

		/// <summary>
		/// Tries to create a Moniker subclass instance.
		/// If successful, reads the properties, elements and linked elements of the element tag, and returns the created moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use while reading</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="sourceRolePlayer">ModelElement which played the source role in this relationship.</param>
		/// <param name="relDomainClassId">DomainClassId of the relationship for which this moniker is being created.</param>
		/// <param name="partition">Partition in which this Moniker will live when it is created</param>
		/// <returns>Created Moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
			System.Guid relDomainClassId,
			Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// MonikerTagName is empty for this class. An element's local name has at least one
				// character, so only derived moniker tags can match here.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						InheritanceConnectorSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as
							 InheritanceConnectorSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Creates a new Moniker of the appropriate type for Read.
		/// Override this if you want to provide your own instance creation.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use while reading</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="sourceRolePlayer">ModelElement which played the source role in this relationship.</param>
		/// <param name="relDomainClassId">DomainClassId of the relationship for which this moniker is being created.</param>
		/// <param name="partition">Partition in which this Moniker will live when it is created</param>
		/// <returns>New Moniker subclass</returns>
		protected override Moniker CreateMonikerInstance(
			 SerializationContext serializationContext,
			 XmlReader reader,
			 ModelElement sourceRolePlayer,
			 System.Guid relDomainClassId,
			 Partition partition)
		{
			// This connector has no moniker form, so asking it to create one always throws.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Constructs lookup table for finding moniker derived classes
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Data directory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(InheritanceConnector.DomainClassId);
			System.Diagnostics.Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = rootClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo curClassInfo in descendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(curClassInfo.Id);
					if (serializer != null)
					{
						string localName = serializer.MonikerTagName;
						// Unlike the element table, abstract descendants are not filtered out
						// here; only an empty moniker tag excludes an entry.
						if (!string.IsNullOrEmpty(localName))
						{
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(localName));
							derivedClassMonikers.Add(localName, curClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes out a Moniker instance to Xml.  Most elements do not need to override this.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to Serialize</param>
		/// <param name="writer">XmlWriter to use</param>
		/// <param name="sourceRolePlayer">ModelElement which played the source role in this relationship</param>
		/// <param name="relSerializer">Serializer of the relationship for which this moniker is being written.</param>
		public override void WriteMoniker(
			 SerializationContext serializationContext,
			 ModelElement element,
			 XmlWriter writer,
			 ModelElement sourceRolePlayer,
			 DomainRelationshipXmlSerializer relSerializer)
		{
			// Instead of writing anything, this records a serialization message, because the
			// connector cannot be referenced by moniker.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "InheritanceConnector");
		}

		/// <summary>
		/// Serializes a ModelElement subclass instance to Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to Serialize</param>
		/// <param name="writer">XmlWriter to use</param>
		/// <param name="rootElementSettings">RootElementSettings for schema and version of the Dsl creating this element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{

			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}

			// The namespace and the namespace declarations are written only when the element is a
			// document root with a target namespace; nested elements inherit the namespace from
			// their parent.
			if (rootElementSettings != null
				 && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null
				 && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only for a root element, which is when rootElementSettings is
			// given.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(
					 serializationContext,
					 element,
					 writer);
			}
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// The end element is always written, even after a failure, so the XML the writer has
			// produced stays well-formed.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculates the qualified name for the instance of this element
		/// </summary>
		/// <param name="directory">Directory of serializers</param>
		/// <param name="element">Element for which to find its qualified name</param>
		/// <returns>The qualified name</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			InheritanceConnector impl = element as InheritanceConnector;
			System.Diagnostics.Debug.Assert(impl != null, "Expecting an instance of InheritanceConnector!");

			// The qualified name is borrowed from the embedding parent. An unembedded connector
			// gets an empty name.
			ModelElement parentInstance = DomainClassInfo.FindEmbeddingElement(impl);
			if (parentInstance != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentInstance.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(parentSerializer != null, "Cannot find serializer for " + parentInstance.GetDomainClass().Name + "!");
				return parentSerializer.CalculateQualifiedName(directory, parentInstance);
			}
			else
			{
					return string.Empty;
			}
		}

		/// <summary>
		/// In order to support partial models's, we need to be able to construct a qualifier for a given element that does
		/// NOT depend on the element being inside a partition.
		/// </summary>
		/// <param name="directory">XMLSerializer</param>
		/// <param name="element">The element who's id we're trying to qualify</param>
		/// <returns>Returns qualifier string for the element</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			InheritanceConnector impl = element as InheritanceConnector;
			System.Diagnostics.Debug.Assert(impl != null, "Expecting an instance of InheritanceConnector!");

			// The qualifier comes from the embedding parent as well, and is empty when there is no
			// parent.
			ModelElement parentInstance = DomainClassInfo.FindEmbeddingElement(impl);
			if (parentInstance != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentInstance.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(parentSerializer != null, "Cannot find serializer for " + parentInstance.GetDomainClass().Name + "!");
				return parentSerializer.GetMonikerQualifier(directory, parentInstance);
			}
			else
			{
					return string.Empty;
			}
		}
		#endregion
	}
}
