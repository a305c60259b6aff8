using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System;
using System.Xml;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationShapeSerializerBase class

	/// <summary>
	/// Base XML serialization for ConfigurationShape.
	/// </summary>
	public abstract class ConfigurationShapeSerializerBase : CompartmentShapeSerializer
	{
        #region Fields

		/// <summary>
		/// Derived domain classes keyed by their XML tag names.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.String, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Derived domain classes keyed by their moniker tag names.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.String, DomainClassInfo> derivedClassMonikers;

        #endregion

        #region Constructor

		/// <summary>
		/// ConfigurationShapeSerializerBase Constructor
		/// </summary>
		protected ConfigurationShapeSerializerBase()
		{
		}

        #endregion

        #region Overrides

        /// <summary>
        /// Reset
        /// </summary>
        public override void Reset()
        {
            // Both lookup tables depend on the serializer directory in use, so they are dropped
            // here and rebuilt lazily on the next read.
            base.Reset();
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }

		/// <summary>
		/// Gets the value used as the tagname for ConfigurationShape.
		/// </summary>
		public override String XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "configurationShape"; }
		}

		/// <summary>
		/// Gets the value used as the tagname for ConfigurationShape monikers.
		/// </summary>
		public override String MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "configurationShapeMoniker"; }
		}

		/// <summary>
		/// Gets the value used as the attribute name which corresponds to a ConfigurationShape moniker.
		/// </summary>
		public override String MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}

		/// <summary>
		/// Read.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check incoming parameters.
			System.Diagnostics.Debug.Assert(serializationContext != null);

			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(element != null);

			if (element == null)
				throw new System.ArgumentNullException("element");

			System.Diagnostics.Debug.Assert(reader != null);

			if (reader == null)
				throw new System.ArgumentNullException("reader");
			#endregion

			// Attributes are read before moving to children because the reader must still be
			// positioned on the start tag to see them.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				// A self-closing element has no children, so the child loop is skipped and only
				// the final Skip moves past it.
				if (!reader.IsEmptyElement)
				{
					// Move to the first child element of this element.
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Read serialization behavior extensions.
                    ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					
					// Each pass lets ReadElements consume any children it recognizes; whatever
					// element is still current afterwards is unknown and is skipped with a
					// warning, so the loop always advances and cannot spin on one node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// If we still haven't managed to read element, issue a warning and skip it.
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
					}
				}
			}

            // This final skip moves past the end tag (or the empty element), leaving the reader on
            // the next sibling for the caller, and runs even after a failure.
            SerializationUtilities.Skip(reader);
        }

		/// <summary>
		/// Reads all xml attributes corresponding to properties on the element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		/// <remarks>Make sure to call the base implementation when you override this method.</remarks>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			ConfigurationShape configurationShape = element as ConfigurationShape;
			System.Diagnostics.Debug.Assert(configurationShape != null, "Expecting an instance of ConfigurationShape");
			
			// Each attribute is read only while the result has not failed; an unparseable value is
			// reported and ignored, leaving the property at its current value, and an absent
			// attribute leaves it untouched.
			if (!serializationContext.Result.Failed)
			{
				String propertyValueString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "outlineDashStyle");
			
				if (propertyValueString != null)
				{
					System.Drawing.Drawing2D.DashStyle propertyValue;
					if (SerializationUtilities.TryGetValue<System.Drawing.Drawing2D.DashStyle>(serializationContext, propertyValueString, out propertyValue))
					{
						configurationShape.OutlineDashStyle = propertyValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outlineDashStyle", typeof(System.Drawing.Drawing2D.DashStyle), propertyValueString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				String propertyValueString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "outlineThickness");
			
				if (propertyValueString != null)
				{
					System.Single propertyValue;
					if (SerializationUtilities.TryGetValue<System.Single>(serializationContext, propertyValueString, out propertyValue))
					{
						configurationShape.OutlineThickness = propertyValue;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outlineThickness", typeof(System.Single), propertyValueString);
					}
				}
			}
		}

		/// <summary>
		/// ReadElements
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		/// <remarks>Make sure to call the base implementation when you override this method.</remarks>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

		}

		/// <summary>
		/// Try to create a <see cref="ModelElement"/> instance from the data.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">The partition into which the model element should be create.</param>
		/// <returns>ModelElement if it succeeds, null otherwise.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check incoming parameters.
			System.Diagnostics.Debug.Assert(serializationContext != null);

			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(reader != null);

			if (reader == null)
				throw new System.ArgumentNullException("reader");

			System.Diagnostics.Debug.Assert(partition != null);

			if (partition == null)
				throw new System.ArgumentNullException("partition");
			#endregion
			
			ModelElement element = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;

				// An exact match on this class's own tag creates a ConfigurationShape directly
				// without touching the derived-class table.
				if (String.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-tag table is built lazily on the first unmatched tag and then
					// reused; Reset clears it so the next use rebuilds it against the current
					// domain data directory.
					if (this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);
				
					DomainClassInfo derivedClass = null;

					// A tag that matches neither this class nor any concrete derived class yields
					// null, which tells the caller this serializer does not own the element rather
					// than raising an error.
					if (this.derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// Creation is delegated to the derived serializer so the element gets the
						// derived class's type; calling this.CreateInstance here would always
						// build a plain ConfigurationShape.
						ConfigurationShapeSerializerBase derivedClassSerializer =  serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationShapeSerializerBase;
							
						System.Diagnostics.Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						
						element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			return element;
		}

		/// <summary>
		/// Creates the instance from XmlReader. 
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">The partition into which the model element should be create.</param>
		/// <returns>ModelElement instance created from the current XmlReader data.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// A missing or empty Id is not fatal: a fresh Guid is generated and a warning is
			// recorded, so the shape still loads but references to its old identity will not
			// resolve.
			String elementId = reader.GetAttribute("Id");

			Guid id;

			try
			{
				if (String.IsNullOrEmpty(elementId))
				{
					id = Guid.NewGuid();
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Only a malformed Id reaches the catch blocks below; each records an
					// invalid-value message and the method returns null instead of throwing.
					id = new Guid(elementId);
				}

				// The Id is assigned at construction through a property assignment so the element
				// keeps the identity read from the file, which monikers elsewhere in the document
				// refer to.
				return new ConfigurationShape(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), elementId);
			}
			catch (System.FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), elementId);
			}
			catch (System.OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), elementId);
			}

			return null;
		}

		/// <summary>
		/// ConstructDerivedClassesLookupTable
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);

			// Tag lookups use current-culture ordinal-insensitive rules of the current culture,
			// matching the String.Compare calls that test this class's own tag names.
			this.derivedClasses = new System.Collections.Generic.Dictionary<System.String, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ConfigurationShapeBase.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClassInfo.AllDescendants;

			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					System.Type implClass = derivedDomainClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag, while the moniker table below includes them since a reference
					// may name any descendant.
					if (!implClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);

						if (serializer != null)
						{
							String xmlTagName = serializer.XmlTagName;
						
							if (!String.IsNullOrEmpty(xmlTagName))
							{
								// Each tag name must be unique among descendants; a repeat only
								// trips the assertion in debug builds and Add throws for it in any
								// build.
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, derivedDomainClass);
							}
						}
					}
					else
					{
						// Ignoring abstract derived domain class - skipping.
					}
				}
			}
		}

		/// <summary>
		/// Try to create a <see cref="Moniker"/> instance from the StorageType element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source <see cref="ModelElement"/> of the relationship, relating the element to be monikered.</param>
		/// <param name="relDomainClassId">Domain class Id of the rolePlayer relationship.</param>
		/// <param name="partition">The partition into which the model element should be create.</param>
		/// <returns>Instance of <see cref="Moniker"/> if it succeeds, null otherwise.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Check incoming parameters.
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
			#endregion
			
			Moniker moniker = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;

				if (String.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Like the element table, the moniker table is built once on first need and
					// cleared by Reset.
					if (this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
				
					DomainClassInfo derivedClass = null;

					// An unknown moniker tag returns null so the caller can try other serializers.
					if (this.derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						ConfigurationShapeSerializerBase derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationShapeSerializerBase;
							
						System.Diagnostics.Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return moniker;
		}

		/// <summary>
		/// Creates the instance of <see cref="Moniker"/> from XmlReader element. 
		/// </summary>
		/// <remarks>This method is used to create moniker instances of this element based on the XmlTagName, 
		/// while TryCreateMonikerInstance deals with same problem in case of base domain class element being deserialized.</remarks>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source <see cref="ModelElement"/> of the relationship, relating the element to be monikered.</param>
		/// <param name="relDomainClassId">Domain class Id of the rolePlayer relationship.</param>
		/// <param name="partition">The partition into which the model element should be create.</param>
		/// <returns>Initialized instance of <see cref="Moniker"/> element if successful, null otherwise.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			String monikerString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);

			// An empty or absent Id attribute records a missing-moniker message and returns null;
			// no Guid parse is attempted.
			if (String.IsNullOrEmpty(monikerString))
			{
				// Write serialization message
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				
				return null;
			}
							
			try
			{
				Guid elementId = new System.Guid(monikerString);
				// Reformatting the parsed Guid in "D" form normalizes braces, case and other
				// accepted spellings so the key matches the string written by
				// CalculateQualifiedName; for example "{ABC…}" and "abc…" give the same key.
				monikerString = elementId.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
									
				// The moniker only records the referenced Id and relationship; the target is
				// resolved later, so a reference to an element not yet read is allowed at this
				// point.
				MonikerKey monikerKey = new MonikerKey(monikerString, relDomainClassId, ConfigurationShapeBase.DomainClassId, partition.Store);
				Moniker moniker = new Moniker(monikerKey, partition.Store);
				// Location, line and column are kept so an unresolved reference can be reported at
				// its place in the file; line information is only available when the reader
				// implements IXmlLineInfo.
				moniker.Location = serializationContext.Location;					
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (System.FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerString);
				
				return null;
			}
			catch (System.OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerString);
				
				return null;
			}
		}
				
		/// <summary>
		/// Constructs the derived class Xml tag names lookup table - dictionary keyed by tag name and storing it's derived DomainClassInfo as a value.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);

			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<System.String, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ConfigurationShapeBase.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClassInfo.AllDescendants;

			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);

					if (serializer != null)
					{
						String monikerTagName = serializer.MonikerTagName;
					
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, derivedDomainClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the specified moniker element to the XmlWriter
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Instance of ConfigurationShape.</param>
		/// <param name="writer">XmlWriter containing the schema information.</param>
		/// <param name="sourceRolePlayer">Model element serving as a source of rolePlayer referencing the specified element for which we are writing the moniker.</param>
		/// <param name="relSerializer">Relationship serializer which is writing the moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check incoming parameters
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
			#endregion

            // The moniker text is the element Id in "D" form, the same form CreateMonikerInstance
            // normalizes to when reading it back.
            string monikerString = this.CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!String.IsNullOrEmpty(monikerString));
						
            writer.WriteStartElement(this.MonikerTagName);	

            ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerString);
						
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes a root XML element containing the serialized representation of the specified model element to the XmlWriter.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Instance of ConfigurationShape.</param>
		/// <param name="writer">XmlWriter containing the schema information.</param>
		/// <param name="rootElementSettings">Root element settings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check incoming parameters
			System.Diagnostics.Debug.Assert(serializationContext != null);

			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(element != null);

			if (element == null)
				throw new System.ArgumentNullException("element");

			System.Diagnostics.Debug.Assert(writer != null);

			if (writer == null)
				throw new System.ArgumentNullException("writer");
			#endregion

			// The schema namespace and domain model namespace declarations are written only for a
			// root element that has a target namespace; nested shapes are written without them.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Version.ToString(4) throws if any of the four components is undefined, so a root
			// version needs major, minor, build and revision set.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The Id is always written so CreateInstance can restore the same identity and
			// monikers can resolve to it.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			WritePropertiesAsAttributes(serializationContext, element, writer);

            // Write serialization behavior extensions
            if (rootElementSettings != null && !serializationContext.Result.Failed)
            {
                ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
            }

			// Write element content
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
						
			writer.WriteEndElement();
		}

		/// <summary>
		/// WritePropertiesAsAttributes
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Instance of ConfigurationShape.</param>
		/// <param name="writer">XmlWriter containing the schema information.</param>
		/// <remarks>Make sure to call the base implementation when you override this method.</remarks>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
					
			ConfigurationShape configurationShape = element as ConfigurationShape;
			System.Diagnostics.Debug.Assert(configurationShape != null, "Expecting an instance of ConfigurationShape");
						
			// A failure in an earlier step stops all later attributes from being written, so
			// output after a failure may be partial.
			if (!serializationContext.Result.Failed)
			{
				System.Drawing.Drawing2D.DashStyle propertyValue = configurationShape.OutlineDashStyle;
				String propertyValueString = SerializationUtilities.GetString<System.Drawing.Drawing2D.DashStyle>(serializationContext, propertyValue);																   

				if (!serializationContext.Result.Failed)
				{
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "outlineDashStyle", propertyValueString);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				System.Single propertyValue = configurationShape.OutlineThickness;
				String propertyValueString = SerializationUtilities.GetString<System.Single>(serializationContext, propertyValue);																   

				if (!serializationContext.Result.Failed)
				{
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "outlineThickness", propertyValueString);
				}
			}
		}

		/// <summary>
		/// WriteElements
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Instance of ConfigurationShape.</param>
		/// <param name="writer">XmlWriter containing the schema information.</param>
		/// <remarks>Make sure to call the base implementation when you override this method.</remarks>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

		}

		/// <summary>
		/// CalculateQualifiedName
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">Instance of ConfigurationShape.</param>
		/// <returns>Qualified element name.</returns>
		public override String CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check incoming parameters
			System.Diagnostics.Debug.Assert(directory != null);

			if (directory == null)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(element != null);

			if (element == null)
				throw new System.ArgumentNullException("element");
			#endregion

			ConfigurationShape configurationShape = element as ConfigurationShape;
			System.Diagnostics.Debug.Assert(configurationShape != null, "Expecting an instance of ConfigurationShape!");

			return configurationShape.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the monikerQualifier, which is the part of a moniker which qualifies a moniker (model) relative to project.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">Instance of ConfigurationShape.</param>
		/// <returns>Moniker qualifier.</returns>
		public override String GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check incoming parameters
			System.Diagnostics.Debug.Assert(directory != null);

			if (directory == null)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(element != null);

			if (element == null)
				throw new System.ArgumentNullException("element");
			#endregion

            // An empty qualifier means monikers for this shape are resolved relative to the
            // current model only.
            return String.Empty;
        }

        #endregion
    }

	#endregion

	#region ConfigurationShapeSerializer class

	/// <summary>
	/// Overridable XML serialization for ConfigurationShape.
	/// </summary>
	public class ConfigurationShapeSerializer : ConfigurationShapeSerializerBase
	{
        #region Constructor

		/// <summary>
		/// ConfigurationShapeSerializer Constructor
		/// </summary>
		public ConfigurationShapeSerializer()
		{
		}

        #endregion
    }

	#endregion
}
