using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Xml;

using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDiagrams = global::Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	#region PropertyValidatorsHasValidators

	/// <summary>
	/// Provides methods to serialize and deserialize domain relationships of type
	/// PropertyValidatorsHasValidators.
	/// </summary>
	public class PropertyValidatorsHasValidatorsSerializer : DslModeling::DomainRelationshipXmlSerializer
	{
		#region constructors and destructor

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PropertyValidatorsHasValidatorsSerializer()
			: base()
		{
			//The lookup tables for derived relationships are not built here,
			//because the domain class hierarchy may not be fully loaded yet.
			//Instead, TryCreateInstance and TryCreateMonikerInstance
			//initialize them lazily on first use.
		}

		public override void Reset()
		{
			base.Reset(); 
		
			#region inheritance hierarchy lookup
			#region derived class lookup
			derivedClasses = null;
			#endregion // derived class lookup
    
			#region derived class monikers lookup
			derivedClassMonikers = null;
			#endregion // derived class monikers lookup
			#endregion // inheritance hierarchy lookup
		}
		#endregion //constructors and destructor

		#region properties
		/// <summary>
		/// Tag name to be used in the serialized xml for this DSL element type.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return XmlBaseTagName; } 
		}

		/// <summary>
		/// Base tag name to be used in the serialized xml.
		/// </summary>
		private const string XmlBaseTagName = "propertyValidatorsHasValidators";
		/// <summary>
		/// Tag inserted by DocData for monikers
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Attribute inserted by DocData for monikers
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		#endregion

		#region methods
		#region serialization methods
		/// <summary>
		/// Deserialize the specified XmlReader to produce a domain element model
		/// </summary>
		/// <param name="serializationContext">DocData tracking serialization status</param>
		/// <param name="element">Element to deserialize</param>
		/// <param name="reader">XmlReader that is the source of XML</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The first child that the validator serializer recognizes becomes the target
					// role player and is read in full. Any extension elements must come before it,
					// because extensions are read first and only once.
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Children left after the target are offered to ReadElements; any element it
					// leaves unconsumed is reported and skipped, so one unknown child does not end
					// the loop early or stop the rest from loading.
					while (!serializationContext.Result.Failed &&
						   !reader.EOF &&
						   reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed &&
							!reader.EOF &&
							reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader); // skip this unexpected element.
						}
					}
				}
				else
				{
					// An empty relationship element has no target validator, so the link would
					// have only one role player; this is reported instead of being read.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "PropertyValidatorsHasValidators");
				}
			}
			// skip the relationship's closing element, if necessary
			SerializationUtilities.Skip(reader);
		}

		#region Role target deserialization methods
		/// <summary>
		/// Deserialize the specified XmlReader to produce a domain element model for the target role player
		/// </summary>
		/// <param name="serializationContext">DocData tracking serialization status</param>
		/// <param name="element">Element to deserialize</param>
		/// <param name="reader">XmlReader that is the source of XML</param>
		protected virtual void ReadTargetRolePlayer(
		    SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");

			ModelElement rolePlayer = null;
		    DomainClassXmlSerializer serializer;
			serializer = serializationContext.Directory.GetSerializer(PropertyValidator.DomainClassId);
			Debug.Assert(serializer != null, "Cannot find serializer for PropertyValidator!");

			while (!serializationContext.Result.Failed && 
				!reader.EOF && 
				reader.NodeType == XmlNodeType.Element)
			{
				// Only the first recognized element is used as the target. Unrecognized elements
				// before it are reported and skipped one by one, and the loop stops on a failed
				// context, at the end of input or at the first non-element node.
				rolePlayer = serializer.TryCreateInstance(
					serializationContext, 
					reader, 
					element.Partition);

				if (rolePlayer != null)
				{
					// The PropertyValidators role stays a placeholder from CreateInstance; only
					// the target role is filled here.
					DomainRoleInfo.SetRolePlayer(
					    element as ElementLink, PropertyValidatorsHasValidators.PropertyValidatorDomainRoleId, rolePlayer);

					// The role player may be a class derived from PropertyValidator, so its own
					// serializer is looked up by its actual domain class rather than reusing the
					// base one.
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
					Debug.Assert(targetSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
					targetSerializer.Read(
						serializationContext, 
						rolePlayer, 
						reader);

					// Breaking leaves rolePlayer set, so the dangling check below fires only when
					// no child produced a validator.
					break;
				}
				else
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader); // skip this unexpected element
				}
			}
			// If we don't have a rolePlayer, this element was empty.
			if (rolePlayer == null)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "PropertyValidatorsHasValidators");
			}
		}
		#endregion

		/// <summary>
		/// Deserialize the specified XmlReader to produce a domain element model properties from attributes
		/// </summary>
		/// <param name="serializationContext">DocData tracking serialization status</param>
		/// <param name="element">Element to deserialize</param>
		/// <param name="reader">XmlReader that is the source of XML</param>
		protected override void ReadPropertiesFromAttributes(
		    SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Deserialize the specified XmlReader to produce a domain element
		/// </summary>
		/// <param name="serializationContext">DocData tracking serialization status</param>
		/// <param name="element">Element to deserialize</param>
		/// <param name="reader">XmlReader that is the source of XML</param>
		protected override void ReadElements(
		    SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Create or locate a domain element based on the information in an XmlReader
		/// </summary>
		/// <param name="serializationContext">Serialization context for information about
		///  error reporting and remapping keys</param>
		/// <param name="reader">The XmlReader containing the serialized Xml for which to
		/// create a model.</param>
		/// <param name="partition">The Partition that should be used when creating elements</param>
		/// <returns>
		/// A ModelElement for the domain relationship indicated by the Xml, if it was successfully
		/// created. If not, returns null. If the element is a nested child, the
		/// partition should be null.
		/// </returns>
		public override ModelElement TryCreateInstance(
		    SerializationContext serializationContext, XmlReader reader, Partition partition)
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


			return InternalTryCreateInstance(serializationContext, reader, 
				partition, false);
		}

		/// <summary>
		/// Create or locate a domain element based on the information in an XmlReader, where the created
		/// element can be a derived type of the DomainClass.
		/// </summary>
		/// <param name="serializationContext">Serialization context for information about
		///  error reporting and remapping keys</param>
		/// <param name="reader">The XmlReader containing the serialized Xml for which to
		/// create a model.</param>
		/// <param name="partition">The Partition that should be used when creating elements</param>
		/// <returns>
		/// A ModelElement for the domain relationship indicated by the Xml, if it was successfully
		/// created. If not, returns null.  If the element is a nested child, the
		/// partition should be null.
		/// </returns>
		public override ElementLink TryCreateDerivedInstance(
		    SerializationContext serializationContext, XmlReader reader, Partition partition)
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

			return InternalTryCreateInstance(serializationContext, reader,
				partition, true) as ElementLink;
		}
		
		/// <summary>
		/// Internal helper method
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext,
		    XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String tag = reader.LocalName;
				// An exact tag match creates this class itself. TryCreateDerivedInstance passes
				// true so that only derived relationship tags are accepted, never this class's own
				// tag.
				if (!derivedTypesOnly && (String.Compare(tag, this.XmlTagName, StringComparison.CurrentCulture) == 0))
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built on first use and cleared by Reset, so it always reflects
					// the domain classes loaded at that time.
					if(null == derivedClasses)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// A tag missing from the table, or mapped to null, leaves the result null, and
					// the caller treats that as an unrecognized element.
					if(derivedClasses.TryGetValue(tag, out derivedClass) && derivedClass != null)
					{
						PropertyValidatorsHasValidatorsSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as PropertyValidatorsHasValidatorsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// CreateInstance is called on the derived class's serializer so the link
						// is created with that derived type.
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Create a new instance of a domain element and populate it with default values.
		/// </summary>
		/// <param name="serializationContext">Serialization context for information about
		///  error reporting and remapping keys</param>
		/// <param name="reader">The XmlReader containing the serialized Xml for which to
		/// create a model.</param>
		/// <param name="partition">The Partition that should be used when creating elements</param>
		/// <returns>A ModelElement for the domain element, if it was successfully
		/// created. If not, returns null. If the element is a nested child, the
		/// partition should be null.</returns>
		protected override ModelElement CreateInstance(
		    SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Both roles start as placeholders because the role players are not known yet;
			// ReadTargetRolePlayer fills the target role from the nested XML.
			return new PropertyValidatorsHasValidators (partition,
				new RoleAssignment[] {
				RoleAssignment.CreatePlaceholderRoleAssignment(PropertyValidatorsHasValidators.PropertyValidatorsDomainRoleId), 
				RoleAssignment.CreatePlaceholderRoleAssignment(PropertyValidatorsHasValidators.PropertyValidatorDomainRoleId)
				});
		}
		#region inheritance heirarchy support helpers

		#region derived class lookup
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Keys use the same current-culture comparison as the tag test in
			// InternalTryCreateInstance, so lookups and direct matches agree.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(PropertyValidatorsHasValidators.DomainClassId);
			Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseClass.AllDescendants;
			if(allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					//Only concrete descendant classes are added to the lookup table.
					System.Type t = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so they get no tag entry and their
					// tags are treated as unknown.
					if (!t.IsAbstract)
					{
						DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (xmlSerializer != null)
						{
							string xmlTag = xmlSerializer.XmlTagName;
							// Classes whose serializer has no tag name cannot be matched from XML
							// and are left out. Two concrete classes sharing a tag would make Add
							// throw.
							if(!string.IsNullOrEmpty(xmlTag))
							{
								Debug.Assert(!derivedClasses.ContainsKey(xmlTag));
								derivedClasses.Add(xmlTag, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion // derived class lookup

		#region derived class monikers lookup
		/// <summary>
		/// This is used when restoring a moniker - ie when following a reference.
		/// this will support references to these relationships, as well
		/// as references to derived relationships.
		///</summary>
		public override Moniker TryCreateMonikerInstance(
		    SerializationContext serializationContext, 
			XmlReader reader,
		    ModelElement sourceRolePlayer, 
			Guid relDomainClassId, 
			Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if(partition == null)
				throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				String tag = reader.LocalName;
				// MonikerTagName here is empty and XmlReader.LocalName is empty only for nodes
				// without a name, so an element normally goes to the derived-moniker lookup;
				// CreateMonikerInstance on this class throws NotSupportedException.
				if ((String.Compare(tag, this.MonikerTagName, StringComparison.CurrentCulture) == 0))
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if(null == derivedClassMonikers)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if(derivedClassMonikers.TryGetValue(tag, out derivedClass) && derivedClass != null)
					{
						PropertyValidatorsHasValidatorsSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as PropertyValidatorsHasValidatorsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates a new instance of a particular moniker.
		/// </summary>
		protected override DslModeling::Moniker CreateMonikerInstance(
		    SerializationContext serializationContext, 
			XmlReader reader,
		    ModelElement sourceRolePlayer, 
			Guid relDomainClassId, 
			Partition partition)
		{
			// Links of this relationship are never written as references, so there is no moniker
			// form to read back.
			throw new System.NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Unlike the element table, abstract descendants are kept here, because only the
			// moniker tag name decides inclusion.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(PropertyValidatorsHasValidators.DomainClassId);
			Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseClass.AllDescendants;
			if(allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					//Descendant classes are also handled generically
					DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (xmlSerializer != null)
					{
						string xmlTag = xmlSerializer.MonikerTagName;
						// Serializers returning an empty moniker tag, as this one does, are left
						// out, so only derived relationships with their own moniker tag can be
						// resolved.
						if (!string.IsNullOrEmpty(xmlTag))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(xmlTag));
							derivedClassMonikers.Add(xmlTag, derivedClass);
						}
					}
				}
			}
		}
		#endregion // derived class monikers lookup

		#endregion

		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
#endregion //serialization methods

		#region moniker serialization methods

		/// <summary>
		/// Serializes this domain element as a moniker into the
		/// input XmlWriter. This is not automatically marked as a
		/// reusable moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context to retrieve information about
		/// serialization syntax errors.</param>
		/// <param name="element">Domain element being serialized.</param>
		/// <param name="writer">XmlWriter to write the element to.</param>
		/// <param name="sourceRolePlayer">Source role player being serialized.</param>
		/// <param name="relSerializer">Relationship serializer used to call this method.</param>
		public override void WriteMoniker(
		    SerializationContext serializationContext, ModelElement element, XmlWriter writer,
		    ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Writing a link as a reference is reported through the serialization context instead
			// of throwing, so saving can continue and the problem appears in the result.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "PropertyValidatorsHasValidators");
		}

		/// <summary>
		/// Serializes a domain relationship to an input XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context to retrieve information about
		/// serialization syntax errors.</param>
		/// <param name="element">Domain element being serialized.</param>
		/// <param name="writer">XmlWriter to write the element to.</param>
		/// <param name="rootElementSettings">rootElementSettings</param>
		public override void Write(
		    SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// This relationship is never written on its own through this entry point; calling it
			// always throws.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Write the element's properties as Xml attributes
		/// </summary>
		/// <param name="serializationContext">Serialization context to retrieve information about
		/// serialization syntax errors.</param>
		/// <param name="element">Element being serialized</param>
		/// <param name="writer">XmlWriter to write the element to.</param>
		protected override void WritePropertiesAsAttributes(
		    SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Write the element as Xml elements
		/// </summary>
		/// <param name="serializationContext">Serialization context to retrieve information about
		/// serialization syntax errors.</param>
		/// <param name="element">Element being serialized</param>
		/// <param name="writer">XmlWriter to write the element to.</param>
		protected override void WriteElements(
		    SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Return the fully qualified name for the input domain element
		/// </summary>
		/// <param name="directory">Directory of serializers for all domain models defined
		/// by the solution.</param>
		/// <param name="element">Element being serialized</param>
		public override string CalculateQualifiedName(
		    DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			PropertyValidatorsHasValidators link = element as PropertyValidatorsHasValidators;
			Debug.Assert(link != null, "Expecting an instance of PropertyValidatorsHasValidators!");
			DomainClassXmlSerializer xmlSerializer;
			ModelElement source;

			// The qualified name and the moniker qualifier both come from the PropertyValidators
			// source role player. When that role is unset, the empty string is returned rather
			// than throwing.
			source = link.PropertyValidators;
			if (source != null)
			{
				xmlSerializer = directory.GetSerializer(source.GetDomainClass().Id);
				Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + source.GetDomainClass().Name + "!");
				return xmlSerializer.CalculateQualifiedName(directory, source);
			}
			return string.Empty;
		}
		/// <summary>
		/// Gets the namespace to use for qualifying monikers
		/// contained within the given element.
		/// </summary>
		/// <param name="directory">Directory of serializers for all domain models defined
		/// by the solution.</param>
		/// <param name="element">Element being serialized</param>
		/// <returns>Namespace to use if the input element contains a
		/// serialized domain moniker. This method returns the empty
		/// string if the input element does not contain a moniker.</returns>
		public override string GetMonikerQualifier(
		    DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			PropertyValidatorsHasValidators link = element as PropertyValidatorsHasValidators;
			Debug.Assert(link != null, "Expecting an instance of PropertyValidatorsHasValidators!");
			DomainClassXmlSerializer xmlSerializer;
			ModelElement source;

			source = link.PropertyValidators;
			if (source != null)
			{
				xmlSerializer = directory.GetSerializer(source.GetDomainClass().Id);
				Debug.Assert(xmlSerializer != null, "Cannot find serializer for " + source.GetDomainClass().Name + "!");
				return xmlSerializer.GetMonikerQualifier(directory, source);
			}
			return string.Empty;
		}
#endregion
		#endregion //methods

		#region overrides
		/// <summary>
		/// Should the Id which identifies a domain model element be written out
		/// as part of the xml serialized elmeent.
		/// </summary>
		public override bool SerializesId
		{
			// No Id attribute is written or expected, so links cannot be referenced by Id; this
			// agrees with WriteMoniker refusing to produce references.
			get { return false; }
		}
		/// <summary>
		/// Whether or not the XML tag names should appear in a fully qualified form (namespace:tagname)
		/// </summary>
		public override bool UsesFullForm
		{
			get { return false; }
		}
		#endregion //overrides 
	}

	#endregion
}
