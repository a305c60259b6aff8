namespace ConfigurationSectionDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	#region CommentsReferenceConfigurationItemsSerializer
	/// <summary>
	/// Serializer CommentsReferenceConfigurationItemsSerializer for relationship CommentsReferenceConfigurationItems.
	/// A Comment writes each of its links in this full form, with the link's Id and the moniker of the
	/// referenced configuration item inside, so that the diagram's CommentLink can refer to the link by its Id.
	/// </summary>
	public class CommentsReferenceConfigurationItemsSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Lookup table from xml tag names to derived domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table from moniker xml tag names to derived domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor, domain class loader, and Reset method
		/// <summary>
		/// CommentsReferenceConfigurationItemsSerializer Constructor
		/// </summary>
		public CommentsReferenceConfigurationItemsSerializer()
			: base()
		{
		}
		
		/// <summary>
		///	Reset any cached values when the serializer directory resets
		/// </summary>
		public override void Reset()
		{
			// The base class clears its own cached state first.
			base.Reset();
			// Clearing both tables forces them to be rebuilt from the directory on next use. This
			// matters because the set of serializers for derived classes may have changed.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}		

		#endregion
	
		/// <summary>
		/// Serializer CommentsReferenceConfigurationItemsSerializer root xml element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "commentsReferenceConfigurationItems"; }
		}
		
		/// <summary>
		/// Serializer CommentsReferenceConfigurationItemsSerializer root xml moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "commentsReferenceConfigurationItemsMoniker"; }
		}

		/// <summary>
		/// Serializer CommentsReferenceConfigurationItemsSerializer moniker attribute name.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}
		
		#region Fixup phase Read
		/// <summary>
		/// Reads element for relationship CommentsReferenceConfigurationItems from XmlReader reader.
		/// CommentsReferenceConfigurationItems : CommentDomainClass discriminator value.
		/// </summary>
		[SuppressMessage("Microsoft.Contracts", "CC1055")]
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
	
			// read property attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// If reading the attributes failed, the children are not read. The element is still
			// skipped at the end of the method.
			if (!serializationContext.Result.Failed)
			{
				// check to see whether the source element is an empty tag </sourceElement>
				// or a complete element <sourceElement></sourceElement> by looking at the
				// next sibling 
				if (!reader.IsEmptyElement)
				{
					// Skip to first child
					SerializationUtilities.SkipToFirstChild(reader);
					
					// read extensions
					ConfigurationSectionDesignerSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// read target role player
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					// read other properties
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						// If ReadElements returns while the reader is still on an element, nothing
						// recognized that element. It is reported and skipped so that the loop
						// always moves forward and cannot spin on the same node.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Failed to read any properties, report error and skip this element
							ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// Dangling relationship, report warning
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "CommentsReferenceConfigurationItems");
				}
			}
			// The element is always skipped at the end, whether reading succeeded, failed or
			// stopped early. This leaves the reader on the node after this relationship, so the
			// caller's loop keeps moving forward.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads target role player elements for relationship CommentsReferenceConfigurationItems.
		/// CommentsReferenceConfigurationItems : CommentDomainClass discriminator value.
		/// </summary>
		[SuppressMessage("Microsoft.Contracts", "CC1055")]
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			
			Moniker targetRoleMoniker = null;
			
			// Lookup starts from the abstract BaseConfigurationType class. TryCreateMonikerInstance on
			// that serializer is expected to also match the moniker tags of its derived classes.
			DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(BaseConfigurationType.DomainClassId);
			Debug.Assert(targetElementSerializer != null, "Cannot find serializer for BaseConfigurationType!");
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The source role player passed in is this link's own Comment, which the Comment
				// being read has set before calling Read. A relative moniker is therefore scoped to
				// that Comment's qualifier.
				targetRoleMoniker = targetElementSerializer.TryCreateMonikerInstance(serializationContext, reader, ((CommentsReferenceConfigurationItems)element).Comment, CommentsReferenceConfigurationItems.DomainClassId, element.Partition);
				
				if (targetRoleMoniker != null)
				{
					// Only the Subject role is set here, by moniker; it is resolved to the
					// configuration item once the whole file has been read.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, CommentsReferenceConfigurationItems.SubjectDomainRoleId, targetRoleMoniker);
					// The moniker element is skipped before breaking, so the property loop in Read
					// starts on the next sibling.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					// Failed to read any properties, report error and skip this element
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			
			// This runs when the loop ended without a target, for example when the only children
			// were unrecognized elements or the parent's end tag was reached. The link is then
			// reported as dangling.
			if (targetRoleMoniker == null)
			{
				// Failed to read target role player, report error
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "CommentsReferenceConfigurationItems");
			}			
		}

		/// <summary>
		/// Readers property attributes for relationship CommentsReferenceConfigurationItems
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// No extra attributes are read for this relationship beyond those handled by the base
			// class.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		
		/// <summary>
		/// Reads elements for relationship CommentsReferenceConfigurationItems.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// No extra sub-elements are read for this relationship beyond those handled by the
			// base class.
			base.ReadElements(serializationContext, element, reader);
		}
		
		
		/// <summary>
		/// Tries to create an instance of domain class CommentsReferenceConfigurationItems
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		/// <returns>Model element</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ownership of modelElement is returned, hence cannot be disposed here.")]
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			
			// Passing false lets the base tag and all derived tags match.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Tries to create and instance of domain class CommentsReferenceConfigurationItems or one of its derived classes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		/// <returns>ElementLink</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ownership of modelElement is returned, hence cannot be disposed here.")]
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			// Passing true allows only subclasses to match, and the result is returned as a link.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		
		/// <summary>
		/// Tries to create an instance of domain class CommentsReferenceConfigurationItems or one of its derived classes
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		/// <param name="derivedTypesOnly">if true, it under create instance of base type, only derived type.</param>
		/// <returns>Model element</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement modelElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// When derivedTypesOnly is true, the base tag never matches here. Only a tag of a
				// concrete subclass can produce an instance, which is what
				// TryCreateDerivedInstance relies on.
				if (!derivedTypesOnly && String.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Current element matches the xml tag name, create an instance
					modelElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Current element does not match, look through all derived classes
					// to see if any of them match the xml tag name
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo derivedType = null;
					// An unknown tag leaves modelElement null, which tells the caller that this
					// element is not a link of this kind.
					if (this.derivedClasses.TryGetValue(tagName, out derivedType) &&
						derivedType != null)
					{
						// Get corresponding serializer, and call it to construct an instance of the derived class
						CommentsReferenceConfigurationItemsSerializer serializer = serializationContext.Directory.GetSerializer(derivedType.Id) as CommentsReferenceConfigurationItemsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedType.Name + "!");
						modelElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return modelElement;
		}

		/// <summary>
		/// Creates an instance of CommentsReferenceConfigurationItems. The instance depends on the type at which the
		/// serializer corresponds to.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		/// <returns>An instance of the type CommentsReferenceConfigurationItems</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{	
			string idString = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// Both a missing and an empty Id attribute take this branch.
				if (String.IsNullOrEmpty(idString))
				{
					// No id attribute specified, create an id, and report warning
					id = Guid.NewGuid();
					// With no Id in the file, a fresh Guid is generated. Each load of the same
					// file then gives the link a different Id, and monikers written against an
					// earlier Id will not resolve.
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Available Id attribute
					id = new Guid(idString);
				}				
				// Both roles start as placeholders. The Subject is filled in by
				// ReadTargetRolePlayer and the Comment by the caller, so the link does not
				// exist half-connected in the store.
				return new CommentsReferenceConfigurationItems(partition, new RoleAssignment[]{RoleAssignment.CreatePlaceholderRoleAssignment(CommentsReferenceConfigurationItems.CommentDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(CommentsReferenceConfigurationItems.SubjectDomainRoleId)}, new PropertyAssignment[]{new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)});
			}
			catch (ArgumentNullException)
			{
				// Every parse failure is reported as an invalid Id value and ends with null. The
				// caller then treats the element as not creatable.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			catch (FormatException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			// Null here means the element was recognized but could not be built.
			return null;
		}
		
		/// <summary>
		/// Builds a dictionary that returns the derived class serializer for a corresponding xml
		/// tag name
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// The table uses the same current-culture comparison as String.Compare in
			// InternalTryCreateInstance, so lookups agree with the direct tag test.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(CommentsReferenceConfigurationItems.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			// If there are no descendants, the table stays empty and only the base tag can match.
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					// Using reflection here to check if the class is abstract
					System.Type implementationClass = descendant.ImplementationClass;
					// Abstract classes are left out because no instance of them can be created
					// from a tag.
					if (implementationClass.IsAbstract)
					{
						// Abstract class
						continue;
					}
					
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						string tagName = serializer.XmlTagName;
						// Descendants whose serializer has no tag name are not added, so their
						// elements can never be matched by tag.
						if (!String.IsNullOrEmpty(tagName))
						{
							// The assert fires only in debug builds. In a release build, two
							// descendants with the same tag make Add throw ArgumentException.
							Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
							this.derivedClasses.Add(tagName, descendant);
						}
					}
				}
			}
		}
		#endregion
		
		#region Fixup phase Write
		
		/// <summary>
		/// Tries to create an instance of domain class CommentsReferenceConfigurationItems from a Xml moniker element
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">Source role player</param>
		/// <param name="relDomainClassId">Relationship DomainClass id</param>
		/// <param name="partition">Partition</param>
		/// <returns>Moniker</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "The method signature is 'fixed' by generated code conventions.")]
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
	
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// Tags are compared with the current culture, matching the comparer of the moniker
				// lookup table.
				if (string.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Current element matches the moniker xml tag name, create an instance
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Current element does not match, look through all derived classes
					// to see if any of them match the xml tag name
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo derivedType = null;
					if (this.derivedClassMonikers.TryGetValue(tagName, out derivedType) &&
						derivedType != null)
					{
						// Get corresponding serializer, and call it to construct an instance of the derived class
						CommentsReferenceConfigurationItemsSerializer serializer = serializationContext.Directory.GetSerializer(derivedType.Id) as CommentsReferenceConfigurationItemsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedType.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		
		/// <summary>
		/// Creates an instance of the type CommentsReferenceConfigurationItems. The instance depends on the type at which the
		/// serializer corresponds to.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">Relationship source role player</param>
		/// <param name="relDomainClassId">Relationship DomainClass id</param>
		/// <param name="partition">Partition</param>
		/// <returns>Instance of the type CommentsReferenceConfigurationItems</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]		
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute is read through the helper, not straight from the reader. This lets
			// the helper apply any custom handling for the source element.
			string idString = ConfigurationSectionDesignerSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (String.IsNullOrEmpty(idString))
			{
				// No id attribute specified, report warning
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				// A missing or empty reference yields no moniker at all, after a warning. The
				// reference is dropped rather than left unresolved.
				return null;
			}
			
			try
			{
				Guid id = new Guid(idString);
				// The parsed Guid is rewritten in "D" form, which is lowercase with hyphens and no
				// braces. For example, a braced or uppercase Guid in the file becomes the same
				// 36-character string that CalculateQualifiedName writes, so the moniker keys
				// match.
				idString = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The key combines the Id string, the relationship class that holds the reference,
				// and this link class. The store resolves it later, during fixup.
				Moniker moniker = new Moniker(new MonikerKey(idString, relDomainClassId, CommentsReferenceConfigurationItems.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are kept only so that an unresolved moniker can be
				// reported against the exact place in the file.
				moniker.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null) 
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				// Unlike CreateInstance, this method does not catch ArgumentNullException, because
				// a null or empty string has already returned above.
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idString);
			}
			catch (OverflowException)
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idString);
			}
			return null;
		}
		
		/// <summary>
		/// Builds a dictionary that returns the derived class serializer for a corresponding xml
		/// tag name
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(CommentsReferenceConfigurationItems.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				// Abstract descendants are not filtered here. A moniker only refers to an existing
				// element and does not create one.
				foreach (DomainClassInfo descendant in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							// As with element tags, a repeated moniker tag fails this assert in
							// debug builds and makes Add throw in release builds.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes a moniker element for CommentsReferenceConfigurationItems.
		/// </summary>
		[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1405", Justification = "This is generated code.")]
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Code to write an external reference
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

			// The reference written is the link's own Id. It has to use the same "D" format as the
			// Id attribute in Write, so that CreateMonikerInstance can match it.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(qualifiedName));
			writer.WriteStartElement(this.MonikerTagName);
			ConfigurationSectionDesignerSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes an xml element for relationship CommentsReferenceConfigurationItems.
		/// CommentsReferenceConfigurationItems : CommentDomainClass discriminator value.
		/// </summary>
		[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1405", Justification = "This is generated code.")]
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The namespace is only written when the link is the root of a document with a
				// target namespace. When the link is nested, it inherits the namespace of its
				// parent.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// Write the extension namespaces
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// Write version
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// write id attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			
			// Attributes have to be written before any child element, so this comes before
			// extensions and the target.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are written only when root settings are given, which is when the link
				// is written as a document root.
				ConfigurationSectionDesignerSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// source and target roles
			CommentsReferenceConfigurationItems elementAsCommentsReferenceConfigurationItems = element as CommentsReferenceConfigurationItems;
			Debug.Assert(elementAsCommentsReferenceConfigurationItems != null, "Expecting an instance of CommentsReferenceConfigurationItems!");

			// target relationship
			ModelElement targetRolePlayer = elementAsCommentsReferenceConfigurationItems.Subject;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
			// The Subject is written as a moniker, nested inside the link element, with this
			// serializer naming it relative to the Comment. This is the first child that
			// ReadTargetRolePlayer expects after the extensions.
			targetSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, elementAsCommentsReferenceConfigurationItems.Comment, this);

			// Sub-elements are skipped once an error has been recorded, but the element is still
			// closed below so that the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes property attributes for relationship CommentsReferenceConfigurationItems
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Only the attributes written by the base class are emitted.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Writes properties that are serialized as sub-elements.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Only the sub-elements written by the base class are emitted.
			base.WriteElements(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Calculates the qualified name of the source model element instance, as it should appear in the xml.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory directory</param>
		/// <param name="element">ModelElement instance</param>
		/// <returns>String representing the qualified name</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			CommentsReferenceConfigurationItems elementAsCommentsReferenceConfigurationItems = element as CommentsReferenceConfigurationItems;
			Debug.Assert(elementAsCommentsReferenceConfigurationItems != null, "Expecting an instance of CommentsReferenceConfigurationItems!");
			
			// The Id in "D" form serves both as the qualified name and as the moniker value.
			return elementAsCommentsReferenceConfigurationItems.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Get the element qualifier from monikers for relationship CommentsReferenceConfigurationItems.
		/// CommentsReferenceConfigurationItems : CommentDomainClass discriminator value.
		/// </summary>
		/// <returns>Empty string</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// Monikers for this link are not scoped by any qualifier, so the Id alone must
			// identify the link within the store.
			return string.Empty;
		}

		#region MonikerizeReference

		/// <summary>
		/// Converts a string moniker to a moniker using either the scope of the current roleplayer or
		/// BaseConfigurationType.
		/// </summary>
		/// <remarks>
		/// Called when external code depends on getting a F.Q. Moniker from moniker.
		/// </remarks>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="sourceElement">A Comment instance for which the monikerString will have context.</param>
		/// <param name="domainClassId">The BaseConfigurationType domain class ID.</param>
		/// <param name="monikerString">A string recognized as either a F.Q. or scoped moniker to a BaseConfigurationType.</param>
		/// <param name="store">Store containing the domain model being serialized.</param>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			// Preconditions
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != sourceElement);
			if (null == sourceElement) {
				throw new ArgumentNullException("sourceElement");
			}
			Debug.Assert(sourceElement is global::ConfigurationSectionDesigner.Comment, "Expecting an instance of Comment!");
			// An empty string is rejected with ArgumentNullException, the same as null.
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString)) {
				throw new ArgumentNullException("monikerString");
			}
			Debug.Assert(null != store);
			if (null == store) {
				throw new ArgumentNullException("store");
			}
			MonikerKey key = null;

			// A fully qualified string is used as is. Any other string is treated as relative to
			// the scope of the Comment.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString)) {
				key = new MonikerKey(monikerString, CommentsReferenceConfigurationItems.DomainClassId, domainClassId, store);
			} else {
				// convert .BaseConfigurationType monikers to Fully Qualified moniker
				DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(null != rolePlayerSerializer, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");

				// The source comment's qualifier supplies the missing scope. This mirrors
				// SerializeReference, which strips the same prefix on save.
				string qualifier = rolePlayerSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);

				// Relative names are rebuilt as "{qualifier}/{name}". For example, qualifier "A"
				// and moniker "B" give the key "A/B".
				key = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), CommentsReferenceConfigurationItems.DomainClassId, domainClassId, store);
			}
			// The moniker is only a key here. It is resolved against the store later, and if it
			// cannot be found the link dangles.
			return new Moniker(key, store);
		}
		#endregion
		#region SerializeReference

		/// <summary>
		/// Returns either a fully qualified moniker or a scoped moniker
		/// to the specified BaseConfigurationType for the specified Comment.  If this
		/// CommentsReferenceConfigurationItems relationship is serialized with an element
		/// and the target is included in the moniker, then even simple indirect relationships
		/// will have monikers.  Monikers are needed to disambiguate different elements.
		/// </summary>
		/// <param name="serializationContext">Context for the serialization process.</param>
		/// <param name="sourceElement">Comment to which we reference.</param>
		/// <param name="targetElement">BaseConfigurationType to which we reference.</param>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			// Preconditions
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) {
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(null != sourceElement);
			if (null == sourceElement) {
				throw new ArgumentNullException("sourceElement");
			}
			Debug.Assert(sourceElement is global::ConfigurationSectionDesigner.Comment, "Expecting an instance of Comment!");
			Debug.Assert(null != targetElement);
			if (null == targetElement) {
				throw new ArgumentNullException("targetElement");
			}
			Debug.Assert(targetElement is BaseConfigurationType, "Expecting an instance of BaseConfigurationType!");

			// find the serializers
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(null != targetSerializer, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");

			// This starts from the target's full name. It is shortened below only when the
			// shortened form can be restored by MonikerizeReference.
			string monikerString = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

			string targetQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// A target with no qualifier is always written in full.
			if (!String.IsNullOrEmpty(targetQualifier)) {
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(null != sourceSerializer, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");

				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The name is shortened only when the comment and item share the same
				// qualifier. This is the scope MonikerizeReference prefixes when reading back.
				if (string.Compare(targetQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0) {
					// Substring assumes the full name begins with the qualifier and "/". For
					// example, qualifier "A" and name "A/B" give "B".
					Debug.Assert(monikerString.StartsWith(targetQualifier + "/", StringComparison.CurrentCulture));
					string qualifiedName = monikerString.Substring(targetQualifier.Length + 1);
					// If the remainder still looks fully qualified, reading it back would skip the
					// prefix, so the full name is kept. This keeps save and load symmetric.
					if (!SimpleMonikerResolver.IsFullyQualified(qualifiedName)) {
						monikerString = qualifiedName;
					}
				}
			}

			// A item in another scope is written with its full name. One in the same scope is
			// written with its name relative to that scope.
			return monikerString;
		}
		#endregion
		#endregion
	}
	#endregion
}
