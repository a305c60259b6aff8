using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Serializer for the abstract BaseConfigurationType: it never reads or writes a whole
	/// element itself, but dispatches by XML tag to the serializer of a concrete derived class,
	/// and reads and writes what every configuration type shares: the "inheritanceModifier" and
	/// "accessModifier" attributes and the "baseClass" child holding the moniker of the base
	/// class.
	/// </summary>
	public class BaseConfigurationTypeSerializer : TypeBaseSerializer
	{
		#region Constructor

		/// <summary>
		/// BaseConfigurationTypeSerializer Constructor
		/// </summary>
		public BaseConfigurationTypeSerializer()
			: base()
		{
		}

		#endregion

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
		/// Empty, so no element tag maps to BaseConfigurationType itself.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Empty: BaseConfigurationType has no moniker form of its own.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Empty: BaseConfigurationType has no moniker form of its own.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		#endregion

		#region Read

		/// <summary>
		/// Reads "inheritanceModifier" and "accessModifier" after the name and namespace read by
		/// the base class. A value that does not convert is reported and ignored.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			BaseConfigurationType baseConfigurationType = element as BaseConfigurationType;
			Debug.Assert(baseConfigurationType != null, "Expecting an instance of BaseConfigurationType");

			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "inheritanceModifier");
				if (valueAsString != null)
				{
					InheritanceModifiers value;
					if (SerializationUtilities.TryGetValue<InheritanceModifiers>(serializationContext, valueAsString, out value))
					{
						baseConfigurationType.InheritanceModifier = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "inheritanceModifier", typeof(InheritanceModifiers), valueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueAsString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "accessModifier");
				if (valueAsString != null)
				{
					AccessModifiers value;
					if (SerializationUtilities.TryGetValue<AccessModifiers>(serializationContext, valueAsString, out value))
					{
						baseConfigurationType.AccessModifier = value;
					}
					else
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "accessModifier", typeof(AccessModifiers), valueAsString);
					}
				}
			}
		}

		/// <summary>
		/// Reads the "baseClass" child. It is read before the children of the derived classes,
		/// which is the order WriteElements writes them in.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			BaseConfigurationType baseConfigurationType = element as BaseConfigurationType;
			Debug.Assert(baseConfigurationType != null, "Expecting an instance of BaseConfigurationType!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, baseConfigurationType, reader);
		}

		private static void ReadChildElements(SerializationContext serializationContext, BaseConfigurationType element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Any other child is left in place for the derived serializer or for Read to
				// report.
				if (string.Compare(reader.LocalName, "baseClass", StringComparison.CurrentCulture) == 0)
				{
					// An empty "baseClass" carries no link and is only stepped over.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.SkipToFirstChild(reader);
						ReadBaseConfigurationTypeHasBaseClassInstance(serializationContext, element, reader);
						// Moves past the closing "baseClass" tag.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Reads one BaseConfigurationTypeHasBaseClass link: the short form is a moniker of the
		/// base class, the full form is the relationship element itself.
		/// </summary>
		private static void ReadBaseConfigurationTypeHasBaseClassInstance(SerializationContext serializationContext, BaseConfigurationType element, XmlReader reader)
		{
			// A type has at most one base class; content for a second one is skipped.
			if (DomainRoleInfo.GetElementLinks<BaseConfigurationTypeHasBaseClass>(element, BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Short form: a moniker of the base class, resolved once the whole file is read.
				DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(BaseConfigurationType.DomainClassId);
				Debug.Assert(monikerSerializer != null, "Cannot find serializer for BaseConfigurationType!");
				Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, BaseConfigurationTypeHasBaseClass.DomainClassId, element.Partition);
				if (moniker != null)
				{
					new BaseConfigurationTypeHasBaseClass(element.Partition, new RoleAssignment[] { new RoleAssignment(BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId, element), new RoleAssignment(BaseConfigurationTypeHasBaseClass.TargetBaseConfigurationTypeDomainRoleId, moniker) });
					SerializationUtilities.Skip(reader);
					return;
				}

				// Full form: the relationship element, expected only for derived link classes.
				Type expectedRelationshipType = typeof(BaseConfigurationTypeHasBaseClass);
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(BaseConfigurationTypeHasBaseClass.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for BaseConfigurationTypeHasBaseClass!");
				BaseConfigurationTypeHasBaseClass relInstance = relationshipSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as BaseConfigurationTypeHasBaseClass;
				if (relInstance != null)
				{
					if (relInstance.GetType() == expectedRelationshipType)
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, expectedRelationshipType);
					}
					DomainRoleInfo.SetRolePlayer(relInstance, BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId, element);
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(relInstance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + relInstance.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, relInstance, reader);
					return;
				}

				// Neither a moniker nor a relationship: skipped, and the next sibling is tried.
				SerializationUtilities.Skip(reader);
			}
		}

		#endregion

		#region TryCreateInstance, TryCreateMonikerInstance

		/// <summary>
		/// Returns null when the reader is not on an element, the result has already failed, or
		/// the tag belongs to no concrete class derived from BaseConfigurationType.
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
					BaseConfigurationTypeSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as BaseConfigurationTypeSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		/// <summary>
		/// Maps the XML tag of each concrete descendant of BaseConfigurationType to its class info.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(BaseConfigurationType.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for BaseConfigurationType!");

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
		/// Same dispatch as TryCreateInstance, keyed by moniker tag, for references to a
		/// configuration type (base classes, comment subjects).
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
				// An unknown moniker tag yields null, so the caller can try the full form.
				if (this.derivedClassMonikers.TryGetValue(tag, out derivedClass) && derivedClass != null)
				{
					BaseConfigurationTypeSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as BaseConfigurationTypeSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
					monikerToResolve = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return monikerToResolve;
		}

		/// <summary>
		/// Abstract descendants are kept here, because a reference may name any configuration
		/// type without creating an instance.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(BaseConfigurationType.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for BaseConfigurationType!");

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
		/// BaseConfigurationType itself is never written as a moniker; the call is reported
		/// through the serialization result.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "BaseConfigurationType");
		}

		/// <summary>
		/// Writes "inheritanceModifier" and "accessModifier" after the name and namespace written
		/// by the base class; a default value is left out unless the context asks for defaults.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			BaseConfigurationType baseConfigurationType = element as BaseConfigurationType;
			Debug.Assert(baseConfigurationType != null, "Expecting an instance of BaseConfigurationType");

			if (!serializationContext.Result.Failed)
			{
				InheritanceModifiers propertyValue = baseConfigurationType.InheritanceModifier;
				string propertyValueAsString = SerializationUtilities.GetString<InheritanceModifiers>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "None") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "inheritanceModifier", propertyValueAsString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				AccessModifiers propertyValue = baseConfigurationType.AccessModifier;
				string propertyValueAsString = SerializationUtilities.GetString<AccessModifiers>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propertyValueAsString, "Public") != 0)
					{
						ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "accessModifier", propertyValueAsString);
					}
				}
			}
		}

		/// <summary>
		/// Writes the "baseClass" child before the children of the derived classes.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			BaseConfigurationType baseConfigurationType = element as BaseConfigurationType;
			Debug.Assert(baseConfigurationType != null, "Expecting an instance of BaseConfigurationType!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, baseConfigurationType, writer);
		}

		private static void WriteChildElements(SerializationContext serializationContext, BaseConfigurationType element, XmlWriter writer)
		{
			// At most one base class link is written, which matches the single link read back.
			ReadOnlyCollection<BaseConfigurationTypeHasBaseClass> links = DomainRoleInfo.GetElementLinks<BaseConfigurationTypeHasBaseClass>(element, BaseConfigurationTypeHasBaseClass.SourceBaseConfigurationTypeDomainRoleId);
			if (!serializationContext.Result.Failed && links.Count > 0)
			{
				BaseConfigurationTypeHasBaseClass link = links[0];
				DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(BaseConfigurationTypeHasBaseClass.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relationshipSerializer != null, "Cannot find serializer for BaseConfigurationTypeHasBaseClass!");
				writer.WriteStartElement("baseClass");

				// A derived link class is written in full so its own data is kept; the plain
				// link is written as the moniker of the base class.
				if (link.GetType() != typeof(BaseConfigurationTypeHasBaseClass))
				{
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					linkSerializer.Write(serializationContext, link, writer);
				}
				else
				{
					ModelElement target = link.TargetBaseConfigurationType;
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					Debug.Assert(targetSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
					targetSerializer.WriteMoniker(serializationContext, target, writer, element, relationshipSerializer);
				}
				writer.WriteEndElement();
			}
		}

		#endregion
	}
}
