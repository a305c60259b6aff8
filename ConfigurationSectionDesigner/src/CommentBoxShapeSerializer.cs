using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Design;
namespace ConfigurationSectionDesigner
{
	#region CommentBoxShape serializer

	/// <summary>
	/// Serializer for CommentBoxShape. It writes the shape's Id, its properties as attributes and
	/// its child elements, and reads them back. The two tag lookup tables are built lazily on first
	/// use and kept until Reset, so each file reads against one consistent pair of tables.
	/// </summary>
	public abstract class CommentBoxShapeSerializerBase : NodeShapeSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		#region Constructor, Reset()

		protected CommentBoxShapeSerializerBase()
		{
		}

		/// <summary>
		/// Reset this instance of the serializer. Clear out any cached information,
		/// including the lookup tables for the derived classes.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			// Dropping the tables makes the next lookup rebuild them from the current domain data
			// directory, instead of reusing tag names cached from an earlier file.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}


		#endregion
		#region Instance tag and identifier names

		/// <summary>
		/// The name for use with this serializer when serializing/deserializing.
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough] get { return @"commentBoxShape"; } }

		public override string MonikerTagName { [DebuggerStepThrough] get { return @"commentBoxShapeMoniker"; } }
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return @"Id"; } }

		#endregion
		#region Read

		/// <summary>
		/// This is the main entrypoint for deserialization of an element. The reader is positioned on the xml element
		/// corresponding to the element to be deserialized.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Attributes are read before any child is visited. If the attribute read fails, the
			// children are never read, and the final Skip below discards them.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

            if (!serializationContext.Result.Failed)
            {
                // Move to the first child element or back to the containing element if this element was self closing
                if (!reader.IsEmptyElement)
                {
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Figure out what domain specific extensions are being serialized (if any).
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
                    // The loop ends on failure, at end of input, or at the first node that is not
                    // an element, such as this element's end tag.
                    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                    {
                        ReadElements(serializationContext, element, reader);
                        // ReadElements can return while still sitting on an element it did not
                        // recognise. Reporting it and skipping it makes sure every pass of the
                        // loop moves forward, so the loop cannot spin forever on the same node.
                        if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                        {
                            ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
            }

			// This runs even when reading failed or the element was empty. It moves the reader
			// past this element's end, so the caller always resumes at the next sibling and not
			// somewhere inside this element.
			SerializationUtilities.Skip(reader);
		}

		protected override void ReadElements(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}


		/// <summary>
		/// This looks up the named derived classes until it finds one with the given tag name; it then asks that serializer to
		/// create the instance. The code is structured so that it tries the tag name
		/// for this class first, then looks up the names for the derived classes.
		/// </summary>
		/// <param name="serializationContext">current serialization context</param>
		/// <param name="reader">must be positioned on a valid element, otherwise ignored</param>
		/// <param name="partition">into which the deserializer is storing information</param>
		/// <returns>can be null, indicating could not be created</returns>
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

            // This returns null when the context has already failed, the input is exhausted, or
            // the tag belongs to neither this class nor a derived class. Callers treat null as
            // "not mine".
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
			
                // If has possibility of YES, then it is this class; (this class can never answer NO)
                // if meaning both Read and Write, write is different as pointed out above, return an instance to be filled in...
                if (String.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    element = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // If yes it's not is the answer, then we need to look at the derived classes...
                    if (this.derivedClasses == null)
                    {
                        // Construct the table of the DomainNames for searching...
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    Debug.Assert(this.derivedClasses != null);

                    // Now look up the tag to see if it is present; hence, this or a derived class is the class we want...
                    DomainClassInfo domainClass = null;
                    // A tag that is missing from the table also yields null here, and no message
                    // is reported at this level.
                    if (this.derivedClasses.TryGetValue(localName, out domainClass) && (domainClass != null))
                    {
                        // we found an derived class that claims the tag, create the instance of that class!!!
                        CommentBoxShapeSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as CommentBoxShapeSerializerBase;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
                        element = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
			return element;
		}
		
		/// <summary>
		/// Asked to create an instance of this object; does NOT check including derived classes; see the comments in code.
		/// Creates instances only for non-abstract classes.
		/// </summary>
		/// <param name="serializationContext">current serialization context</param>
		/// <param name="reader">must be positioned on a valid Xml node though</param>
		/// <param name="partition">which to store the created object</param>
		/// <returns>can be null in the case that it failed</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idStr = reader.GetAttribute(@"Id");
			Guid id;
			try
			{
				// A missing or empty Id does not stop loading. The shape gets a freshly generated
				// Guid and a message is logged, so references to the old identity will not resolve
				// to it.
				if (String.IsNullOrEmpty(idStr) == true)
				{
					id = Guid.NewGuid();
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed Id, unlike a missing one, is reported and makes this method
					// return null. In that case no shape is created for the element.
					id = new Guid(idStr);
				}

				return new CommentBoxShape(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException) { ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idStr); }
			catch (System.FormatException) { ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idStr); }
			catch (System.OverflowException) { ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(Guid), idStr); }

			// caller needs to be prepared to receive a null...
			return null;
		}

		/// <summary>
		/// Compute the domain name look-up table; this is a one-time computation for a gven file, hence is cached in the serializer; see also Reset()
		/// </summary>
		/// <param name="serializationContext">the context from which to find the serializers</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Keys compare with the current culture, the same comparison TryCreateInstance uses.
			// If one of the two changes, the other has to change with it.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(CommentBoxShape.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDomainClassInfoDescendants = domainClassInfo.AllDescendants;
            if (allDomainClassInfoDescendants != null)
            {
                foreach (DomainClassInfo childClass in allDomainClassInfoDescendants)
                {
                    Type implementationClass = childClass.ImplementationClass;
                    // Only want real classes that can be serialized, otherwise just skip it...
                    if (!implementationClass.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childClass.Id);
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            // this is for leaf classes that have no serializers at all...
                            if (string.IsNullOrEmpty(xmlTagName) == false)
                            {
                                // Two descendants that claim the same tag only trip the assert in
                                // debug builds. In other builds, Dictionary.Add throws
                                // ArgumentException.
                                Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
                                this.derivedClasses.Add(xmlTagName, childClass);
                            }
                        }
                    }
                }
            }
        }
		#endregion
		#region ReadMoniker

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
            
			Moniker moniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;

                // if it's anything other than YES, then it is this class; (this class can never answer NO)
                // if meaning both Read and Write, write is different as pointed out above, return an instance to be filled in...
                if (String.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // If yes it's not is the answer, then we need to look at the derived classes...
                    if (this.derivedClassMonikers == null)
                    {
                        // Construct the table of the DomainNames for searching...
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }
                    Debug.Assert(this.derivedClassMonikers != null);

                    // Now look up the tag to see if it is present; hence, this or a derived class is the class we want...
                    DomainClassInfo domainClass = null;
                    if (this.derivedClassMonikers.TryGetValue(localName, out domainClass) && (domainClass != null))
                    {
                        // we found an derived class that claims the tag, create the instance of that class!!!
                        CommentBoxShapeSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as CommentBoxShapeSerializerBase;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }

            return moniker;
        }
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            string attribute = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
            // Without an Id the reference cannot be resolved, so this is reported and no moniker
            // is returned.
            if (string.IsNullOrEmpty(attribute))
            {
                // Mandatory attribute missing - stop the deserialization of this element tree...
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }
            try
            {
                Guid value = new Guid(attribute);
                // The Guid is re-rendered in "D" form so the moniker key matches what
                // CalculateQualifiedName writes. For example, a braced or unhyphenated Guid in the
                // file becomes 32 hex digits grouped 8-4-4-4-12. Without this, the same shape
                // written in two forms would not match.
                attribute = value.ToString("D", CultureInfo.CurrentCulture);
                Moniker moniker = new Moniker(new MonikerKey(attribute, relDomainClassId, CommentBoxShape.DomainClassId, partition.Store), partition.Store);
                // The location, line and column are recorded only so that an unresolved reference
                // can be reported at its place in the file. Line info is available only when the
                // reader implements IXmlLineInfo.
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
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), attribute);
                return null;
            }
            catch (System.OverflowException)
            {
                ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), attribute);
                return null;
            }
        }

		/// <summary>
		/// Compute the domain name look-up table; this is a one-time computation for a gven file, hence is cached in the serializer; see also Reset()
		/// </summary>
		/// <param name="serializationContext">the context from which to find the serializers</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(CommentBoxShape.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            // Unlike the element table, this one does not filter out abstract descendants. A
            // moniker refers to an element that already exists, so nothing is instantiated from
            // the tag itself.
            ReadOnlyCollection<DomainClassInfo> allDomainClassInfoDescendants = domainClassInfo.AllDescendants;
            if (allDomainClassInfoDescendants != null)
            {
                foreach (DomainClassInfo childClass in allDomainClassInfoDescendants)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childClass.Id);
                    if (serializer != null)
                    {
                        string xmlMonikerTagName = serializer.MonikerTagName;
                        // this is for leaf classes that have no serializers at all...
                        if (string.IsNullOrEmpty(xmlMonikerTagName) == false)
                        {
                            Debug.Assert(!this.derivedClassMonikers.ContainsKey(xmlMonikerTagName));
                            this.derivedClassMonikers.Add(xmlMonikerTagName, childClass);
                        }
                    }
                }
            }
        }
        #endregion
		#region Write

		/// <summary>
		/// Write out a reference to one instance of this class, given that the enclosingInstance already has already been written out.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null); // might be true in the case of a problem with serializers
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");

			// The name written here is the value CreateMonikerInstance parses back as a Guid, so
			// both must use the same "D" form.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(string.IsNullOrEmpty(qualifiedName) == false);
            writer.WriteStartElement(this.MonikerTagName);
            ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
            writer.WriteEndElement();
		}


		/// <summary>
		/// Serialize element to the <paramref name="writer"/> using the serializers from within <paramref name="serializationContext"/>.
		/// This method may need to be overridden if the derived element has additional namespaces, etc.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");

			// Only markup the domain model namespaces if being used as the root
			if ((rootElementSettings != null) && (!String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// ToString(4) always writes all four version parts, for example 1.0.0.0.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write the identifier first
			writer.WriteAttributeString(@"Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write out the properties as attributes...
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

            // Extensions are written only when this shape is the root, which mirrors
            // ReadExtensions running at the start of the children on read.
            if (rootElementSettings != null && !serializationContext.Result.Failed)
            {
                // Write the domain extensions that were enabled...
                ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
            }

            // Child elements are skipped once writing has failed, but WriteEndElement still runs,
            // so the XML written so far stays well formed.
            if (!serializationContext.Result.Failed)
            {
                // Write the sub-elements...
                this.WriteElements(serializationContext, element, writer);
            }

			writer.WriteEndElement();
		}

		/// <summary>
		/// Override this method to implement how this element should serialize elements via the passed XML writer
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		#endregion
		#region CalculateQualifiedName / GetMonikerQualifier

		/// <summary>
		/// Override if the qualified name is calculated differently
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			// The cast relies on this serializer receiving only CommentBoxShape instances. With
			// any other element, targetElement is null and the next line throws
			// NullReferenceException.
			CommentBoxShape targetElement = element as CommentBoxShape;
			Debug.Assert(targetElement != null, "Expecting an instance of CommentBoxShape!");
			return targetElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// This method returns a string that is used as the qualifier for this instance of this class.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// No qualifier is needed, because the Guid in the qualified name identifies the shape
			// on its own.
			return String.Empty;
		}

		#endregion
	}
	#endregion // CommentBoxShape serializer

	#region CommentBoxShape Serializer
	public class CommentBoxShapeSerializer : CommentBoxShapeSerializerBase
	{
		public CommentBoxShapeSerializer()
		{
		}
	}
	#endregion // CommentBoxShape Serializer
}
