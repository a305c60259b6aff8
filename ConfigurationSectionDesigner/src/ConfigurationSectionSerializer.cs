using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializes an instance of ConfigurationSection as "configurationSection": the attributes
	/// and children of ConfigurationElementSerializer, then "codeGenOptions", "xmlSectionName",
	/// "protectionProvider" and "customProtectionProvider". References to it are
	/// "configurationSectionMoniker" elements with a "name" attribute.
	/// </summary>
	public class ConfigurationSectionSerializer : ConfigurationElementSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConfigurationSectionSerializer()
		{
		}

		#region XmlSerializerBase

		/// <summary>
		/// Reset this serializer.
		/// </summary>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Reset"/>
		public override void Reset()
		{
			// The lookup tables are rebuilt on next use.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Gets the XML tag name.
		/// </summary>
		/// <value>The XML tag name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.XmlTagName"/>
		public override string XmlTagName { [DebuggerStepThrough] get { return "configurationSection"; } }

		/// <summary>
		/// Gets the moniker tag name.
		/// </summary>
		/// <value>The moniker tag name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerTagName"/>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "configurationSectionMoniker"; } }

		/// <summary>
		/// Gets the moniker attribute name.
		/// </summary>
		/// <value>The moniker attribute name.</value>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerAttributeName"/>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "name"; } }

		#endregion

		#region Read

		/// <summary>
		/// Reads the properties of ConfigurationSection from the attributes of the xml element, after those of
		/// the base classes. A value that does not convert is reported and ignored.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to be read from xml file.</param>
		/// <param name="reader">Xml reader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			ConfigurationSection configurationSection = element as ConfigurationSection;
			Debug.Assert(configurationSection != null, "Expecting an instance of ConfigurationSection");
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "codeGenOptions");
				if (valueAsString != null)
				{
					ConfigurationSectionCodeGenOptions value;
					if (SerializationUtilities.TryGetValue<ConfigurationSectionCodeGenOptions>(serializationContext, valueAsString, out value))
					{
						configurationSection.CodeGenOptions = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "codeGenOptions", typeof(ConfigurationSectionCodeGenOptions), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "xmlSectionName");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationSection.XmlSectionName = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "xmlSectionName", typeof(string), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "protectionProvider");
				if (valueAsString != null)
				{
					ProtectionProviders value;
					if (SerializationUtilities.TryGetValue<ProtectionProviders>(serializationContext, valueAsString, out value))
					{
						configurationSection.ProtectionProvider = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "protectionProvider", typeof(ProtectionProviders), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "customProtectionProvider");
				if (valueAsString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
					{
						configurationSection.CustomProtectionProvider = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "customProtectionProvider", typeof(string), valueAsString);
					}
				}
			}
		}

		#endregion

		#region TryCreateInstance

		/// <summary>
		/// Attempts to create an instance with the specified serializationContext, reader, and partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>The new element, or null when the tag is neither this class's nor a derived class's.</returns>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateInstance"/>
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
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag lookup is built on first use and kept until Reset.
					if (this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo domainClass = null;
					if (this.derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ConfigurationSectionSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates an instance of ConfigurationSection; Read then sets the properties present in the file.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>The new element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new ConfigurationSection(partition);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSection.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationSection!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendant in descendants)
				{
					// Abstract classes are never instantiated from XML, so they get no entry.
					if (!descendant.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (dcSerializer != null)
						{
							string xmlTagName = dcSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, descendant);
							}
						}
					}
				}
			}
		}

		#endregion

		#region TryCreateMonikerInstance

		/// <summary>
		/// Attempts to create a moniker from the element the reader is on.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>A Moniker, or null when the tag is no moniker tag of this class or a derived class.</returns>
		/// <seealso cref="Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateMonikerInstance"/>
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

			Moniker instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ConfigurationSectionSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Creates a moniker to a ConfigurationSection from the name attribute; it is resolved once the whole
		/// file is read.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId.</param>
		/// <param name="partition">A Partition.</param>
		/// <returns>A Moniker, or null when the name is missing.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerAsString))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relationshipSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			Moniker myMoniker = relationshipSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, ConfigurationSection.DomainClassId, monikerAsString, partition.Store);
			// Location, line and column let an unresolved reference be reported at its place.
			myMoniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				myMoniker.Line = lineInfo.LineNumber;
				myMoniker.Column = lineInfo.LinePosition;
			}
			return myMoniker;
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ConfigurationSection.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ConfigurationSection!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootDomainClass.AllDescendants;
			if (descendants != null)
			{
				// Abstract descendants are kept: a reference names an element without creating one.
				foreach (DomainClassInfo descendant in descendants)
				{
					DomainClassXmlSerializer dcSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (dcSerializer != null)
					{
						string xmlTagName = dcSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(xmlTagName));
							this.derivedClassMonikers.Add(xmlTagName, descendant);
						}
					}
				}
			}
		}

		#endregion

		#region Write

		/// <summary>
		/// Writes the properties of ConfigurationSection as attributes, after those of the base classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			ConfigurationSection configurationSection = element as ConfigurationSection;
			Debug.Assert(configurationSection != null, "Expecting an instance of ConfigurationSection");
			if (!serializationContext.Result.Failed)
			{
				ConfigurationSectionCodeGenOptions propertyValue = configurationSection.CodeGenOptions;
				string propertyValueAsString = SerializationUtilities.GetString<ConfigurationSectionCodeGenOptions>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "Singleton, XmlnsProperty" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "Singleton, XmlnsProperty") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "codeGenOptions", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationSection.XmlSectionName;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "xmlSectionName", propertyValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				ProtectionProviders propertyValue = configurationSection.ProtectionProvider;
				string propertyValueAsString = SerializationUtilities.GetString<ProtectionProviders>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default "DataProtectionConfigurationProvider" is left out unless the context asks for defaults.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "DataProtectionConfigurationProvider") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "protectionProvider", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = configurationSection.CustomProtectionProvider;
				if (!serializationContext.Result.Failed)
				{
					// An empty value is left out; reading leaves the property at its default.
					if (!string.IsNullOrEmpty(propertyValue))
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "customProtectionProvider", propertyValue);
				}
			}
		}

		#endregion
	}
}
