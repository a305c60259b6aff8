/*
 * Reads and writes ExternalType model elements as XML and creates monikers that point at them. A
 * reader positioned on an element tag first goes through TryCreateInstance. That method either
 * builds an ExternalType itself or hands creation to a descendant's serializer, which it finds
 * through a lazily built tag-to-class table. Read then fills in the attributes, extensions and
 * child elements. Monikers follow the same dispatch through a second table, and their reference
 * text is both parsed and produced by the owning relationship's serializer. The two tables depend
 * on one serialization context's directories and are dropped by Reset.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// ExternalTypeSerializer serializes and deserializes the ExternalType class as
	/// "externalType" with the "name" and "namespace" attributes of TypeBaseSerializer, and
	/// references to it as "externalTypeMoniker" with a "name" attribute.
	/// </summary>
	public class ExternalTypeSerializer : TypeDefinitionSerializer
	{
		#region Lookup tables

		/// <summary>
		/// Maps XML tag names of derived classes to their domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Maps moniker tag names of derived classes to their domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion // Lookup tables

		#region Constructor

		/// <summary>
		/// ExternalTypeSerializer Constructor
		/// </summary>
		public ExternalTypeSerializer()
		{
		}

		#endregion

		#region Reset implementation

		/// <summary>
		/// Resets this instance, clearing any cached data.
		/// </summary>
		public override void Reset()
		{
			// The base state is reset first, then both tables are set to null. The next lookup
			// rebuilds them from whichever context and domain directory are in use at that point.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#endregion // Reset implementation

		#region Xml Tag Names and Attribute Names

		/// <summary>
		/// Write uses this name for the element it opens, and TryCreateInstance compares reader
		/// tags against it. Derived serializers' own values become the keys of the derived-class
		/// table.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "externalType";
			}
		}

		/// <summary>
		/// The lookup that TryCreateMonikerInstance uses to pick a serializer is keyed on this
		/// name, and WriteMoniker writes it as the moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "externalTypeMoniker";
			}
		}

		/// <summary>
		/// CreateMonikerInstance reads this attribute and WriteMoniker writes it, so changing the
		/// name changes both sides together.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "name";
			}
		}

		#endregion // Xml Tag Names and Attribute Names

		#region Serializer Overrides

		/// <summary>
		/// XmlReader must be positioned on the element tag.
		/// </summary>
		/// <param name="serializationContext">The serialization context used to track the read operation.</param>
		/// <param name="element">The element instance being deserialized.</param>
		/// <param name="reader">The XmlReader to read from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Each argument is checked twice: the assert stops debug builds early, and the
			// exception covers release builds.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Attributes are read before anything else. A failure recorded in the context here
			// stops all child reading, but the final Skip still runs.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				// Read child elements
				if (!reader.IsEmptyElement)
				{
					// Move to the first child element.
					SerializationUtilities.SkipToFirstChild(reader);
					// Extensions are read before the known child elements, which matches Write,
					// where WriteExtensions runs before WriteElements.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// ReadElements consumes the child elements it recognises. Without the skip
					// below, an unrecognised child would keep the loop on the same node forever.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						// An external type has no children of its own, so any element left here
						// is reported and skipped.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Always runs, so the reader moves past this element's end tag.
			SerializationUtilities.Skip(reader);
		}

		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement instance = null;

			// Null is returned without touching the reader when the context has already failed,
			// the reader is at EOF, or the current node is not an element.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;

				// An exact tag match builds an ExternalType directly. Any other tag is tried
				// against the derived-class table; if nothing matches, null is returned.
				if (string.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built on the first tag that does not match this class and is
					// reused until Reset clears it.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					DomainClassInfo derivedClass = null;
					if (derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// The descendant's serializer does the creating, so its CreateInstance
						// override chooses the concrete type. The cast only succeeds when that
						// serializer derives from ExternalTypeSerializer.
						ExternalTypeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ExternalTypeSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						instance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Every property starts at its domain default; Read then sets those present.
			return new ExternalType(partition, new PropertyAssignment[] { });
		}

		/// <summary>
		/// Maps XML tag names of the concrete classes derived from ExternalType to their domain
		/// classes.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// The comparer is culture-sensitive, the same rule as the string.Compare in
			// TryCreateInstance, so a tag matches in both places or in neither.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(ExternalType.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ExternalType!");

			ReadOnlyCollection<DomainClassInfo> allDescendants = rootClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo classToCheck in allDescendants)
				{
					// Abstract descendants are left out because no instance can be created for
					// them.
					if (!classToCheck.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(classToCheck.Id);
						if (derivedSerializer != null)
						{
							string tagName = derivedSerializer.XmlTagName;
							// A serializer with an empty tag name could never match a reader tag,
							// so it is not added.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two descendants with the same tag would be ambiguous, and
								// Dictionary.Add throws on the duplicate in release builds as
								// well.
								Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, classToCheck);
							}
						}
					}
				}
			}
		}

		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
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

			Moniker monikerInstance = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;

				// Dispatch works as in TryCreateInstance, but it compares against MonikerTagName
				// and uses the moniker table.
				if (string.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					monikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The moniker table is built lazily and separately from the element table, and
					// Reset clears it too.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						ExternalTypeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ExternalTypeSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						monikerInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return monikerInstance;
		}

		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute is read through the helper, with the source role player as the element
			// it is read for.
			string monikerRef = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty name attribute cannot be resolved, so it is reported and no
			// moniker is created.
			if (string.IsNullOrEmpty(monikerRef))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			// The relationship's serializer turns the reference text into a Moniker, passing
			// ExternalType.DomainClassId as the target domain class. WriteMoniker gets its text
			// from the same kind of serializer.
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, ExternalType.DomainClassId, monikerRef, partition.Store);
			// The moniker records its source location, and also line and column when the reader
			// implements IXmlLineInfo. These point back at the XML that produced the reference.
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
		/// Maps moniker tag names of the classes derived from ExternalType to their domain
		/// classes; abstract classes are kept.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Keys are MonikerTagName values of descendants, compared with the same
			// culture-sensitive rule as the element table.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(ExternalType.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ExternalType!");

			ReadOnlyCollection<DomainClassInfo> allDescendants = rootClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo classToCheck in allDescendants)
				{
					// Unlike the element table, abstract descendants are not filtered out here;
					// only a missing serializer or an empty moniker tag excludes an entry.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(classToCheck.Id);
					if (derivedSerializer != null)
					{
						string tagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, classToCheck);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes a moniker to the external type: its reference text comes from the owning
		/// relationship's serializer, so it matches what MonikerizeReference reads back.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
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

			// The relationship serializer produces the reference text, and it is expected to be
			// non-empty. The result is a single empty element, externalTypeMoniker, whose name
			// attribute holds that text.
			string sourceId = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			Debug.Assert(!string.IsNullOrEmpty(sourceId));
			writer.WriteStartElement(MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, sourceId);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes the external type; the root element settings, when given, add the target
		/// namespace and the dslVersion.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");

			// The namespace and its declarations are written only when the element is a document
			// root with a target namespace; a nested element takes its namespace from its parent.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			// Version.ToString(4) writes all four parts, such as 1.0.0.0. It throws if the Version
			// was built without build and revision numbers.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for a root element, which is when rootElementSettings is
			// given, and only if attribute writing did not fail.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// The end element is written even after a failure, so the writer's open elements stay
			// balanced.
			writer.WriteEndElement();
		}

		#region Support for User Derived Serializers

		/// <summary>
		/// The qualified name is the type's name under its model's qualified name, for example
		/// "/{model}/String".
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			ExternalType instanceOfExternalType = element as ExternalType;
			Debug.Assert(instanceOfExternalType != null, "Expecting an instance of ExternalType!");

			// The partial name is the type's Name. The prefix comes from the owning
			// ConfigurationSectionModel's serializer, and stays null when there is no model.
			string partialName = instanceOfExternalType.Name;
			string containerQualifiedName = null;

			ModelElement container = instanceOfExternalType.ConfigurationSectionModel;
			if (container != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + container.GetDomainClass().Name + "!");
				containerQualifiedName = serializer.CalculateQualifiedName(directory, container);
			}
			// There are three cases for a type named Foo. No model, or an empty model name, gives
			// "/Foo". A model name the resolver reports as fully qualified is joined with one
			// slash. Any other model name gets a leading slash as well: if "M" is not fully
			// qualified, the result is "/M/Foo".
			if (string.IsNullOrEmpty(containerQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", partialName);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(containerQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", containerQualifiedName, partialName);
			}
			else
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", containerQualifiedName, partialName);
			}
		}

		/// <summary>
		/// The qualifier comes from the owning model; a type outside any model has an empty one.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			ExternalType instanceOfExternalType = element as ExternalType;
			Debug.Assert(instanceOfExternalType != null, "Expecting an instance of ExternalType!");

			ModelElement container = instanceOfExternalType.ConfigurationSectionModel;
			if (container != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(container.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + container.GetDomainClass().Name + "!");
				return serializer.GetMonikerQualifier(directory, container);
			}
			// A type with no owning model gets string.Empty rather than null.
			return string.Empty;
		}

		#endregion // Support for User Derived Serializers

		#endregion // Serializer Overrides
	}
}
