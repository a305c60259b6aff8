using System;
using System.Diagnostics;
using System.Xml;

using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Tailored to be a serializer for the base binary shape, to enable round-tripping with arbitrary shape types derived
	/// from BinaryLinkShape
	/// </summary>
	public class CommentLinkSerializer : BinaryLinkShapeSerializer
	{
		/// <summary>
		/// Lazily built table that maps the XML tag names of derived, non-abstract link classes to
		/// their domain class. It stays null until the first tag that does not match XmlTagName,
		/// and Reset clears it.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Lazily built table that maps the moniker tag names of derived link classes to their
		/// domain class. Unlike derivedClasses, abstract descendants are not filtered out.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		///<summary>
		/// CommentLinkSerializer Constructor
		///</summary>
		public CommentLinkSerializer()
			: base()
		{
		}

		/// <summary>
		/// Reinitialize the state of the serializer.
		/// </summary>		
		public override void Reset()
		{
			// Both tables are dropped so the next read rebuilds them from the directory in use at
			// that time.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Gets the xml tag name for BinaryLinkShape instances.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "commentLink"; }
		}

		/// <summary>
		/// Gets the moniker tag name, for monikers corresponding to BinaryLinkShape instances.
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "This is a tag name")]
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "commentLinkMoniker"; }
		}

		/// <summary>
		/// Gets the moniker attribute name, for monikers corresponding to BinaryLinkShape instances.
		/// </summary>
		public override string MonikerAttributeName
		{
			// This is the attribute name for references. Elements themselves use the literal "Id"
			// in Write and CreateInstance.
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		/// <summary>
		/// Read an Entity from the xml reader.
		/// </summary>
		/// <remarks>Should only get called if this serializer is the one in the directory for this element.</remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(element != null);
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			Debug.Assert(reader != null);
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}

			// Read in all properties from attributes and custom serialized.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If we still have not seen a deserialization failure.
			if (!serializationContext.Result.Failed)
			{
				// If we can proceed to process child elements.
				if (!reader.IsEmptyElement)
				{
					// Move to first sub-node and look for sub elements.
					SerializationUtilities.SkipToFirstChild(reader);
					// Extension data is read right after moving to the first child, before the
					// regular child elements.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// While no XML error occurred and we have not reached the EOF,
					// and we are still at the same element level...
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Try and read the element (if we can't find a serializer for it, we will silently ignore it)...
						this.ReadElements(serializationContext, element, reader);

						// If we have more elements to read and we're still at the same level...
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Read the next element.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// An element no serializer claimed is reported and skipped, so the
							// loop goes on with the next sibling.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			} // If we failed, we leave the reader untouched.

			// Advance the reader to next sibling, or, failing that, the end of the parent element.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// This determines whether the current reader content (element) is likely to be an instance of
		/// the current class, i.e., whether or not the element name is a match for the serializer.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(partition != null);
			if (null == partition)
			{
				throw new ArgumentNullException("partition");
			}

			// It stays null when the reader has failed, is not on an element, or the tag matches
			// neither this class nor a known descendant.
			ModelElement element = null;

			// If we haven't seen a deserialization failure and we haven't hit the end of the file and we are currently on an element
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// Get the element's local name.
				string elementLocalName = reader.LocalName;

				// If we are to handle this element (note that we handle anything in our namespace that does not match the
				// name of another extended shape)...
				if (0 == string.Compare(elementLocalName, XmlTagName, StringComparison.CurrentCulture))
				{
					// Ok, let's create a named element with the correct properties (incl. Id).
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else // See if we have a serializer to serialize this element (implying that they means to extend the class we serialize.)
				{
					if (derivedClasses == null)
					{
						// The table is built only once per serializer until Reset, on the first
						// element whose tag is not this class's own.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// An unknown tag leaves element null, and nothing is reported here.
					if (derivedClasses.TryGetValue(elementLocalName, out derivedClass) && derivedClass != null)
					{
						// Dispatching to the derived serializer lets that serializer's
						// CreateInstance override pick the concrete class to create.
						CommentLinkSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as CommentLinkSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			// Return the created element.
			return element;
		}

		/// <summary>
		/// Create an instance of a specific class
		/// The URI/xml element of the element is parsed at this stage.
		/// Perform the following steps:
		/// <list type=bullet>
		/// <item>Read the Id from the XmlReader, if present</item>
		/// <item>use it to create an appropriate instance</item>
		/// </list>
		/// </summary>
		/// <param name="serializationContext">Used to report errors - it has the location (line number) and message.</param>
		/// <param name="reader">Used to read the Id from.</param>
		/// <param name="partition">The model partition in which to create the instance.</param>
		/// <returns>The element, if it successfully created one, or null if not.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Get the Id from the reader. 
			string rawId = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// If we don't have the Id attribute, create a new Id and report it as missing.
				if (string.IsNullOrEmpty(rawId))
				{
					// A missing Id does not stop loading. A fresh Guid is used, and the message
					// records which Id was substituted.
					id = Guid.NewGuid();
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Malformed text makes the Guid constructor throw. The handlers below report
					// it against the "Id" attribute and fall through to return null.
					id = new Guid(rawId);
				}

				// Construct the element w/the given Id. (By creating a partition assignment)
				return new CommentLink(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), rawId);
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), rawId);
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), rawId);
			}
			// Null means no element was created, and the reason has already been reported to the
			// context.
			return null;
		}

		/// <summary>
		/// Initialize the list of derived classes from this serializer's class.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Callers build the table only while it is null, so this runs at most once between
			// resets.
			Debug.Assert(this.derivedClasses == null);
			// The comparer uses the current culture, which matches the string.Compare used on the
			// own tag in TryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(CommentLink.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
			// Without descendants the table stays empty, so every tag that does not match is
			// answered with null.
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					// Ignore abstract classes
					Type type = descendant.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are never mapped.
					if (!type.IsAbstract)
					{
						// Find its custom serializer.
						DomainClassXmlSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (descendantSerializer != null)
						{
							// Add it to the list being maintained.
							string tagName = descendantSerializer.XmlTagName;
							// A serializer with no tag name cannot be reached by tag and is left
							// out.
							if (!String.IsNullOrEmpty(tagName))
							{
								// Two descendants must not share a tag. In a release build, Add
								// throws ArgumentException on a duplicate.
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, descendant);
							}
						}
					}
				}
			}
		}

		#region Moniker overrides
		/// <summary>
		/// This determines whether the current reader content (element) is likely to be an instance of
		/// the current class, i.e., whether or not the element name is a match for the serializer.
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="reader"></param>
		/// <param name="sourceRolePlayer"></param>
		/// <param name="relDomainClassId"></param>
		/// <param name="partition"></param>
		/// <returns>A moniker, or null.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (null == reader)
			{
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(sourceRolePlayer != null);
			if (null == sourceRolePlayer)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			Debug.Assert(partition != null);
			if (null == partition)
			{
				throw new ArgumentNullException("partition");
			}

			Moniker moniker = null;

			// If we haven't seen a deserialization failure and we haven't hit the end of the file and we are currently on an element
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// Get the element's local name.
				string elementLocalName = reader.LocalName;

				// If we are to handle this element (note that we handle anything in our namespace that does not match the
				// name of another extended model type)...
				if (0 == string.Compare(elementLocalName, this.MonikerTagName, StringComparison.CurrentCulture))
				{
					// Ok, let's create a named element with the correct properties (incl. Id).
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else // See if we have a serializer to serialize this element (implying that they mean to extend the class we serialize.)
				{
					// This is built once on the first moniker tag that is not this class's own,
					// and cleared by Reset.
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					// An unknown moniker tag leaves moniker null without a report.
					if (derivedClassMonikers.TryGetValue(elementLocalName, out derivedClass) && derivedClass != null)
					{
						// Dispatching lets a derived serializer's CreateMonikerInstance override
						// build the reference for its own class.
						CommentLinkSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as CommentLinkSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			// Return the created element.
			return moniker;
		}

		/// <summary>
		/// Create an instance of a specific class
		/// The URI/xml element of the element is parsed at this stage.
		/// Perform the following steps:
		/// <list type=bullet>
		/// <item>Read the Id from the XmlReader, if present</item>
		/// <item>use it to create an appropriate instance</item>
		/// </list>
		/// </summary>
		/// <param name="serializationContext">Used to report errors - it has the location (line number) and message.</param>
		/// <param name="reader">Used to create a Moniker from.</param>
		/// <param name="sourceRolePlayer">Source role player element.</param>
		/// <param name="partition">The model partition in which to create the instance.</param>
		/// <param name="relDomainClassId">The Id of the relationship for which this moniker is. (Elements save space by not recording their parent chains, monikers do...)</param>
		/// <returns>The element, if it successfully created one, or null if not.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Get the Id from the reader. 
			string valueString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);

			// Unlike CreateInstance, no Guid is made up here: a reference without a target Id
			// cannot be kept, so it is reported and dropped.
			if (string.IsNullOrEmpty(valueString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				Guid shapeGuid = new Guid(valueString);
				// Normalizing to the "D" form makes the key text independent of how the Id was
				// written. Braces, upper case or the 32-digit form without hyphens all become
				// lower-case 8-4-4-4-12 groups, the same form CalculateQualifiedName writes, so
				// the reference and the target can match.
				valueString = shapeGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

				// Construct the moniker key.
				MonikerKey key = new MonikerKey(valueString, relDomainClassId, CommentLink.DomainClassId, partition.Store);

				// Construct the moniker
				Moniker moniker = new Moniker(key, partition.Store);
				// Source location, line and column are stored on the moniker so later errors about
				// it can point into the file. Line and column are set only when the reader
				// implements IXmlLineInfo.
				moniker.Location = serializationContext.Location;
				IXmlLineInfo loc = reader as IXmlLineInfo;
				if (null != loc)
				{
					moniker.Line = loc.LineNumber;
					moniker.Column = loc.LinePosition;
				}

				// Done.
				return moniker;
			}
			catch (FormatException)
			{
				// valueString still holds the raw attribute text here, because the reassignment
				// above runs only after a successful parse.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), valueString);
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), valueString);
			}
			// Null means no moniker was created, and the reason has already been reported.
			return null;
		}

		/// <summary>
		/// Initialize the list of derived classes from this serializer's class.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(CommentLink.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					// Find its custom serializer.
					DomainClassXmlSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (descendantSerializer != null)
					{
						// Add it to the list being maintained.
						string tagName = descendantSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(tagName))
						{
							// Two descendants must not share a moniker tag. In a release build,
							// Add throws ArgumentException on a duplicate.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, descendant);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes the moniker to the xml file.
		/// </summary>
		/// <param name="serializationContext">Used to report errors - it has the location (line number) and message.</param>
		/// <param name="element">The ModelElement instance whose properties should be written.</param>
		/// <param name="writer">Used to write data to.</param>
		/// <param name="sourceRolePlayer">Source role player element.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer,
			ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(element != null);
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			Debug.Assert(writer != null);
			if (null == writer)
			{
				throw new ArgumentNullException("writer");
			}
			Debug.Assert(sourceRolePlayer != null);
			if (null == sourceRolePlayer)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			Debug.Assert(relSerializer != null);
			if (null == relSerializer)
			{
				throw new ArgumentNullException("relSerializer");
			}

			// The qualified name is the element's Guid in "D" form, which is the same text
			// CreateMonikerInstance rebuilds on read, so a written reference round-trips.
			string valueString = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(valueString));

			// A reference is written as an empty element whose only content is the Guid attribute.
			writer.WriteStartElement(this.MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, valueString);
			writer.WriteEndElement();
		}
		#endregion Moniker overrides

		#region Serializer overrides

		/// <summary>
		/// Serialization method for element
		/// </summary>
		/// <param name="serializationContext">Used to report errors - it has the location (line number) and message.</param>
		/// <param name="element">The ModelElement instance whose properties should be written.</param>
		/// <param name="writer">Used to write data to.</param>
		/// <param name="rootElementSettings">This is non-null iff this is going to be the root. It contains settings pertinent to the root.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (null == serializationContext)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(element != null);
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			Debug.Assert(writer != null);
			if (null == writer)
			{
				throw new ArgumentNullException("writer");
			}

			// Write start tag and namespace for the root element.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The target namespace is applied only to the root element.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);

				// Must be done in the start tag scope
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
				writer.WriteStartElement(XmlTagName);

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// This literal "Id" must stay the same as the one CreateInstance reads, or loading
			// reports every link's Id as missing.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for the root element.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// This is the root element and we haven't seen a deserialization failure at a higher level, so process all the extensions.
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// After a failure, children are skipped, but the end tag below is still written so the
			// output stays well-formed.
			if (!serializationContext.Result.Failed)
			{
				// Write sub-elements for this element.
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}
		#endregion Serializer overrides

		#region Calculate Qualified Name
		/// <summary>
		/// Calculate the correct XML qualified name of an element. Sub-classes override this to return the proper qualified name.
		/// </summary>
		/// <param name="directory">Used to resolve the correct qualifier.</param>
		/// <param name="element">The element that the qualified name is for.</param>
		/// <returns>The qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (null == directory)
			{
				throw new ArgumentNullException("directory");
			}
			Debug.Assert(element != null);
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}

			CommentLink shape = element as CommentLink;
			Debug.Assert(shape != null, "Expecting an instance of CommentLink!");
			
			// The Id is written in "D" form: 36 characters, lower-case hex in 8-4-4-4-12 groups
			// with no braces.
			return shape.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		#endregion Calculate Qualified Name

		#region GetMonikerQualifier
		/// <summary>
		/// Used to get the moniker qualifier
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (null == directory)
			{
				throw new ArgumentNullException("directory");
			}
			Debug.Assert(element != null);
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}

			// The Id is a Guid, so the moniker carries no qualifier.
			return string.Empty;
		}
		#endregion GetMonikerQualifier
	}
}
