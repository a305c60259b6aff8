namespace ConfigurationSectionDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	#region ConfigurationSectionModelHasCommentsSerializer
	/// <summary>
	/// Serializer ConfigurationSectionModelHasCommentsSerializer for relationship ConfigurationSectionModelHasComments.
	/// </summary>
	public class ConfigurationSectionModelHasCommentsSerializer : DomainRelationshipXmlSerializer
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
		/// ConfigurationSectionModelHasCommentsSerializer Constructor
		/// </summary>
		public ConfigurationSectionModelHasCommentsSerializer()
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
		/// Serializer ConfigurationSectionModelHasCommentsSerializer root xml element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "configurationSectionModelHasComments"; }
		}
		
		/// <summary>
		/// Serializer ConfigurationSectionModelHasCommentsSerializer root xml moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "configurationSectionModelHasCommentsMoniker"; }
		}

		/// <summary>
		/// Serializer ConfigurationSectionModelHasCommentsSerializer moniker attribute name.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}
		
		#region Fixup phase Read
		/// <summary>
		/// Reads element for relationship ConfigurationSectionModelHasComments from XmlReader reader.
		/// ConfigurationSectionModelHasComments : ConfigurationSectionModelDomainClass discriminator value.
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
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasComments");
				}
			}
			// The element is always skipped at the end, whether reading succeeded, failed or
			// stopped early. This leaves the reader on the node after this relationship, so the
			// caller's loop keeps moving forward.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads target role player elements for relationship ConfigurationSectionModelHasComments.
		/// ConfigurationSectionModelHasComments : ConfigurationSectionModelDomainClass discriminator value.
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
			
			ModelElement targetRolePlayer = null;
			
			// Lookup starts from the base Comment class. TryCreateInstance on that serializer is
			// expected to also match tags of derived Comment classes.
			DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(Comment.DomainClassId);
			Debug.Assert(targetElementSerializer != null, "Cannot find serializer for Comment!");
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Elements that cannot be turned into a Comment are reported and skipped one by
				// one until one matches. The loop also stops at the end element, at end of file,
				// or on failure.
				targetRolePlayer = targetElementSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				
				if (targetRolePlayer != null)
				{
					// Only the Comment role is set here. The model role was created as a
					// placeholder in CreateInstance and is filled by the caller.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ConfigurationSectionModelHasComments.CommentDomainRoleId, targetRolePlayer);
					// The serializer is looked up again from the created instance's actual class.
					// A Comment subclass is then read by its own serializer rather than the base
					// Comment serializer.
					DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
					targetRolePlayerSerializer.Read(serializationContext, targetRolePlayer, reader);
				
					// Only the first element that can be created counts. A link has exactly one
					// Comment, and any later child elements are left for the property loop in
					// Read.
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
			if (targetRolePlayer == null)
			{
				// Failed to read target role player, report error
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ConfigurationSectionModelHasComments");
			}			
		}

		/// <summary>
		/// Readers property attributes for relationship ConfigurationSectionModelHasComments
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// No extra attributes are read for this relationship beyond those handled by the base
			// class.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		
		/// <summary>
		/// Reads elements for relationship ConfigurationSectionModelHasComments.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// No extra sub-elements are read for this relationship beyond those handled by the
			// base class.
			base.ReadElements(serializationContext, element, reader);
		}
		
		
		/// <summary>
		/// Tries to create an instance of domain class ConfigurationSectionModelHasComments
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
		/// Tries to create and instance of domain class ConfigurationSectionModelHasComments or one of its derived classes.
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
		/// Tries to create an instance of domain class ConfigurationSectionModelHasComments or one of its derived classes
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
						ConfigurationSectionModelHasCommentsSerializer serializer = serializationContext.Directory.GetSerializer(derivedType.Id) as ConfigurationSectionModelHasCommentsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedType.Name + "!");
						modelElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return modelElement;
		}

		/// <summary>
		/// Creates an instance of ConfigurationSectionModelHasComments. The instance depends on the type at which the
		/// serializer corresponds to.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		/// <returns>An instance of the type ConfigurationSectionModelHasComments</returns>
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
				// Both roles start as placeholders. The Comment is filled in by
				// ReadTargetRolePlayer and the model side by the caller, so the link does not
				// exist half-connected in the store.
				return new ConfigurationSectionModelHasComments(partition, new RoleAssignment[]{RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasComments.ConfigurationSectionModelDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ConfigurationSectionModelHasComments.CommentDomainRoleId)}, new PropertyAssignment[]{new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)});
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
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasComments.DomainClassId);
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
		/// Tries to create an instance of domain class ConfigurationSectionModelHasComments from a Xml moniker element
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
						ConfigurationSectionModelHasCommentsSerializer serializer = serializationContext.Directory.GetSerializer(derivedType.Id) as ConfigurationSectionModelHasCommentsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedType.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		
		/// <summary>
		/// Creates an instance of the type ConfigurationSectionModelHasComments. The instance depends on the type at which the
		/// serializer corresponds to.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">Relationship source role player</param>
		/// <param name="relDomainClassId">Relationship DomainClass id</param>
		/// <param name="partition">Partition</param>
		/// <returns>Instance of the type ConfigurationSectionModelHasComments</returns>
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
				Moniker moniker = new Moniker(new MonikerKey(idString, relDomainClassId, ConfigurationSectionModelHasComments.DomainClassId, partition.Store), partition.Store);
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
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ConfigurationSectionModelHasComments.DomainClassId);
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
		/// Writes a moniker element for ConfigurationSectionModelHasComments.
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
		/// Writes an xml element for relationship ConfigurationSectionModelHasComments.
		/// ConfigurationSectionModelHasComments : ConfigurationSectionModelDomainClass discriminator value.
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
			ConfigurationSectionModelHasComments elementAsConfigurationSectionModelHasComments = element as ConfigurationSectionModelHasComments;
			Debug.Assert(elementAsConfigurationSectionModelHasComments != null, "Expecting an instance of ConfigurationSectionModelHasComments!");

			// target relationship
			ModelElement targetRolePlayer = elementAsConfigurationSectionModelHasComments.Comment;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
			// The Comment is written in full, nested inside the link element. This is the first
			// child that ReadTargetRolePlayer expects after the extensions.
			targetSerializer.Write(serializationContext, targetRolePlayer, writer);

			// Sub-elements are skipped once an error has been recorded, but the element is still
			// closed below so that the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes property attributes for relationship ConfigurationSectionModelHasComments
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

			ConfigurationSectionModelHasComments elementAsConfigurationSectionModelHasComments = element as ConfigurationSectionModelHasComments;
			Debug.Assert(elementAsConfigurationSectionModelHasComments != null, "Expecting an instance of ConfigurationSectionModelHasComments!");
			
			// The Id in "D" form serves both as the qualified name and as the moniker value.
			return elementAsConfigurationSectionModelHasComments.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Get the element qualifier from monikers for relationship ConfigurationSectionModelHasComments.
		/// ConfigurationSectionModelHasComments : ConfigurationSectionModelDomainClass discriminator value.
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

		/// <summary>
		/// Indicates to subclasses whether this serializer is serializes Id attributes
		/// </summary>
		public override bool SerializesId { get { return true; } }
		
		/// <summary>
		/// If true, subclasses should always 'refer' to other classes using their 'fullform'
		/// </summary>
		/// <returns>true if the implementing class should always 'refer' to other classes using their fullform. If false, shortform may be used.</returns>
		public override bool UsesFullForm { get { return true; } }
		#endregion
	}
	#endregion
}
