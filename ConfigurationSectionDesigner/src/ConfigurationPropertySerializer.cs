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
	/// Serializer for the abstract ConfigurationProperty: it never reads or writes a whole
	/// element itself, but dispatches by XML tag to the serializer of a concrete property class
	/// (AttributeProperty, ElementProperty), and reads and writes what every property shares:
	/// the attributes "name", "isRequired", "isKey", "isDefaultCollection", "xmlName",
	/// "isReadOnly", "documentation", "customAttributes", "browsable", "displayName",
	/// "category" and "typeConverter", and the children "validator" and "customTypeConverter"
	/// (each holding a moniker) and "attributes" (the embedded attributes).
	/// </summary>
	public class ConfigurationPropertySerializer : DomainClassXmlSerializer
	{
		#region Lookup tables

		/// <summary>
		/// Maps XML tag names of concrete derived classes to their domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Maps moniker tag names of derived classes to their domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructor

		/// <summary>
		/// ConfigurationPropertySerializer Constructor
		/// </summary>
		public ConfigurationPropertySerializer()
			: base()
		{
		}

		#endregion

		#region DomainXmlSerializer Overrides

		/// <summary>
		/// Resets this instance, clearing the lookup tables.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Empty, so no element tag maps to ConfigurationProperty itself.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Empty: ConfigurationProperty has no moniker form of its own.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Empty: ConfigurationProperty has no moniker form of its own.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		#endregion

		#region Read

		// These should never be called
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Reads the properties every configuration property shares. A missing attribute leaves
		/// the property at its value; one that does not convert is reported and ignored.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to be read from xml file.</param>
		/// <param name="reader">Xml reader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			ConfigurationProperty configurationProperty = element as ConfigurationProperty;
			Debug.Assert(configurationProperty != null, "Expecting an instance of ConfigurationProperty");
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationProperty.Name = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isRequired");
				if (valueAsString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, valueAsString, out value))
					{
						configurationProperty.IsRequired = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isRequired", typeof(bool), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isKey");
				if (valueAsString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, valueAsString, out value))
					{
						configurationProperty.IsKey = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isKey", typeof(bool), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isDefaultCollection");
				if (valueAsString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, valueAsString, out value))
					{
						configurationProperty.IsDefaultCollection = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isDefaultCollection", typeof(bool), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "xmlName");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationProperty.XmlName = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "xmlName", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isReadOnly");
				if (valueAsString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, valueAsString, out value))
					{
						configurationProperty.IsReadOnly = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isReadOnly", typeof(bool), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "documentation");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationProperty.Documentation = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "documentation", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "customAttributes");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationProperty.CustomAttributes = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "customAttributes", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "browsable");
				if (valueAsString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, valueAsString, out value))
					{
						configurationProperty.Browsable = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "browsable", typeof(bool), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "displayName");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationProperty.DisplayName = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "displayName", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "category");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationProperty.Category = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "category", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "typeConverter");
				if (valueAsString != null)
				{
					TypeConverters value;
					if (SerializationUtilities.TryGetValue<TypeConverters>(serializationContext, valueAsString, out value))
					{
						configurationProperty.TypeConverter = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "typeConverter", typeof(TypeConverters), valueAsString);
					}
				}
			}
		}

		/// <summary>
		/// Reads the children every configuration property shares; they come before the children
		/// of the derived classes, which is the order WriteElements writes them in.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="reader">XmlReader.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			ConfigurationProperty configurationProperty = element as ConfigurationProperty;
			Debug.Assert(configurationProperty != null, "Expecting an instance of ConfigurationProperty!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, configurationProperty, reader);
		}

		private static void ReadChildElements(SerializationContext serializationContext, ConfigurationProperty element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Groups may appear in any order; the first unknown name returns control to the
				// caller, which reports it.
				switch (reader.LocalName)
				{
					case "validator":
						// An empty element carries no link and is only stepped over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationPropertyHasPropertyValidatorInstance(serializationContext, element, reader);
							// Moves past the closing tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					case "customTypeConverter":
						// An empty element carries no link and is only stepped over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationPropertyReferencesCustomTypeConverterInstance(serializationContext, element, reader);
							// Moves past the closing tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					case "attributes":
						// An empty group element has nothing to enumerate, so it is only stepped
						// over.
						if (reader.IsEmptyElement)
							SerializationUtilities.Skip(reader);
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadConfigurationPropertyHasAttributesInstances(serializationContext, element, reader);
							// Moves past the group's end tag.
							SerializationUtilities.Skip(reader);
						}
						break;
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Reads one ConfigurationPropertyHasPropertyValidator link: the short form is a moniker of the validator, the full form is the
		/// relationship element itself.
		/// </summary>
		private static void ReadConfigurationPropertyHasPropertyValidatorInstance(SerializationContext serializationContext, ConfigurationProperty element, XmlReader reader)
		{
			// At most one link is kept; content for a second one is skipped.
			if (DomainRoleInfo.GetElementLinks<ConfigurationPropertyHasPropertyValidator>(element, ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Short form: a moniker, resolved once the whole file is read.
				DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(PropertyValidator.DomainClassId);
				Debug.Assert(monikerSerializer != null, "Cannot find serializer for PropertyValidator!");
				Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConfigurationPropertyHasPropertyValidator.DomainClassId, element.Partition);
				if (moniker != null)
				{
					new ConfigurationPropertyHasPropertyValidator(element.Partition, new RoleAssignment[] { new RoleAssignment(ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId, element), new RoleAssignment(ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId, moniker) });
					SerializationUtilities.Skip(reader);
					return;
				}

				// Full form: the relationship element, expected only for derived link classes.
				Type expectedRelationshipType = typeof(ConfigurationPropertyHasPropertyValidator);
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ConfigurationPropertyHasPropertyValidator.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ConfigurationPropertyHasPropertyValidator!");
				ConfigurationPropertyHasPropertyValidator relInstance = relationshipSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationPropertyHasPropertyValidator;
				if (relInstance != null)
				{
					if (relInstance.GetType() == expectedRelationshipType)
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, expectedRelationshipType);
					}
					DomainRoleInfo.SetRolePlayer(relInstance, ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId, element);
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(relInstance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + relInstance.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, relInstance, reader);
					return;
				}

				// Neither a moniker nor a relationship: skipped, and the next sibling is tried.
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads one ConfigurationPropertyReferencesCustomTypeConverter link: the short form is a moniker of the custom type converter, the full form is the
		/// relationship element itself.
		/// </summary>
		private static void ReadConfigurationPropertyReferencesCustomTypeConverterInstance(SerializationContext serializationContext, ConfigurationProperty element, XmlReader reader)
		{
			// At most one link is kept; content for a second one is skipped.
			if (DomainRoleInfo.GetElementLinks<ConfigurationPropertyReferencesCustomTypeConverter>(element, ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Short form: a moniker, resolved once the whole file is read.
				DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(CustomTypeConverter.DomainClassId);
				Debug.Assert(monikerSerializer != null, "Cannot find serializer for CustomTypeConverter!");
				Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ConfigurationPropertyReferencesCustomTypeConverter.DomainClassId, element.Partition);
				if (moniker != null)
				{
					new ConfigurationPropertyReferencesCustomTypeConverter(element.Partition, new RoleAssignment[] { new RoleAssignment(ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId, element), new RoleAssignment(ConfigurationPropertyReferencesCustomTypeConverter.CustomTypeConverterDomainRoleId, moniker) });
					SerializationUtilities.Skip(reader);
					return;
				}

				// Full form: the relationship element, expected only for derived link classes.
				Type expectedRelationshipType = typeof(ConfigurationPropertyReferencesCustomTypeConverter);
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ConfigurationPropertyReferencesCustomTypeConverter.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ConfigurationPropertyReferencesCustomTypeConverter!");
				ConfigurationPropertyReferencesCustomTypeConverter relInstance = relationshipSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationPropertyReferencesCustomTypeConverter;
				if (relInstance != null)
				{
					if (relInstance.GetType() == expectedRelationshipType)
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, expectedRelationshipType);
					}
					DomainRoleInfo.SetRolePlayer(relInstance, ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId, element);
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(relInstance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + relInstance.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, relInstance, reader);
					return;
				}

				// Neither a moniker nor a relationship: skipped, and the next sibling is tried.
				SerializationUtilities.Skip(reader);
			}
		}

		private static void ReadConfigurationPropertyHasAttributesInstances(SerializationContext serializationContext, ConfigurationProperty element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(global::ConfigurationSectionDesigner.Attribute.DomainClassId);
				Debug.Assert(dcSerializer != null, "Cannot find serializer for Attribute!");
				// The child is first tried as an attribute; any other tag may be the long form
				// of the link itself.
				global::ConfigurationSectionDesigner.Attribute instance = dcSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::ConfigurationSectionDesigner.Attribute;
				if (instance != null)
				{
					new ConfigurationPropertyHasAttributes(element.Partition, new RoleAssignment(ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId, element), new RoleAssignment(ConfigurationPropertyHasAttributes.AttributeDomainRoleId, instance));
					// The serializer is fetched again for the actual class of the new instance.
					dcSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(dcSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					dcSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					Type t = typeof(ConfigurationPropertyHasAttributes);
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ConfigurationPropertyHasAttributes.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for ConfigurationPropertyHasAttributes!");
					// Long-form link: it is attached to this element as its owning role player.
					ConfigurationPropertyHasAttributes link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ConfigurationPropertyHasAttributes;
					if (link != null)
					{
						// A plain link class should appear in short form; a warning is recorded
						// but loading continues.
						if (link.GetType() == t)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, t);
						}
						DomainRoleInfo.SetRolePlayer(link, ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId, element);
						dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Read(serializationContext, link, reader);
					}
					else
					{
						// Skip unknown relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		#endregion

		#region TryCreateInstance, TryCreateMonikerInstance

		/// <summary>
		/// Returns null when the reader is not on an element, the result has already failed, or
		/// the tag belongs to no concrete class derived from ConfigurationProperty.
		/// </summary>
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

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;
				// The table is built on first use and kept until Reset.
				if (this.derivedClasses == null)
					this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClasses != null);

				DomainClassInfo derivedClass = null;
				if (this.derivedClasses.TryGetValue(tag, out derivedClass) && derivedClass != null)
				{
					ConfigurationPropertySerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationPropertySerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		// These should never be called
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Maps the XML tag of each concrete descendant of ConfigurationProperty to its class info.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(ConfigurationProperty.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ConfigurationProperty!");

			ReadOnlyCollection<DomainClassInfo> descendants = rootClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					// Abstract classes are never instantiated from XML, so they get no entry.
					if (!descendant.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (serializer != null)
						{
							string tag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tag))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(tag));
								this.derivedClasses.Add(tag, descendant);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same dispatch as TryCreateInstance, keyed by moniker tag.
		/// </summary>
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

			Moniker monikerToResolve = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tag = reader.LocalName;
				if (this.derivedClassMonikers == null)
					this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClassMonikers != null);

				DomainClassInfo derivedClass = null;
				if (this.derivedClassMonikers.TryGetValue(tag, out derivedClass) && derivedClass != null)
				{
					ConfigurationPropertySerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ConfigurationPropertySerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
					monikerToResolve = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return monikerToResolve;
		}

		/// <summary>
		/// Reached through a derived serializer, so MonikerAttributeName is the derived class's
		/// attribute name, not the empty one declared here.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerAsString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			Moniker monikerToResolve = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, ConfigurationProperty.DomainClassId, monikerAsString, partition.Store);
			monikerToResolve.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				monikerToResolve.Line = lineInfo.LineNumber;
				monikerToResolve.Column = lineInfo.LinePosition;
			}
			return monikerToResolve;
		}

		/// <summary>
		/// Abstract descendants are kept here, because a reference may name any property
		/// without creating an instance.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(ConfigurationProperty.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ConfigurationProperty!");

			ReadOnlyCollection<DomainClassInfo> descendants = rootClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}

		#endregion

		#region Write

		/// <summary>
		/// ConfigurationProperty itself is never written as a moniker; the call is reported
		/// through the serialization result.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationProperty");
		}

		// These should never be called
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Writes the properties every configuration property shares; a default value is left
		/// out unless the context asks for defaults.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			ConfigurationProperty configurationProperty = element as ConfigurationProperty;
			Debug.Assert(configurationProperty != null, "Expecting an instance of ConfigurationProperty");
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationProperty.Name;
				if (!serializationContext.Result.Failed)
				{
					// The name is written even when empty, so every element keeps its "name".
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = configurationProperty.IsRequired;
				string propertyValueAsString = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "false" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "false") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isRequired", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = configurationProperty.IsKey;
				string propertyValueAsString = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "false" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "false") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isKey", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = configurationProperty.IsDefaultCollection;
				string propertyValueAsString = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "false" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "false") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isDefaultCollection", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationProperty.XmlName;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "xmlName", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = configurationProperty.IsReadOnly;
				string propertyValueAsString = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "false" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "false") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isReadOnly", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationProperty.Documentation;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "documentation", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationProperty.CustomAttributes;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "customAttributes", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = configurationProperty.Browsable;
				string propertyValueAsString = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "true" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "true") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "browsable", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationProperty.DisplayName;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "displayName", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationProperty.Category;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "category", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				TypeConverters propertyValue = configurationProperty.TypeConverter;
				string propertyValueAsString = SerializationUtilities.GetString<TypeConverters>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "None" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "None") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "typeConverter", propertyValueAsString);
					}
				}
			}
		}

		/// <summary>
		/// Writes the children every configuration property shares, before those of the derived
		/// classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			ConfigurationProperty configurationProperty = element as ConfigurationProperty;
			Debug.Assert(configurationProperty != null, "Expecting an instance of ConfigurationProperty!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, configurationProperty, writer);
		}

		private static void WriteChildElements(SerializationContext serializationContext, ConfigurationProperty element, XmlWriter writer)
		{
			// At most one validator link is written, which matches the single link read back.
			ReadOnlyCollection<ConfigurationPropertyHasPropertyValidator> links = DomainRoleInfo.GetElementLinks<ConfigurationPropertyHasPropertyValidator>(element, ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId);
			if (!serializationContext.Result.Failed && links.Count > 0)
			{
				ConfigurationPropertyHasPropertyValidator link = links[0];
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ConfigurationPropertyHasPropertyValidator.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ConfigurationPropertyHasPropertyValidator!");
				writer.WriteStartElement("validator");
				// A derived link class is written in full so its own data is kept; the plain link
				// is written as the moniker of its target.
				if (link.GetType() != typeof(ConfigurationPropertyHasPropertyValidator))
				{
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					linkSerializer.Write(serializationContext, link, writer);
				}
				else
				{
					ModelElement target = link.PropertyValidator;
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					Debug.Assert(targetSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
					targetSerializer.WriteMoniker(serializationContext, target, writer, element, relationshipSerializer);
				}
				writer.WriteEndElement();
			}
			// At most one custom type converter link is written, which matches the single link read back.
			ReadOnlyCollection<ConfigurationPropertyReferencesCustomTypeConverter> links1 = DomainRoleInfo.GetElementLinks<ConfigurationPropertyReferencesCustomTypeConverter>(element, ConfigurationPropertyReferencesCustomTypeConverter.ConfigurationPropertyDomainRoleId);
			if (!serializationContext.Result.Failed && links1.Count > 0)
			{
				ConfigurationPropertyReferencesCustomTypeConverter link = links1[0];
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ConfigurationPropertyReferencesCustomTypeConverter.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ConfigurationPropertyReferencesCustomTypeConverter!");
				writer.WriteStartElement("customTypeConverter");
				// A derived link class is written in full so its own data is kept; the plain link
				// is written as the moniker of its target.
				if (link.GetType() != typeof(ConfigurationPropertyReferencesCustomTypeConverter))
				{
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					linkSerializer.Write(serializationContext, link, writer);
				}
				else
				{
					ModelElement target = link.CustomTypeConverter;
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					Debug.Assert(targetSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
					targetSerializer.WriteMoniker(serializationContext, target, writer, element, relationshipSerializer);
				}
				writer.WriteEndElement();
			}
			ReadOnlyCollection<ConfigurationPropertyHasAttributes> linksToInstances2 = DomainRoleInfo.GetElementLinks<ConfigurationPropertyHasAttributes>(element, ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId);
			// The group element is written only when there is at least one link.
			if (!serializationContext.Result.Failed && linksToInstances2.Count > 0)
			{
				writer.WriteStartElement("attributes");
				Type type = typeof(ConfigurationPropertyHasAttributes);
				foreach (ConfigurationPropertyHasAttributes link in linksToInstances2)
				{
					if (serializationContext.Result.Failed)
						break;
					// Links having derived types represent relationships having properties.
					if (link.GetType() != type)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, link, writer);
					}
					else
					{
						ModelElement childElement = link.Attribute;
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
						Debug.Assert(dcSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
						dcSerializer.Write(serializationContext, childElement, writer);
					}
				}
				// Closed even when the loop broke on failure, keeping the output balanced.
				writer.WriteEndElement();
			}
		}

		#endregion

		#region Misc Serialization Methods & Helpers

		/// <summary>
		/// Builds a path from the embedding element, for example "/{model}/Element/Name"; a
		/// property with no embedding element gives "/Name".
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			ConfigurationProperty configurationProperty = element as ConfigurationProperty;
			Debug.Assert(configurationProperty != null, "Expecting an instance of ConfigurationProperty!");

			string localName = configurationProperty.Name;
			string qualifier = null;
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(configurationProperty);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				Debug.Assert(embeddingSerializer != null, "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");
				qualifier = embeddingSerializer.CalculateQualifiedName(directory, embeddingElement);
			}

			if (string.IsNullOrEmpty(qualifier))
				return string.Format(CultureInfo.CurrentCulture, "/{0}", localName);
			else
				return SimpleMonikerResolver.IsFullyQualified(qualifier)
					? string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, localName)
					: string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifier, localName);
		}

		/// <summary>
		/// The moniker qualifier of the embedding element, or an empty string when nothing
		/// embeds the property.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			ConfigurationProperty configurationProperty = element as ConfigurationProperty;
			Debug.Assert(configurationProperty != null, "Expecting an instance of ConfigurationProperty!");

			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(configurationProperty);
			if (embeddingElement != null)
			{
				DomainClassXmlSerializer embeddingSerializer = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				Debug.Assert(embeddingSerializer != null, "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");
				return embeddingSerializer.GetMonikerQualifier(directory, embeddingElement);
			}

			return string.Empty;
		}

		#endregion
	}
}
