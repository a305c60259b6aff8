namespace ConfigurationSectionDesigner
{
	using System;
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using System.Globalization;
	using System.Xml;
	/// <summary>
	/// Serializer for TimeSpanValidator elements. It reads and writes the "timeSpanValidator"
	/// element with its maxValue and minValue attributes, and the "timeSpanValidatorMoniker"
	/// element other elements use to refer to a validator by name.
	/// </summary>
	public sealed class TimeSpanValidatorSerializer : NumberValidatorSerializer
	{
		/// <summary>
		/// No state is kept, so one instance can serve every TimeSpanValidator in the store.
		/// </summary>
		public TimeSpanValidatorSerializer()
		{
		}

		public override string XmlTagName
		{
			// The debugger steps over this constant getter.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "timeSpanValidator"; }
		}

		/// <summary>
		/// Tag written and matched for references to a validator, as distinct from XmlTagName,
		/// which holds the validator itself.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "timeSpanValidatorMoniker"; }
		}

		/// <summary>
		/// The reference text is carried in this attribute, e.g. &lt;timeSpanValidatorMoniker
		/// name="..." /&gt;.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "name"; }
		}

		/// <summary>
		/// Expects the reader on the start tag of XmlTagName. On return the reader is past the
		/// whole element, including on the empty-tag form and after a failure.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			// Read the attributes associated with this domain class.
			// The reader is positioned on the XmlTagName element, so
			// read properties here.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Once reading the attributes has failed, child content is not read, but the closing
			// Skip below still moves the reader past the element.
			if (!serializationContext.Result.Failed)
			{
				// NOTE: We should skip reading the elements if the element has no child elements, e.g. 
				// if the XML looks like: <timeSpanValidator />. In this case, reader.IsEmptyElement returns true.
				if (!reader.IsEmptyElement)
				{
					// Read any child elements
					SerializationUtilities.SkipToFirstChild(reader);
					// Extension data is read first, ahead of the sub-elements handled in the loop.
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// NOTE: We should read sub-elements out here, else we might get into an infinite loop
					// when the XML looks like this (with no sub-elements):
					//
					// <timeSpanValidator maxValue="{static-resource:DesignTimeTimeSpan.Ctor(0, 0, 0, 10)}" minValue="{static-resource:DesignTimeTimeSpan.Ctor(0, 0, 0, 2)}">
					//		<!-- some comment -->
					// </timeSpanValidator>					
					while ((!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element)))
					{
						// ReadElements consumes only the child elements it recognises.
						this.ReadElements(serializationContext, element, reader);
						// If the reader is still on an element after ReadElements, that element
						// was not recognised. It is reported and skipped so that each pass moves
						// forward. Without the Skip, the loop would keep landing on the same
						// element.
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Skip over the end element
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// The base class attributes are read first, then maxValue, then minValue. Each step runs
		/// only while the context has not failed, so a failure in one step leaves the later
		/// properties at their defaults.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Read base class Properties
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			TimeSpanValidator timeSpanValidatorInstance = element as TimeSpanValidator;
			Debug.Assert(timeSpanValidatorInstance != null, "Expecting an instance of TimeSpanValidator");
			#region MaxValueDomainProperty
			if (!serializationContext.Result.Failed)
			{
				string stringValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "maxValue");
				// A missing attribute (null) leaves the property at its current value.
				if (stringValue != null)
				{
					System.TimeSpan propertyValue;
					// A value that cannot be parsed as a TimeSpan is reported as ignored and does
					// not fail the read. The property keeps its previous value.
					if (SerializationUtilities.TryGetValue(serializationContext, stringValue, out propertyValue))
					{
						timeSpanValidatorInstance.MaxValue = propertyValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "maxValue", typeof(System.TimeSpan), stringValue);
					}
				}
			}
			#endregion
			#region MinValueDomainProperty
			// Read only if nothing before it failed, including the maxValue step above.
			if (!serializationContext.Result.Failed)
			{
				string stringValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "minValue");
				if (stringValue != null)
				{
					System.TimeSpan propertyValue;
					if (SerializationUtilities.TryGetValue(serializationContext, stringValue, out propertyValue))
					{
						timeSpanValidatorInstance.MinValue = propertyValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "minValue", typeof(System.TimeSpan), stringValue);
					}
				}
			}
			#endregion

		}

		/// <summary>
		/// This method determines if reader is positioned over a valid *start* of an element which we can process using this
		/// serializer instance and if so it calls CreateInstance to create an element to contain
		/// the data. The state of the reader should not be changed during the portion of the code in
		/// which decide whether we can process the element
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader. It should be assumed that the reader is positioned on an element start tag. 
		/// The reader should be on a *start* which it should be able to process.
		/// </param>
		/// <param name="partition">Parent element that ideally should parent the new element.</param>
		/// <returns>The element that has been created, or null, if the serializer is unwilling/unable
		/// to serialize this element.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			// Stays null unless the tag matches, so callers can try other serializers on the same
			// node.
			ModelElement createdElement = null;

			// If there aren't any errors in the serialization context and we are not at the end of the file
			// and the node is an element then try and create an instance.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// Check the local name.
				string tagName = reader.LocalName;
				// The name must be exactly "timeSpanValidator". Any other element, end tag or EOF
				// yields null and leaves the reader where it was.
				if (String.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					createdElement = this.CreateInstance(serializationContext, reader, partition);
				}
			}

			return createdElement;
		}

		/// <summary>
		/// Create an instance of the domain element. This method should be overriden to provide custom creation behaviors.
		/// Do not set attributes and such things here. This should just create the instance of the element.
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition in which the element should be created.</param>
		/// <returns>Element that was created.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Created with no property assignments. MaxValue, MinValue and the other attributes
			// are filled in later by Read.
			return new TimeSpanValidator(partition,new PropertyAssignment[0]);
		}

		/// <summary>
		/// This method checks if the reader is positioned on an element corresponding to a
		/// Moniker which can be handled by this serializer. If so it calls CreateMonikerInstance
		/// to create an instance of the moniker. The state of the reader should not be changed 
		/// during the portion of the code in
		/// which decide whether we can process the element
		/// </summary>
		/// <param name="serializationContext">Current serialization context.</param>
		/// <param name="reader">XmlReader. It should be assumed that the reader is positioned on an element start tag. 
		/// The reader should be on an element which it should be able to process.</param>
		/// <param name="sourceRolePlayer">The DomainRole type which we return several relationships of.</param>
		/// <param name="relDomainClassId">The ID of the DomainRelationship which can relate the sourceRolePlayer and
		/// the Element corresponding to the moniker.</param>
		/// <param name="partition">Partition in which the moniker should be created.</param>
		/// <returns>The moniker that has been created, or null, if the serializer is unwilling/unable
		/// to serialize this element.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			// Null unless the reader is on a "timeSpanValidatorMoniker" element.
			Moniker createdMoniker = null;

			// If there aren't any errors in the serialization context and we are not at the end of the file
			// and the node is an element then try and create an instance.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// Check the local name.
				string tagName = reader.LocalName;
				if (String.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					createdMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}

			return createdMoniker;
		}

		/// <summary>
		/// Create the instance of the moniker
		/// </summary>
		/// <param name="serializationContext">Current serialization context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">The DomainRole type which we return several relationships of</param>
		/// <param name="relDomainClassId">The ID of the DomainRelationship which can relate the sourceRolePlayer and
		/// the Element corresponding to the moniker.</param>
		/// <param name="partition">Partition in which the moniker should be created.</param>
		/// <returns>Instance of the moniker that is created.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Get the attribute value from the serializer.
			string monikerValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);

			// A null or empty name attribute is reported and gives no moniker, so the reference is
			// dropped rather than failing the load.
			if (string.IsNullOrEmpty(monikerValue))
			{
				// moniker attribute required.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				// Resolve the relationship serializer.
				DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
				// The relationship id must have a registered DomainRelationshipXmlSerializer,
				// because the moniker is built by that serializer.
				Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");

				// Moinikerize
				Moniker createdMoniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, TimeSpanValidator.DomainClassId, monikerValue, partition.Store);
				// Location, line and column are stored on the moniker so that a later failure to
				// resolve the reference can point back to this spot in the file.
				createdMoniker.Location = serializationContext.Location;

				// Set the Line Number Information.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				// Line information is set only when the reader exposes IXmlLineInfo. Otherwise
				// Line and Column keep their defaults.
				if (lineInfo != null)
				{
					createdMoniker.Line = lineInfo.LineNumber;
					createdMoniker.Column = lineInfo.LinePosition;
				}

				return createdMoniker;
			}
		}

		/// <summary>
		/// Write the moniker. Serialize the moniker corresponding to the given ModelElement,
		/// in context of the sourceRolePlayer. relSerializer is the serializer for the relationship
		/// that related the 2 role players. It can be used to serialize the moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of the element to serialize as a moniker.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="sourceRolePlayer">The DomainRole type which we return several relationships of</param>
		/// <param name="relSerializer">XmlRelationshipSerializer to use to serialize the moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new System.ArgumentNullException("relSerializer");

			// The reference text comes from the relationship serializer, so it matches what
			// MonikerizeReference accepts when the file is read back.
			string monikerValue = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerValue));

			// Start the element
			writer.WriteStartElement(this.MonikerTagName);

			// Write the serialization name, irrespective of isQualified.
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerValue);

			// End the element
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">XmlWriter to write the serialized data to.</param>
		/// <param name="rootElementSettings">Used to pass in settings for the root element. Pass in null if the element being serialized is a non-Root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			// The target namespace and the xmlns declarations are written only for a root element
			// that has a non-empty namespace. Nested validators inherit the namespace from their
			// parent.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// This is the root element, so we should also write out the namespace declaration attributes.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);

				// Write out the xmlns attributes.
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				// Start the element
				writer.WriteStartElement(this.XmlTagName);
			}

			// Write the version if it is a root element
			if (rootElementSettings != null && (rootElementSettings.Version != null))
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write the properties as attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only at the root. Read still accepts them on any validator
			// element.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Only if we are at the root, write out the Extensions.
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Child elements are skipped once the context has failed, but the start tag written
			// above is always closed below, so the output stays well formed.
			if (!serializationContext.Result.Failed)
			{
				// Write the child elements
				this.WriteElements(serializationContext, element, writer);
			}

			// End the element
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write all properties that will be serialized as XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="writer">XmlWriter to write the serialized data to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Write base's properties
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// maxValue and minValue are written in the same order in which
			// ReadPropertiesFromAttributes reads them.
			TimeSpanValidator timeSpanValidatorInstance = element as TimeSpanValidator;
			Debug.Assert(timeSpanValidatorInstance != null, "Expecting an instance of TimeSpanValidator");

			#region MaxValueDomainProperty
			// Each attribute is written only if the context has not failed, both before and after
			// converting the value to a string. A failed conversion writes nothing for that
			// attribute.
			System.TimeSpan maxValuePropertyValue;
			string maxValuePropertyValueString;
			if (!serializationContext.Result.Failed)
			{
				maxValuePropertyValue = timeSpanValidatorInstance.MaxValue;
				maxValuePropertyValueString = SerializationUtilities.GetString(serializationContext, maxValuePropertyValue);

				if (!serializationContext.Result.Failed)
				{
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "maxValue", maxValuePropertyValueString);
				}
			}
			#endregion
			#region MinValueDomainProperty
			System.TimeSpan minValuePropertyValue;
			string minValuePropertyValueString;
			if (!serializationContext.Result.Failed)
			{
				minValuePropertyValue = timeSpanValidatorInstance.MinValue;
				minValuePropertyValueString = SerializationUtilities.GetString(serializationContext, minValuePropertyValue);

				if (!serializationContext.Result.Failed)
				{
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "minValue", minValuePropertyValueString);
				}
			}
			#endregion

		}

		/// <summary>
		/// Calculates the qualified name for an element, needed for monikerization.
		/// </summary>
		/// <param name="directory">Directory to resolve QNames.</param>
		/// <param name="element">The element to calculate the qualified name for.</param>
		/// <returns>string</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			TimeSpanValidator timeSpanValidatorInstance = element as TimeSpanValidator;
			Debug.Assert(timeSpanValidatorInstance != null, "Expecting an instance of TimeSpanValidator!");

			// The validator's own Name is the last segment of the qualified name.
			string name = timeSpanValidatorInstance.Name;
			string timeSpanValidatorPropertyValidatorsQName = null;

			// Calculate the qualified name for the element pointed to by the PropertyValidators domain property.
			ModelElement propertyValidatorsModelElement = timeSpanValidatorInstance.PropertyValidators;
			// With no PropertyValidators parent, the parent part stays null and the name is rooted
			// on its own.
			if (propertyValidatorsModelElement != null)
			{
				DomainClassXmlSerializer serializerForpropertyValidatorsDomainClass = directory.GetSerializer(propertyValidatorsModelElement.GetDomainClass().Id);
				Debug.Assert(serializerForpropertyValidatorsDomainClass != null, "Cannot find serializer for " + propertyValidatorsModelElement.GetDomainClass().Name + "!");
				timeSpanValidatorPropertyValidatorsQName = serializerForpropertyValidatorsDomainClass.CalculateQualifiedName(directory, propertyValidatorsModelElement);
			}
			// A validator named "range" with no parent qualified name gives "/range".
			if (string.IsNullOrEmpty(timeSpanValidatorPropertyValidatorsQName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", name);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(timeSpanValidatorPropertyValidatorsQName))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", timeSpanValidatorPropertyValidatorsQName, name);
			}
			// By setting the qualified name for any member of our extended graph, we make it
			// necessary to set the qualified name for all members of our extended graph, if we wish to preserve
			// monikerization behavior in xml serialization.
			// This will cause loss if a user still relies on the graph being monikerized using the root node's name.
			else
			{
				// A parent that is not fully qualified gets a leading slash. A parent "props"
				// gives "/props/range".
				return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", timeSpanValidatorPropertyValidatorsQName, name);
			}
		}

		/// <summary>
		/// Returns the Moniker Qualifier for this element, e.g. the DslQualifier portion of DslQualifier.DslName:DslElementInstanceName.
		/// </summary>
		/// <param name="directory">Directory</param>
		/// <param name="element">ModelElement</param>
		/// <returns>String</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			TimeSpanValidator timeSpanValidatorInstance = element as TimeSpanValidator;
			Debug.Assert(timeSpanValidatorInstance != null, "Expecting an instance of TimeSpanValidator!");

			// Get the qualifier from the element pointed to by the PropertyValidators domain property.
			ModelElement propertyValidatorsModelElement = timeSpanValidatorInstance.PropertyValidators;
			// The qualifier is taken from the PropertyValidators parent, so every validator under
			// the same parent shares that parent's qualifier.
			if (propertyValidatorsModelElement != null)
			{
				DomainClassXmlSerializer serializerForpropertyValidatorsDomainClass = directory.GetSerializer(propertyValidatorsModelElement.GetDomainClass().Id);
				Debug.Assert(serializerForpropertyValidatorsDomainClass != null, "Cannot find serializer for " + propertyValidatorsModelElement.GetDomainClass().Name + "!");
				return serializerForpropertyValidatorsDomainClass.GetMonikerQualifier(directory, propertyValidatorsModelElement);
			}
			// With no parent, the qualifier is the empty string.
			return string.Empty;
		}
	}
}
