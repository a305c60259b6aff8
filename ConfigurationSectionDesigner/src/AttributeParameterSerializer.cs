using Microsoft.VisualStudio.Modeling;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel.Design;
using System.Xml;
namespace ConfigurationSectionDesigner
{
	#region Serializer

	#region AttributeParameterSerializer

	/// <summary>
	/// Serializer AttributeParameterSerializer for DomainClass AttributeParameter.
	/// </summary>
	public class AttributeParameterSerializer : DomainClassXmlSerializer
	{
		/// <summary>
		/// Maps each concrete derived class's element tag to its class info; null until first
		/// needed.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps each derived class's moniker tag to its class info; null until first needed.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
	
		#region Constructor, Reset

		/// <summary>
		/// AttributeParameterSerializer Constructor
		/// </summary>
		public AttributeParameterSerializer()
			: base()
		{
		}

		/// <summary>
		/// Get ready to read for another model.
		/// </summary>
		public override void Reset()
		{
			base.Reset();		
			// Both tables are dropped here so that the next model builds them again from its own
			// domain data directory.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion // Constructor, Reset

		#region Abstract properties

		/// <summary>
		/// Domain class XmlTag accessor.
		/// </summary> 
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return @"parameter"; }
		}

		/// <summary>
		/// Domain class MonikerXmlTag accessor.
		/// </summary> 
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return @"parameterMoniker"; }
		}

		/// <summary>
		/// Domain class MonikerAttributeName accessor.
		/// </summary> 
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return @"name"; }
		}

		#endregion // Abstract methods

		#region ReadXml

		/// <summary>
		/// Called to read XML attribute/elements into instance of domain class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to read into.</param>
		/// <param name="reader">XmlReader to read attributes/elements from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			
			// Attributes must be read before the reader moves into the children, because the
			// reader then leaves the start tag.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				// A self-closing element has no children to visit; SkipToFirstChild is applied
				// only to elements that have content.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The loop hands each child to ReadElements first; any child still sitting at
					// the reader afterwards was not consumed and is reported as unexpected, then
					// skipped so the loop can advance.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader); 
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// This final Skip moves the reader past the end of this element whether or not reading
			// failed, so the caller resumes at the next sibling.
			SerializationUtilities.Skip(reader);
		}

		#region ReadPropertiesFromAttributes, ReadElements

		/// <summary>
		/// Called by Read() to read XML attributes under an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Parent element to read attributes from.</param>
		/// <param name="reader">XmlReader to read attributes from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			AttributeParameter instanceOfAttributeParameter = element as AttributeParameter;
			Debug.Assert(instanceOfAttributeParameter != null, "Expecting an instance of AttributeParameter");
			
			if (!serializationContext.Result.Failed)
			{
				string attrValue_Name = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, @"name");
				if (attrValue_Name != null)
				{
					string value;
					// A value that cannot be converted is reported and ignored, and the earlier
					// Name is kept rather than failing the whole load.
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attrValue_Name, out value))
					{
						instanceOfAttributeParameter.Name = value;
					}
					else 
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"name", typeof(string), attrValue_Name);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				string attrValue_Value = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, @"value");
				if (attrValue_Value != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attrValue_Value, out value))
					{
						instanceOfAttributeParameter.Value = value;
					}
					else 
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"value", typeof(string), attrValue_Value);
					}
				}
			}
		}
		
		/// <summary>
		/// Called by Read() to read XML elements under an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Parent element to read child elements from.</param>
		/// <param name="reader">XmlReader to read child elements from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		#endregion // ReadPropertiesFromAttributes, ReadElements

		#endregion // ReadXml

		#region TryCreateInstance, CreateInstance

		/// <summary>
		/// Called to begin monitoring for an XML element and instantiating an instance of the
		/// corresponding domain class only when an XML element tag name corresponds to
		/// DomainClassXmlTag or any one of its derived classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader only to test IsElementAcceptable().</param>
		/// <param name="partition">Partition to create instance in.</param>
		/// <returns>ModelElement if created and set to right domain class type; null otherwise</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			
			ModelElement modelElem = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string currNodeName = reader.LocalName;
				// An exact match against this class's own tag is tried first; any other tag is
				// looked up among the concrete derived classes.
				if (0 == string.Compare(currNodeName, this.XmlTagName, StringComparison.CurrentCulture))
				{
					modelElem = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on first use and stays cached until Reset
					// clears it.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
	
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// A tag found in neither place yields null, which tells the caller that this
					// serializer does not accept the element.
					if (this.derivedClasses.TryGetValue(currNodeName, out derivedClass) && derivedClass != null)
					{
						AttributeParameterSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as AttributeParameterSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						modelElem = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return modelElem;
		}

		/// <summary>
		/// Called to create an instance of the corresponding domain class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader only to test IsElementAcceptable().</param>
		/// <param name="partition">Partition to create instance in.</param>
		/// <returns>ModelElement if created and set to right domain class type; null otherwise</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new AttributeParameter(partition);
		}
	
		#endregion // TryCreateInstance, CreateInstance

		#region Derived classes lookup table construction

		/// <summary>
		/// Constructs a Dictionary (hash table) with keys being possible tag names in XML element and 
		/// values being the corresponding DomainClassInfo objects. This dictionary will be then used in TryCreateInstance().
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Keys compare by current culture, the same comparison TryCreateInstance uses for its
			// own tag, so both paths agree on what counts as a match.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo domainClassInfoForBase = domainDataDirectory.GetDomainClass(AttributeParameter.DomainClassId);
			Debug.Assert(domainClassInfoForBase != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClassInfoForBase.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					Type t = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are left out of the
					// creation table; the moniker table below still includes them, since
					// references can name any descendant.
					if (!t.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string tag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tag))
							{
								// Two descendants sharing one tag trip the assertion in debug
								// builds; in release builds Add throws ArgumentException.
								Debug.Assert(!this.derivedClasses.ContainsKey(tag));
								this.derivedClasses.Add(tag, derivedClass);
							}
						}
					}
					else
					{
						// Skipping transient abstract classes!
					}
				}
			}
		}
		#endregion // Derived classes lookup table construction

		#region TryCreateMonikerInstance, CreateMonikerInstance

		/// <summary>
		/// Called to begin monitoring for an XML element and instantiating a moniker instance of the
		/// corresponding relationship type only when an XML element tag name corresponds to
		/// a MonikerXmlTag for a domain class or any one of its derived classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader only to test IsElementAcceptable().</param>
		/// <param name="sourceRolePlayer">Source rolePlayer for the relationship to be monikerized.</param>
		/// <param name="relDomainClassId">Relationship domain class Id.</param>
		/// <param name="partition">Partition to create instance in.</param>
		/// <returns>Moniker if created and set to right domain class type; null otherwise</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			
			Moniker monikerElem = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string currNodeName = reader.LocalName;
				if (0 == string.Compare(currNodeName, this.MonikerTagName, StringComparison.CurrentCulture))
				{
					monikerElem = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
	
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(currNodeName, out derivedClass) && derivedClass != null)
					{
						AttributeParameterSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as AttributeParameterSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						monikerElem = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return monikerElem;
		}

		/// <summary>
		/// Called to create an instance of the corresponding domain class moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader only to test IsElementAcceptable().</param>
		/// <param name="sourceRolePlayer">Source rolePlayer for the relationship to be monikerized.</param>
		/// <param name="relDomainClassId">Relationship domain class Id.</param>
		/// <param name="partition">Partition to create instance in.</param>
		/// <returns>Moniker if created and set to right domain class type; null otherwise</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerValue = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty reference name is reported and yields null, so the caller gets no
			// moniker to resolve.
			if (string.IsNullOrEmpty(monikerValue))
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			// The qualifier for the reference comes from the relationship serializer, using the
			// source role player and this domain class id.
			Moniker monikerElem = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, AttributeParameter.DomainClassId, monikerValue, partition.Store);
			monikerElem.Location = serializationContext.Location;
			// Line and column are recorded only when the reader tracks positions, which lets
			// resolution errors point back into the file.
			IXmlLineInfo lineinfo = reader as IXmlLineInfo;
			if (lineinfo != null)
			{
				monikerElem.Line = lineinfo.LineNumber;
				monikerElem.Column = lineinfo.LinePosition;
			}

			return monikerElem;
		}
		#endregion // TryCreateMonikerInstance, CreateMonikerInstance

		#region Derived class monikers lookup table construction

		/// <summary>
		/// Constructs a Dictionary (hash table) with keys being possible monikers tag names in XML element and 
		/// values being the corresponding DomainClassInfo objects. This dictionary will be then used in TryCreateMonikerInstance().
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo domainClassInfoForBase = domainDataDirectory.GetDomainClass(AttributeParameter.DomainClassId);
			Debug.Assert(domainClassInfoForBase != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClassInfoForBase.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in allDerivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string monikerTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTag))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTag));
							this.derivedClassMonikers.Add(monikerTag, derivedClass);
						}
					}
				}
			}
		}

		#endregion // Derived class monikers lookup table construction

		#region WriteXml

		/// <summary>
		/// Called to write moniker for this domain class element.
		/// Skips of there are no monikers for this domain class or its derived domain classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to read into.</param>
		/// <param name="writer">XmlWriter to write moniker to.</param>
		/// <param name="sourceRolePlayer">Source rolePlayer for the relationship to be monikerized.</param>
		/// <param name="relSerializer">Relationship Xml Serilalizer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");
			
			string monikerValue = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			// Only a debug assertion guards the reference text; a release build writes whatever
			// SerializeReference returns, including an empty value.
			Debug.Assert(!string.IsNullOrEmpty(monikerValue));

			writer.WriteStartElement(this.MonikerTagName);
			// The reference goes into the "name" attribute, matching MonikerAttributeName, which
			// CreateMonikerInstance reads back.
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, @"name", monikerValue);
			writer.WriteEndElement();
		}
	
		/// <summary>
		/// Called to write XML for this element, including XML for all properties
		/// that have serializers signaled.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to read into.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="rootElementSettings">RootElementSettings for the schema, if we are serializing
		/// a root element, null otherwise.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			
			// A namespace is written only for a root element whose settings give a non-empty
			// target namespace; nested parameter elements are written without one.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString(@"dslVersion", rootElementSettings.Version.ToString(4));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only at the root, while elements are written at every level
			// as long as no earlier step has failed.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}			
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		#region WritePropertiesAsAttributes, WriteElements

		/// <summary>
		/// Called to write XML attributes for de-serialized properties of this 
		/// element if there are serializers signaled for any of those
		/// properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to write its properties as attributes.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			AttributeParameter instanceOfAttributeParameter = element as AttributeParameter;
			Debug.Assert(instanceOfAttributeParameter != null, "Expecting an instance of AttributeParameter");

			// Write Name as attribute (not Xml element)
			string str_Name;
			if (!serializationContext.Result.Failed)
			{
				str_Name	= instanceOfAttributeParameter.Name;
				// The second Failed check repeats the outer one; it stays in place so the property
				// read and the write remain separate steps that each check the result.
				if (!serializationContext.Result.Failed)
				{
					// Name is always written, even when null or empty, because it doubles as the
					// moniker attribute that references resolve against.
					ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, @"name", str_Name);
				}
			}
			// Write Value as attribute (not Xml element)
			string str_Value;
			if (!serializationContext.Result.Failed)
			{
				str_Value	= instanceOfAttributeParameter.Value;
				if (!serializationContext.Result.Failed)
				{
					// An empty or null Value writes no "value" attribute at all; on reading, a
					// missing attribute leaves Value unchanged, so empty and null both come back
					// as the element's default.
					if (!string.IsNullOrEmpty(str_Value))
					 ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, @"value", str_Value);
				}
			}
		}
		
		/// <summary>
		/// Called to write XML elements for de-serialized properties and roles of this 
		/// element if there are serializers signaled for any of those.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to write its properties as attributes.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		#endregion // WritePropertiesAsAttributes, WriteElements

		#region CalculateQualifiedName

		/// <summary>
		/// Returns the full Qualified Name for the reference to the supplied domain element.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			AttributeParameter inst = element as AttributeParameter;
			Debug.Assert(inst != null, "Expecting an instance of AttributeParameter!");
			// A null or empty Name is still formatted into the path, so two unnamed parameters
			// under the same attribute produce the same qualified name.
			string name = inst.Name;
			string parentQualifiedName = null;
			ModelElement parentElem	= inst.Attribute;
			if (parentElem != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentElem.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, "Cannot find serializer for " + parentElem.GetDomainClass().Name + "!");
				parentQualifiedName	= parentSerializer.CalculateQualifiedName(directory, parentElem);
			}
			if (string.IsNullOrEmpty(parentQualifiedName))
				return string.Format(CultureInfo.CurrentCulture, "/{0}", new object[] { name });
			else if (SimpleMonikerResolver.IsFullyQualified(parentQualifiedName))
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", new object[] { parentQualifiedName, name });
			else
				return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", new object[] { parentQualifiedName, name });
		}
		#endregion // CalculateQualifiedName

		#region GetMonikerQualifier

		/// <summary>
		/// Returns the moniker qualifier (in this case, parent's qualified name,
		/// excluding this domain class name), for all the references to the supplied domain element.
		/// Used by MonikerizeReference and DemonikerizeReference in DomainRelationshipXmlSerializer.
		/// Returns String.Empty if there is no qualifier for this instance of the domain class.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			AttributeParameter inst = element as AttributeParameter;
			Debug.Assert(inst != null, "Expecting an instance of AttributeParameter!");
			ModelElement parentElem	= inst.Attribute;
			if (parentElem != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(parentElem.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, "Cannot find serializer for " + parentElem.GetDomainClass().Name + "!");
				// The qualifier is taken from the parent attribute, not built from this
				// parameter's name, so every parameter under one attribute shares that attribute's
				// qualifier.
				return parentSerializer.GetMonikerQualifier(directory, parentElem);
			}
			else
			{
				// A parameter with no parent attribute has no qualifier; callers get an empty
				// string, never null.
				return string.Empty;
			}
		}
		#endregion // GetMonikerQualifier

		#endregion // WriteXml
	}
	#endregion // AttributeParameterSerializer

	#endregion // Serializer

}
