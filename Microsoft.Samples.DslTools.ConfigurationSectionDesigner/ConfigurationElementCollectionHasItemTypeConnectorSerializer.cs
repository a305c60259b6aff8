#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	#region ConfigurationElementCollectionHasItemTypeConnectorSerializer
	
	/// <summary>
	/// The XmlSerializer class for ConfigurationElementCollectionHasItemTypeConnector.
	/// </summary>
	public class ConfigurationElementCollectionHasItemTypeConnectorSerializer : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShapeSerializer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationElementCollectionHasItemTypeConnectorSerializer()
		{}

		/// <summary>
		/// The tag name of the generated element.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get		{ return "configurationElementCollectionHasItemTypeConnector"; }
		}

		/// <summary>
		/// The tag name of the moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get		{ return ""; }
		}

		/// <summary>
		/// The moniker name of the Id property element.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get		{ return ""; }
		}

		Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Reads an element of type ConfigurationElementCollectionHasItemTypeConnector from the stream.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext to use.</param>
		/// <param name="element">The in-memory element we are reading into.</param>
		/// <param name="reader">Xml stream to read from.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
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
			if(reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			#endregion

			
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			if(!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
			  	// Children are read while the reader is on element nodes. An unexpected element is
			  	// reported and skipped, and the Skip after the loop always moves past this
			  	// connector's end.
			  	while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					base.ReadElements(serializationContext, element, reader);
				
					// Each child element should have consumed the full element, which means
					// we should still be on an element node here.  If not, give a warning and
					// recover by skipping the current node.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}

		
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Creates an instance of a derived class of ConfigurationElementCollectionHasItemTypeConnector, if derived from ConfigurationElementCollectionHasItemTypeConnector, else null.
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
			// This follows the same routing as the group shape: the exact tag is created directly,
			// and other tags are resolved through the lazily built table of concrete descendants.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;
			
				if (string.Compare(xmlTagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					DomainClassInfo domainClass = null;
					if (this.derivedClasses.TryGetValue(xmlTagName, out domainClass) && domainClass != null)
					{
						ConfigurationElementCollectionHasItemTypeConnectorSerializer suitableDerivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationElementCollectionHasItemTypeConnectorSerializer;
						newElement = suitableDerivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Creates an instance of ConfigurationElementCollectionHasItemTypeConnector.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">Partition to create new element in.</param>
		/// <returns>The new instance, or null if no instance could be created.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{ 
			// No Id is read from the file for a connector. The new instance gets whatever identity
			// the partition gives it.
			return new ConfigurationElementCollectionHasItemTypeConnector(partition);
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(ConfigurationElementCollectionHasItemTypeConnector.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClassDescendants = baseClass.AllDescendants;
			if (derivedDomainClassDescendants != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in derivedDomainClassDescendants)
				{
					Type derivedDomainClassImplementationClass = derivedDomainClassInfo.ImplementationClass;
					// Abstract descendants are skipped, and a duplicate tag name among descendants
					// makes Dictionary.Add throw.
					if (!derivedDomainClassImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer suitableDerivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
						if (suitableDerivedSerializer != null)
						{
							string derivedXmlTagName = suitableDerivedSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(derivedXmlTagName))
							{
								this.derivedClasses.Add(derivedXmlTagName, derivedDomainClassInfo);
							}
						}
					}
				}
			}
		}

		Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Creates a moniker element for moniker of type ConfigurationElementCollectionHasItemTypeConnector, or of a derived element.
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
			
				// MonikerTagName is empty here, so a named element tag never matches it and always
				// goes to the descendant moniker table.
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
						ConfigurationElementCollectionHasItemTypeConnectorSerializer suitableDerivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ConfigurationElementCollectionHasItemTypeConnectorSerializer;
						newMoniker = suitableDerivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}

		/// <summary>
		/// Creates a moniker element for moniker of type ConfigurationElementCollectionHasItemTypeConnector.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">SourceRolePlayer of serializing relationship.</param>
		/// <param name="relDomainClassId">Domain class Id of serializing relationship.</param>
		/// <param name="partition">Partition to create new monikser in.</param>
		/// <returns>A new instance of the moniker, or null.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Connectors cannot be referenced by moniker, so creating one from XML throws
			// NotSupportedException.
			throw new NotSupportedException();
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(ConfigurationElementCollectionHasItemTypeConnector.DomainClassId);
			ReadOnlyCollection<DomainClassInfo> derivedDomainClassDescendants = baseClass.AllDescendants;
			if (derivedDomainClassDescendants != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in derivedDomainClassDescendants)
				{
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
			// Nothing is written for a connector moniker. A message is reported to the
			// serialization context instead.
			Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ConfigurationElementCollectionHasItemTypeConnector");
		}
		
		/// <summary>
		/// Write out an element of type ConfigurationElementCollectionHasItemTypeConnector.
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
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
            
			// Unlike the group shape, no Id attribute is written for the connector, which matches
			// CreateInstance not reading one.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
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
			
			ConfigurationElementCollectionHasItemTypeConnector elementAsConfigurationElementCollectionHasItemTypeConnector = element as ConfigurationElementCollectionHasItemTypeConnector;
			// Moniker of embedding element.
			
			ModelElement currentElement = DomainClassInfo.FindEmbeddingElement(elementAsConfigurationElementCollectionHasItemTypeConnector);
			
			// A connector's qualified name is taken from the element that embeds it. When it has
			// no embedding element, the name is an empty string.
			if (currentElement != null)
			{
				DomainClassXmlSerializer currentElementSerializer = directory.GetSerializer(currentElement.GetDomainClass().Id);
				return currentElementSerializer.CalculateQualifiedName(directory, currentElement);
			}
			
			return "";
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
			
			ConfigurationElementCollectionHasItemTypeConnector elementAsConfigurationElementCollectionHasItemTypeConnector = element as ConfigurationElementCollectionHasItemTypeConnector;
			// Moniker of embedding element.
			
			ModelElement currentElement = DomainClassInfo.FindEmbeddingElement(elementAsConfigurationElementCollectionHasItemTypeConnector);
			
			// The qualifier is likewise borrowed from the embedding element's serializer, giving
			// an empty string when the connector is not embedded.
			if (currentElement != null)
			{
				DomainClassXmlSerializer currentElementSerializer = directory.GetSerializer(currentElement.GetDomainClass().Id);
				return currentElementSerializer.GetMonikerQualifier(directory, currentElement);
			}
			
			return "";
		}
	}
	#endregion
}
#pragma warning restore 1591
