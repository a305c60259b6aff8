using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Xml;
using System.IO;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainModel: ConfigurationSectionDesigner
	/// Serializer for DomainClass ConfigurationElementShape.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	public abstract class ConfigurationElementShapeSerializerBase : ConfigurationShapeSerializer
	{

		/// <summary>
		/// Dictionary used to cache the xml tag name -> DomainClassInfo lookups for derived classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Dictionary used to cache the moniker tag name -> DomainClassInfo lookups for derived classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected ConfigurationElementShapeSerializerBase()
		{
		}

		#region DomainClassXmlSerializer Members

		/// <summary>
		/// Returns the XML tag that will be used for instances of this class, where no other type occurs in a derivation tree. (An alias may be used for a class's type in all other cases.) Returns an empty string for abstract classes that have no default implementation.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"configurationElementShape"; }
		}

		/// <summary>
		/// Returns the XML tag that will be used for monikers of this class.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"configurationElementShapeMoniker"; }
		}

		/// <summary>
		/// Returns the name of the XML attribute that holds the moniker value.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return @"Id"; }
		}

		/// <summary>
		/// Reads all the properties for this class from attributes, then reads all the child elements for this class.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check all parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			#endregion

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Children are read only when attribute reading succeeded and the element has content;
			// an empty element like <x/> has no child nodes to visit.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				// The loop stops at the first non-element node, such as the end tag, or once an
				// error is recorded.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					// Check for unexpected nodes.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// ReadElements returns on a child it does not recognise; that child is
						// reported and skipped so later known children can still be read.
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}

			// This final skip moves the reader past this element's end so the caller continues at
			// the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// First calls the virtual method <see cref="DomainClassXmlSerializer.TryCreateInstance"/> in the root instance serializer (this class no matter the type of the xml reader). Then, if necessary, it delegates to the correct instance serializer for this xml tag.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check all parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			#endregion

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;
				// Tag matching is case-sensitive and uses the current culture, consistent with the
				// lookup tables' comparer.
				if (String.Compare(tag, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check for derived classes
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo info = null;
					// An unknown tag leaves element null; the caller treats null as "not this
					// type" rather than an error.
					if (this.derivedClasses.TryGetValue(tag, out info) && (info != null))
					{
						// The as-cast yields null if the registered serializer does not derive
						// from this base, and the next line would then throw
						// NullReferenceException.
						ConfigurationElementShapeSerializerBase serializer = serializationContext.Directory.GetSerializer(info.Id) as ConfigurationElementShapeSerializerBase;
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// There are some properties that must be validated (attempt to set it and catch exceptions) before we call the PropertyAssignment constructor.
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="reader"></param>
		/// <param name="partition"></param>
		/// <returns>An instance of this model element or <code>null</code> if a new instance cannot be created.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			ModelElement element = null;
			// A missing Id is not fatal: a fresh Guid is made and a MissingId message is logged,
			// so the shape still loads but links that refer to the old Id will not resolve.
			string idString = reader.GetAttribute("Id");
			Guid id;
			try
			{
				if (String.IsNullOrEmpty(idString))
				{
					id = Guid.NewGuid();
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// The Guid constructor throws FormatException for malformed text and
					// OverflowException for out-of-range hex parts; both are turned into
					// InvalidPropertyValue messages and a null return below.
					id = new Guid(idString);
				}

				element = new ConfigurationElementShape(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)
				);
			}
			catch (ArgumentNullException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idString);
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idString);
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idString);
			}
			// Null here means the Id was invalid; the error has already been recorded on
			// serializationContext.
			return element;
		}

		/// <summary>
		/// Helper function to construct lookup table of derived class serializer data.
		/// </summary>
		/// <param name="serializationContext">Context for serializers.</param>
		/// <param name="domainDataDirectory">The data directory from which to obtain domain model serializers.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Find all classes derived from this one.
			DomainClassInfo thisClassInfo = domainDataDirectory.GetDomainClass(ConfigurationElementShapeBase.DomainClassId);
			// Derived classes are looked up through this domain class's descendants, so a
			// subclass's tag resolves here even when this serializer was chosen for a base tag.
			ReadOnlyCollection<DomainClassInfo> descendants = thisClassInfo.AllDescendants;
			if (descendants != null)
			{
				// Walk them and cache their tags, for fast lookups during Read.
				foreach (DomainClassInfo domainClass in descendants)
				{
					Type type = domainClass.ImplementationClass;
					// Abstract descendants are skipped because they cannot be instantiated from
					// XML, so their tags never enter the table.
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (serializer != null)
						{
							string tag = serializer.XmlTagName;
							if (!String.IsNullOrEmpty(tag))
							{
                                // Add throws if two derived serializers report the same
                                // XmlTagName, so tags must be unique across all concrete
                                // descendants.
                                this.derivedClasses.Add(tag, domainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// First calls the virtual method <see cref="DomainClassXmlSerializer.TryCreateMonikerInstance"/> in the root instance serializer (this class no matter the type of the xml reader). Then, if necessary, it delegates to the correct instance serializer for this xml tag.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check all parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			#endregion

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;
				if (String.Compare(tag, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check for derived classes
					if (derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					DomainClassInfo info = null;
					if (derivedClassMonikers.TryGetValue(tag, out info) && (info != null))
					{
						// Same rule as element creation: the derived serializer must derive from
						// this base or the call below dereferences null.
						ConfigurationElementShapeSerializerBase serializer = serializationContext.Directory.GetSerializer(info.Id) as ConfigurationElementShapeSerializerBase;
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Property must be validated (attempt to set it and catch exceptions) before we call the PropertyAssignment constructor.
		/// We also figure out the domain class directly from this instance serializer.
		/// </summary>
		/// <param name="serializationContext">Context for serializers.</param>
		/// <param name="reader">The <see cref="XmlReader"/> for this serializer.</param>
		/// <param name="sourceRolePlayer">The source element for this moniker.</param>
		/// <param name="relDomainClassId">The containing relationship domain class id for the serializer making this call.</param>
		/// <param name="partition">The partition to which to assign the new instance.</param>
		/// <returns><see cref="Moniker"/> or <see langword="null"/> if a new instance cannot be created.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerFormatString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// An absent or empty Id attribute on a reference logs MissingMoniker and yields no
			// moniker instead of throwing.
			if (String.IsNullOrEmpty(monikerFormatString))
			{
				ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				Guid monikerTargetId = new Guid(monikerFormatString);
				// The parsed Id is rewritten in "D" form, for example "{A1B2...}" becomes
				// "a1b2...-...", so it matches the key written by CalculateQualifiedName
				// regardless of how the file spelled it.
				monikerFormatString = monikerTargetId.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The key uses this base class's DomainClassId rather than the derived one, so
				// references to any subclass shape resolve in the same key space.
				Moniker monikerInstance = new Moniker(new MonikerKey(monikerFormatString, relDomainClassId, ConfigurationElementShapeBase.DomainClassId, partition.Store), partition.Store);
				monikerInstance.Location = serializationContext.Location;
				// Line and column are recorded only when the reader tracks positions, so
				// unresolved-moniker messages can point at the source location.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					monikerInstance.Line = lineInfo.LineNumber;
					monikerInstance.Column = lineInfo.LinePosition;
				}
				return monikerInstance;
			}
			catch (FormatException)
			{
				ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerFormatString);
			}
            catch (OverflowException)
            {
                ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerFormatString);
            }
            // Reached only after a parse failure has been logged; callers get null.
            return null;
		}

		/// <summary>
		/// Helper function to construct lookup table of derived class serializer data.
		/// </summary>
		/// <param name="serializationContext">Context for serializers.</param>
		/// <param name="domainDataDirectory">The data directory from which to obtain domain model serializers.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Find all classes derived from this one.
			DomainClassInfo thisClassInfo = domainDataDirectory.GetDomainClass(ConfigurationElementShapeBase.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> descendants = thisClassInfo.AllDescendants;
			if (descendants != null)
			{
				// Walk them and cache their tags, for fast lookups during Read.
				foreach (DomainClassInfo domainClass in descendants)
				{
					// Unlike the element table, abstract descendants are kept here, because a
					// reference may name any class in the hierarchy by its moniker tag.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (serializer != null)
					{
						string tag = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(tag))
						{
                            // Add throws on a duplicate moniker tag, so every descendant
                            // serializer needs a distinct MonikerTagName.
                            this.derivedClassMonikers.Add(tag, domainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Write the inner Moniker for the specified element.
		/// </summary>
		/// <param name="serializationContext">Context for serializers.</param>
		/// <param name="element">The <see cref="ModelElement"/> to be serialized as a moniker.</param>
		/// <param name="writer">The <see cref="XmlWriter"/> for this serializer.</param>
		/// <param name="sourceRolePlayer"><see cref="ModelElement"/> from which this Moniker is accessed.</param>
		/// <param name="relSerializer">The serializer for the relationship required to convert this moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check all parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			if (relSerializer == null)
			{
				throw new ArgumentNullException("relSerializer");
			}
			#endregion

			// A reference is written as an empty moniker element whose Id attribute holds the
			// target shape's Guid.
			string monikerValue = this.CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the outer element.
		/// </summary>
		/// <param name="serializationContext">Context for serializers.</param>
		/// <param name="element">The <see cref="ModelElement"/> to be serialized.</param>
		/// <param name="writer">The <see cref="XmlWriter"/> for this serializer.</param>
		/// <param name="rootElementSettings">The settings for the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check all parameters
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}
			#endregion

			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			// The Id is written before the other attributes in "D" format, the same form
			// CalculateQualifiedName produces, so saved references match the saved shape.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are skipped once attribute writing has failed, but the end tag is
			// still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Determines the qualified name for the specified element in the serialized form.  
		/// </summary>
		/// <param name="directory">The <see cref="DomainXmlSerializerDirectory"/> that can be used to access XML serializers for various DomainClasses.</param>
		/// <param name="element">The <see cref="ModelElement"/> whose qualified name is to be calculated.</param>
		/// <returns>The qualified name for <paramref name="element"/> in the serialized data.</returns>
		/// <remarks>The qualified name is the element's Id, as written in the 'Id' attribute of the serialized form.</remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:ProceduresToLocalizeMessageText", Justification = "Not localized in generated code")]
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check all parameters
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion

			// The as-cast yields null for an element that is not a ConfigurationElementShape,
			// and the next line would then throw; callers must pass only such shapes.
			ConfigurationElementShape sourceElement = element as ConfigurationElementShape;
			return sourceElement.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Return the qualifier for the specified element in the serialized form.  
		/// </summary>
		/// <param name="directory">The <see cref="DomainXmlSerializerDirectory"/> that can be used to access XML serializers for various DomainClasses.</param>
		/// <param name="element">The <see cref="ModelElement"/> whose <em>Moniker</em>'s qualifier is to be calculated.</param>
		/// <returns>The moniker qualifier for <paramref name="element"/> in the serialized data.</returns>
		/// <remarks>This method may be called before <see cref="ModelElement.Store"/> is set.</remarks>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check all parameters
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			#endregion
			// Shapes are identified by Guid alone, so no qualifier is needed; the empty string
			// also works before the element has a Store.
			return String.Empty;
		}
		#endregion

	}

	/// <summary>
	/// DomainModel: ConfigurationSectionDesigner
	/// Serializer for DomainClass ConfigurationElementShape.
	/// </summary>
	public class ConfigurationElementShapeSerializer : ConfigurationElementShapeSerializerBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ConfigurationElementShapeSerializer()
		{
		}
	}
}
