using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainXmlSerializer for the abstract PropertyValidator: it never reads or writes a whole
	/// element itself, but dispatches by XML tag to the serializer of a concrete validator, and
	/// reads and writes the "name" attribute every validator has.
	/// </summary>
	public class PropertyValidatorSerializer : DomainClassXmlSerializer
	{
		/// <summary>
		/// Tag name to concrete subclass, filled lazily by ConstructDerivedClassesLookupTable.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Moniker tag name to subclass, filled lazily by ConstructDerivedClassMonikersLookupTable.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor

		/// <summary>
		/// PropertyValidatorSerializer Constructor
		/// </summary>
		public PropertyValidatorSerializer()
			: base()
		{
		}

		#endregion

		#region Reset

		/// <summary>
		/// Resets the serializer: the lookup tables are rebuilt on next use.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion

		#region Constants

		/// <summary>
		/// Xml element name for instances of PropertyValidator.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// The empty tag names mean this abstract class is never written or matched
				// directly. Reading and writing go through the concrete subclasses' own tags.
				return string.Empty;
			}
		}

		/// <summary>
		/// Xml element name for PropertyValidatorMoniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Xml attribute name for PropertyValidatorMoniker name.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		#endregion

		#region Reading methods

		/// <summary>
		/// Read from current reader position.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The ModelElement to read into.</param>
		/// <param name="reader">XmlReader containing required content at current position.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Serializing an abstract class - this method will never be called.

			// The class is abstract, so elements are always read through a concrete subclass
			// serializer.
			throw new NotSupportedException();

			#endregion
		}

		/// <summary>
		/// Reads the "name" attribute. A missing attribute leaves the name as it is.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The Element instance to use.</param>
		/// <param name="reader">The XmlReader to use for reading.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			PropertyValidator targetElement = element as PropertyValidator;
			Debug.Assert(targetElement != null, "Expecting an instance of PropertyValidator");

			#region Name
			if (!serializationContext.Result.Failed)
			{
				string stringValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
				if (stringValue != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, stringValue, out propertyValue))
					{
						targetElement.Name = propertyValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), stringValue);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Try to create an instance of a model element represented by the current element read from the Xml stream.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader positioned at an element.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>Instance of a concrete validator, or null when the tag is no validator's.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check parameters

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

			ModelElement result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
			{
				string currentElementName = reader.LocalName;
				if (this.derivedClasses == null)
				{
					this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				}

				DomainClassInfo currentElementInfo = null;
				// The table maps tag names only to concrete descendants; any other tag leaves the
				// result null and the caller can try another serializer.
				if (this.derivedClasses.TryGetValue(currentElementName, out currentElementInfo) && currentElementInfo != null)
				{
					PropertyValidatorSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(currentElementInfo.Id) as PropertyValidatorSerializer;
					Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + currentElementInfo.Name + "!");
					result = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
				}
			}

			return result;
		}

		/// <summary>
		/// Create an instance of PropertyValidator.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader positioned at an element.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>Never returns.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Serializing an abstract class - this method will never be called.

			// Derived-class dispatch in TryCreateInstance calls the subclass's CreateInstance and
			// never this one.
			throw new NotSupportedException();

			#endregion
		}

		#endregion

		#region Reading Monikers method

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(PropertyValidator.DomainClassId);

			if (rootClassInfo.AllDescendants != null)
			{
				foreach (DomainClassInfo subClassInfo in rootClassInfo.AllDescendants)
				{
					// Only concrete classes can be created from a tag.
					if (!subClassInfo.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClassInfo.Id);
						if (subClassSerializer != null)
						{
							string tagName = subClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, subClassInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to create a moniker to a validator of any kind (the validator of a property).
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader with current element being a moniker.</param>
		/// <param name="sourceRolePlayer">Source rolepayer for a reference relationship reading a moniker.</param>
		/// <param name="relDomainClassId">DomainClassId of an explicit reference relationship.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>A Moniker, or null if unsuccessful.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check parameters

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
			Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
			{
				string currentElementName = reader.LocalName;
				if (this.derivedClassMonikers == null)
				{
					this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				DomainClassInfo currentElementInfo = null;
				// A tag not found in the table gives a null moniker.
				if (this.derivedClassMonikers.TryGetValue(currentElementName, out currentElementInfo) && currentElementInfo != null)
				{
					PropertyValidatorSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(currentElementInfo.Id) as PropertyValidatorSerializer;
					Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + currentElementInfo.Name + "!");
					result = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return result;
		}

		/// <summary>
		/// Create an instance of monikerized class PropertyValidator.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="reader">XmlReader with current element being a moniker.</param>
		/// <param name="sourceRolePlayer">Source rolepayer for a reference relationship reading a moniker.</param>
		/// <param name="relDomainClassId">DomainClassId of the explicit reference relationship.</param>
		/// <param name="partition">Partition to hold the element.</param>
		/// <returns>A Moniker, or null when the name is missing.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// MonikerAttributeName is empty for this abstract class, so only subclasses with their
			// own attribute name produce monikers here.
			string nameString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(nameString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			Moniker monikerInstance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, PropertyValidator.DomainClassId, nameString, partition.Store);
			monikerInstance.Location = serializationContext.Location;

			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (null != lineInfo)
			{
				monikerInstance.Line = lineInfo.LineNumber;
				monikerInstance.Column = lineInfo.LinePosition;
			}
			return monikerInstance;
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(PropertyValidator.DomainClassId);

			if (rootClassInfo.AllDescendants != null)
			{
				// Abstract descendants are kept: a reference may name any class that has a moniker
				// tag.
				foreach (DomainClassInfo subClassInfo in rootClassInfo.AllDescendants)
				{
					DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClassInfo.Id);
					if (subClassSerializer != null)
					{
						string monikerTagName = subClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, subClassInfo);
						}
					}
				}
			}
		}

		#endregion

		#region Writing methods

		/// <summary>
		/// Write Moniker.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer">XmlWriter positioned to write an embedded element.</param>
		/// <param name="sourceRolePlayer">ModelElement providing the reference.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for the relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// A PropertyValidator reference is reported as an error instead of being written.
			// Concrete subclasses override this to emit their own moniker tag.
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "PropertyValidator");
		}

		/// <summary>
		/// Write all the properties of the specified element.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer">XmlWriter positioned to write the new element.</param>
		/// <param name="rootElementSettings">Optional specification of namespace and dslVersion, for root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Serializing an abstract class - this method will never be called.

			// Writing always goes through the concrete subclass serializer.
			throw new NotSupportedException();

			#endregion
		}

		/// <summary>
		/// Writes the "name" attribute, even when the name is empty.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext controlling this action.</param>
		/// <param name="element">The Element instance to write.</param>
		/// <param name="writer">The XmlWriter to use for writing.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			PropertyValidator targetElement = element as PropertyValidator;
			Debug.Assert(targetElement != null, "Expecting an instance of PropertyValidator");

			#region Name
			if (!serializationContext.Result.Failed)
			{
				string propValue = targetElement.Name;
				if (!serializationContext.Result.Failed)
				{
					// The name is the moniker of the validator, so it is always written.
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", propValue);
				}
			}
			#endregion
		}

		#endregion

		#region Qualified name calculation methods

		/// <summary>
		/// Calculate qualified names for optimized monikerization: the validator's name under
		/// the qualified name of its validator collection.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use.</param>
		/// <param name="element">Element whose qualified name is to be calculated.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters

			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			#endregion

			PropertyValidator propertyValidatorElement = (PropertyValidator)element;
			string nameString = propertyValidatorElement.Name;
			string rolePlayerNaturalName = null;

			ModelElement propertyValidatorsInstance = propertyValidatorElement.PropertyValidators;
			if (propertyValidatorsInstance != null)
			{
				DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(propertyValidatorsInstance.GetDomainClass().Id);
				Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + propertyValidatorsInstance.GetDomainClass().Name + "!");
				rolePlayerNaturalName = rolePlayerSerializer.CalculateQualifiedName(directory, propertyValidatorsInstance);
			}
			if (string.IsNullOrEmpty(rolePlayerNaturalName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", nameString);
			}
			if (SimpleMonikerResolver.IsFullyQualified(rolePlayerNaturalName))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", rolePlayerNaturalName, nameString);
			}

			return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", rolePlayerNaturalName, nameString);
		}

		/// <summary>
		/// Calculate MonikerQualifier: that of the validator collection, or an empty string when
		/// there is none.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory to use.</param>
		/// <param name="element">Element whose moniker qualifier is to be calculated.</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters

			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			#endregion

			PropertyValidator propertyValidatorElement = (PropertyValidator)element;
			ModelElement propertyValidatorsInstance = propertyValidatorElement.PropertyValidators;
			if (propertyValidatorsInstance != null)
			{
				DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(propertyValidatorsInstance.GetDomainClass().Id);
				Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + propertyValidatorsInstance.GetDomainClass().Name + "!");
				return rolePlayerSerializer.GetMonikerQualifier(directory, propertyValidatorsInstance);
			}

			return string.Empty;
		}

		#endregion
	}
}
