#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionShapeSerializer
	
	/// <summary>
	/// The XmlSerializer class for ConfigurationSectionShape.
	/// </summary>
	public class ConfigurationSectionShapeSerializer : ConfigurationElementShapeSerializer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationSectionShapeSerializer()
		{}

		/// <summary>
		/// The tag name of the generated element.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get		{ return "configurationSectionShape"; }
		}

		/// <summary>
		/// The tag name of the moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get		{ return "configurationSectionShapeMoniker"; }
		}

		/// <summary>
		/// The moniker name of the Id property element.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get		{ return "Id"; }
		}

		Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Reads an element of type ConfigurationSectionShape from the stream.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext to use.</param>
		/// <param name="element">The in-memory element we are reading into.</param>
		/// <param name="reader">Xml stream to read from.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Preconditions
			// The null checks come before any reading, so a missing argument throws before the
			// reader moves.
			if(serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if(element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if(reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			#endregion

			
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// An empty element such as <configurationSectionShape Id="..."/> has no end tag
			// and no children, so child reading is skipped entirely. Once an error is recorded in
			// Result, nothing more is read and the final Skip still moves past the element.
			if(!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
				// Children are processed only while the reader sits on an element node. The loop
				// ends when the reader reaches the end tag, hits end of file, or meets any
				// non-element node, and it stops early if a child reports a failure.
				while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					// The base reader consumes the child elements it recognises. If it leaves the
					// reader on the same or another element, the check below treats that element
					// as unknown.
					base.ReadElements(serializationContext, element, reader);
				
					// Each child element should have consumed the full element, which means
					// we should still be on an element node here.  If not, give a warning and
					// recover by skipping the current node.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// The unknown element is reported as a warning and then skipped whole, so
						// one unexpected child does not stop the rest of the shape from loading.
						ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

		
			// This always runs, whether or not the element had children, so the reader ends past
			// this element's end tag and the caller continues at the next sibling. If it were
			// removed, the caller would see this element's closing node again.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Creates an instance of a derived class of ConfigurationSectionShape, if derived from ConfigurationSectionShape, else null.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">Partition to create new element in.</param>
		/// <returns>The new instance, or null if no instance could be created.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Preconditions
			if(serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if(reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if(partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion

			ModelElement newElement = null;
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;
			
				// The exact tag of this class is handled directly. Any other tag is looked up
				// among the concrete descendant classes, so a file written for a subclass still
				// loads through this serializer.
				if (string.Compare(xmlTagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag table is built lazily on first need and then kept on this serializer
					// instance, so later calls reuse it without walking the class hierarchy again.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo domainClass = null;
					// A tag that matches neither this class nor any descendant leaves newElement
					// null. That tells the caller this serializer does not handle the element.
					if (this.derivedClasses.TryGetValue(xmlTagName, out domainClass) && domainClass != null)
					{
						ConfigurationSectionShapeSerializer suitableDerivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionShapeSerializer;
						newElement = suitableDerivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Creates an instance of ConfigurationSectionShape.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">Partition to create new element in.</param>
		/// <returns>The new instance, or null if no instance could be created.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{ 
			string id = reader.GetAttribute("Id");
			try
			{
				Guid idFromFile;
			
				// A missing or empty Id does not fail the load. A fresh Guid is made and the
				// substitution is reported, so the shape still gets a unique identity. Links in
				// the file that pointed at the old Id cannot resolve to this new one.
				if (String.IsNullOrEmpty(id))
				{
					idFromFile = Guid.NewGuid();
            		
					ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idFromFile);
				}
				else
				{
					// The Guid constructor accepts several text layouts, such as plain hex,
					// hyphenated, or wrapped in braces or parentheses. Text that fits none of them
					// throws FormatException, which is reported below, and no element is created.
					idFromFile = new Guid(id);
				}
			
				// The Id read from the file is passed as the element's identity at construction
				// time, so monikers written elsewhere in the file with the same Id resolve to this
				// shape.
				return new ConfigurationSectionShape(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, idFromFile));
			}
			catch(global::System.ArgumentNullException)
			{
				ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), id);
				// Returning null means no shape is created for this element. The invalid value has
				// already been reported through the serialization messages.
				return null;
			}
			catch(global::System.FormatException)
			{
				ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), id);
				return null;
			}
			catch(global::System.OverflowException)
			{
				ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), id);
				return null;
			}
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Keys are compared with the current culture, which matches the string.Compare used
			// when the incoming tag is checked against this class's own tag.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(ConfigurationSectionShape.DomainClassId);
			// AllDescendants covers the whole subtree below this class, not only its direct
			// subclasses.
			ReadOnlyCollection<DomainClassInfo> derivedDomainClassDescendants = baseClass.AllDescendants;
			if (derivedDomainClassDescendants != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in derivedDomainClassDescendants)
				{
					Type derivedDomainClassImplementationClass = derivedDomainClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!derivedDomainClassImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer suitableDerivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
						if (suitableDerivedSerializer != null)
						{
							string derivedXmlTagName = suitableDerivedSerializer.XmlTagName;
							// Descendants whose serializer gives no tag name are not added, so an
							// empty tag never becomes a lookup key.
							if (!String.IsNullOrEmpty(derivedXmlTagName))
							{
								// Dictionary.Add throws if two descendants report the same tag
								// name, so each concrete descendant must use a distinct tag.
								this.derivedClasses.Add(derivedXmlTagName, derivedDomainClassInfo);
							}
						}
					}
				}
			}
		}

		Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Creates a moniker element for moniker of type ConfigurationSectionShape, or of a derived element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Reader.</param>
		/// <param name="sourceRolePlayer">SourceRolePlayer of serializing relationship.</param>
		/// <param name="relDomainClassId">Domain class Id of serializing relationship.</param>
		/// <param name="partition">Partition to create new monikser in.</param>
		/// <returns>A new instance of the moniker, or null.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Preconditions
			if(serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if(reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			if(sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if(partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion
			
			Moniker newMoniker = null;
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;
			
				// Moniker elements use a tag separate from the element tag. Only a tag equal to
				// MonikerTagName is handled here; other tags go to the descendant moniker table.
				if (string.Compare(xmlTagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(xmlTagName, out domainClass) && domainClass != null)
					{
						ConfigurationSectionShapeSerializer suitableDerivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationSectionShapeSerializer;
						newMoniker = suitableDerivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}

		/// <summary>
		/// Creates a moniker element for moniker of type ConfigurationSectionShape.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">SourceRolePlayer of serializing relationship.</param>
		/// <param name="relDomainClassId">Domain class Id of serializing relationship.</param>
		/// <param name="partition">Partition to create new monikser in.</param>
		/// <returns>A new instance of the moniker, or null.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string id = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// The moniker tag was found but its Id attribute is missing or empty. This is
			// reported, and no moniker is made, so the reference stays unresolved.
			if (string.IsNullOrEmpty(id))
			{
				ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			
			try
			{
				Guid parsedId = new Guid(id);
				// Get it back from guid, since it could be in registry format.
				id = parsedId.ToString("D", CultureInfo.CurrentCulture);
				// The key combines the normalised Id, the relationship class and this shape's
				// class. Because the Id is formatted the same way when written, references written
				// in another Guid layout still match.
				Moniker newMoniker = new Moniker(new MonikerKey(id, relDomainClassId, ConfigurationSectionShape.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are recorded on the moniker so that a reference that
				// fails to resolve later can be reported at its place in the file.
				newMoniker.Location = serializationContext.Location;
				// Line information exists only when the reader implements IXmlLineInfo. Without
				// it, the moniker keeps no position.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}
				return newMoniker;
			}
			catch(global::System.FormatException)
			{
				ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), id);
				return null;
			}
			catch(global::System.OverflowException)
			{
				ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), id);
				return null;
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(ConfigurationSectionShape.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClassDescendants = baseClass.AllDescendants;
			if (derivedDomainClassDescendants != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in derivedDomainClassDescendants)
				{
					// Unlike the element table, abstract descendants are kept here. A moniker only
					// names an existing element and never creates one.
					DomainClassXmlSerializer suitableDerivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
					if (suitableDerivedSerializer != null)
					{
						string derivedMonikerTagName = suitableDerivedSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(derivedMonikerTagName))
						{
							this.derivedClassMonikers.Add(derivedMonikerTagName, derivedDomainClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the moniker element for this element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="sourceRolePlayer">SourceRolePlayer of serializing relationship.</param>
		/// <param name="relSerializer">Serializing relationship.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			#region Preconditions
			if(serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if(element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if(writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			if(sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			if(relSerializer == null)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}
			#endregion

			// A moniker written here holds the shape's Id as a hyphenated Guid, the same form that
			// CreateMonikerInstance normalises to when reading.
			string id = CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, id);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Write out an element of type ConfigurationSectionShape.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			#region Preconditions
			if(serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			if(element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			if(writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			#endregion
			
			// The target namespace is applied only when root settings give a non-empty namespace.
			// Otherwise the element is written with no namespace.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, 
											 rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName); 
			}
			
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				// Version.ToString(4) writes all four parts, for example 1.0.0.0. It throws if the
				// version defines fewer than four parts.
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
            
			// Id is written before the other attributes and in the "D" form, for example
			// 3f2504e0-4f89-11d3-9a0c-0305e82c3301, which CreateInstance parses back.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Child elements are written only if writing the attributes raised no error. The end
			// tag is still written, so the XML stays well formed.
			if(!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
	
		/// <summary>
		/// Calculates the qualified name of the element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element.</param>
		/// <returns>Qualified name of element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Preconditions
			if(directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if(element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion
			
			ConfigurationSectionShape elementAsConfigurationSectionShape = element as ConfigurationSectionShape;
			// The qualified name of a section shape is only its Id. GetMonikerQualifier returns an
			// empty string, so no further prefix is added.
			return elementAsConfigurationSectionShape.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Gets the qualifier for the element for its moniker.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element.</param>
		/// <returns>Qualifier for the element for its moniker.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Preconditions
			if(directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			if(element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion
			
			// No qualifier is used, because the Guid Id alone identifies the shape.
			return "";
		}
	}
	#endregion
}
#pragma warning restore 1591
