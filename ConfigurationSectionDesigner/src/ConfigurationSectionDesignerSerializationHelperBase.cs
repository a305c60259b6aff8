namespace ConfigurationSectionDesigner
{
	#region Using directives

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Validation;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Xml;
	using System.Xml.Schema;

	#endregion Using directives

	/// <summary>
	///  Base class for ConfigurationSectionDesignerSerializationHelper.
	/// </summary>
	/// <remarks>
	///  ConfigurationSectionDesignerSerializationHelperBase provides the custom
	///  serialization helper functionality. The serialization helper code provides the logic
	///  to save and restore from XML.
	/// </remarks>
	public abstract class ConfigurationSectionDesignerSerializationHelperBase
	{
		#region Constructors

		/// <summary>
		/// ConfigurationSectionDesignerSerializationHelperBase cannot be constructed directly, use
		/// ConfigurationSectionDesignerSerializationHelper.Instance for the singleton instance in your application.
		/// </summary>
		protected ConfigurationSectionDesignerSerializationHelperBase()
		{
		}

		#endregion Constructors

		#region ConfigurationSectionDesignerSerializationHelperBaseMembers

		#region InitializeSerialization

		/// <summary>
		///  Sets up the moniker resolver and the serialization behavior that are required
		///  to serialize the domain model in the given store.
		/// </summary>
		/// <param name="store">The store.</param>
		protected internal virtual void InitializeSerialization(Store store)
		{
			// Debug builds stop at the assert, while release builds throw.
			Debug.Assert(store != null);
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}

			// Retrieve serialization information for the domain model.
			DomainXmlSerializerDirectory directory = GetDirectory(store);

			// Add the moniker resolver
			IMonikerResolver resolver = store.FindMonikerResolver(ConfigurationSectionDesignerDomainModel.DomainModelId);
			// A resolver is registered only once per store for this domain model id; later calls
			// reuse the existing one.
			if (resolver == null)
			{
				resolver = new ConfigurationSectionDesignerSerializationBehaviorMonikerResolver(store, directory);
				store.AddMonikerResolver(ConfigurationSectionDesignerDomainModel.DomainModelId, resolver);
			}

			// Attach the single ConfigurationSectionDesignerSerializationBehavior
			directory.AddBehavior(ConfigurationSectionDesignerSerializationBehavior.Instance);
		}

		#endregion InitializeSerialization

		#region Helper overridables

		/// <summary>
		/// Override this method if you want to add any context information which may
		/// be required for the classes that get loaded in this partition.
		/// </summary>
		/// <param name="partition">The partition to which the serialization context applies</param>
		/// <param name="serializationContext">The serialization context to initialize</param>
		/// <param name="isLoading">Is the context being used to load (or save)</param>
		protected virtual void InitializeSerializationContext(Partition partition, SerializationContext serializationContext, bool isLoading)
		{
		}

		/// <summary>
		///  Called during serialization
		/// </summary>
		/// <param name="store">The store.</param>
		/// <returns></returns>
		protected virtual DomainXmlSerializerDirectory GetDirectory(Store store)
		{
			// Every load and save path gets its directory through this method, so an override
			// changes all of them at once.
			return store.SerializerDirectory;
		}

		#endregion Helper overridables

		#region GetMonikerResolvers

		/// <summary>
		///  Get all of the moniker resolvers for all the domain models in a store.
		/// </summary>
		/// <param name="store">The store.</param>
		/// <returns>Dictionary of moniker resolvers, by domain model id.</returns>
		internal protected virtual IDictionary<Guid, IMonikerResolver> GetMonikerResolvers(Store store)
		{
			Debug.Assert(store != null);
			if (store == null)
			{
				throw new ArgumentNullException("store");
			}

			// Collect all of the monikers in all of the domain models known to this store
			var monikerResolvers = new Dictionary<Guid, IMonikerResolver>();
			// Domain models without a resolver are left out. Dictionary.Add throws if an id
			// appears twice.
			foreach (var domainModel in store.DomainDataDirectory.DomainModels)
			{
				if (domainModel.MonikerResolver != null)
				{
					monikerResolvers.Add(domainModel.Id, domainModel.MonikerResolver);
				}
			}
			return monikerResolvers;
		}

		#endregion GetMonikerResolvers

		#region Extensions

		/// <summary>
		///  Called from our ConfigurationSectionDesignerSerializationBehavior class when walking the XmlSchema.
		///  By default each SerializationHelper subclass has its own structure for writing the opaque extension collection.
		///  We want to have all extensions written to an XmlElement called extensions .
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element whose extensions we want to serialize.</param>
		/// <param name="writer">Xml Writer.</param>
		protected internal virtual void WriteExtensions(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Pre-condition assertions
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			// The second argument includes derived classes. The search covers the whole partition
			// of the element, not just that element's children.
			var extensionsCandidates = element.Partition.ElementDirectory.FindElements(ExtensionElement.DomainClassId, true);

			// Only extension elements with no embedding link are written here. Extensions embedded
			// under another element are left out of this list.
			var extensions = extensionsCandidates.Where(e => DomainClassInfo.FindEmbeddingElementLink(e) == null).OfType<ExtensionElement>();

			SerializationUtilities.WriteExtensions(serializationContext, writer, extensions);
		}

		/// <summary>
		///  Responsible for reading the extensions written by WriteExtensions .
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">Element on which the extensions are to be read.</param>
		/// <param name="reader">XmlReader.</param>
		protected internal virtual void ReadExtensions(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Pre-condition assertions
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// This should be overridden in subclasses with knowledge of embedded elements to pass in.
			if (string.CompareOrdinal(reader.LocalName, "extensions") == 0)
			{
				SerializationUtilities.ReadExtensions(serializationContext, reader, element.Partition);
			}
		}

		#endregion Extensions

		#region Attribute and element string helpers

		/// <summary>
		///  Writes an attribute with the given name and value.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">Xml Writer.</param>
		/// <param name="attributeName">Name of the attribute.</param>
		/// <param name="attributeValue">Value of the attribute.</param>
		internal virtual void WriteAttributeString(SerializationContext serializationContext, ModelElement element, XmlWriter writer, string attributeName, string attributeValue)
		{
			// Overrides get the context and element so they can change how a value is written; the
			// base writes the pair as given.
			writer.WriteAttributeString(attributeName, attributeValue);
		}

		/// <summary>
		///  Writes an element with the given name and value.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">Xml Writer.</param>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="elementValue">Value of the element.</param>
		internal virtual void WriteElementString(SerializationContext serializationContext, ModelElement element, XmlWriter writer, string elementName, string elementValue)
		{
			writer.WriteElementString(elementName, elementValue);
		}

		/// <summary>
		///  Reads the value of the attribute with the given name.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being deserialized.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="attributeName">Name of the attribute.</param>
		/// <returns>The attribute value, or null if it is not present.</returns>
		internal virtual string ReadAttribute(SerializationContext serializationContext, ModelElement element, XmlReader reader, string attributeName)
		{
			// GetAttribute returns null when the attribute is absent.
			return reader.GetAttribute(attributeName);
		}

		/// <summary>
		///  Reads the content of the current element as a string.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being deserialized.</param>
		/// <param name="reader">XmlReader.</param>
		/// <returns>The element content.</returns>
		internal virtual string ReadElementContentAsString(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// This reads the text content and leaves the reader past the element's end tag.
			return reader.ReadElementContentAsString();
		}

		#endregion Attribute and element string helpers

		#region CreateXmlReaderSettings

		/// <summary>
		///  Creates an XmlReader setting based on the DomainModel specific settings.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="isDiagram">Is this for reading the diagram XML file?.</param>
		/// <returns>XmlReader.</returns>
		internal virtual XmlReaderSettings CreateXmlReaderSettings(SerializationContext serializationContext, bool isDiagram)
		{
			// These default settings do not validate; schema validation is added only by
			// TryCreateValidatingReader.
			return new XmlReaderSettings();
		}

		#endregion CreateXmlReaderSettings

		#region CreateXmlWriterSettings

		/// <summary>
		///  Creates an XmlWriter setting based on the DomainModel specific settings.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="isDiagram">Is this for reading the diagram XML file?.</param>
		/// <param name="encoding">The encoding used for the serialization operation.</param>
		/// <returns>XmlWriter.</returns>
		internal virtual XmlWriterSettings CreateXmlWriterSettings(SerializationContext serializationContext, bool isDiagram, Encoding encoding)
		{
			// Indentation makes the saved files multi-line. The encoding ends up in the XML
			// declaration that TryGetEncoding reads back when loading.
			return new XmlWriterSettings
			 	{
			 		Indent = true,
			 		Encoding = encoding
			 	};
		}

		#endregion CreateXmlWriterSettings

		#region Model and Diagram Save/Load

		#region Save

		#region Model

		#region LoadModel from Fully Qualified File Name

		/// <summary>
		///  Reads the persisted model from a file on disk.
		/// </summary>
		/// <param name="store">The store.</param>
		/// <param name="fileName">Model file name on disk.</param>
		/// <param name="schemaResolver">Schema resolver used for resolution during deserialization. Can be null.</param>
		/// <param name="validationController">Validation controller to be used for this file. Can be null.</param>
		/// <param name="serializerLocator">Locator for factories used to Create new instances of objects during serialization.</param>
		/// <returns>ConfigurationSectionModel.</returns>
		public virtual ConfigurationSectionModel LoadModel(Store store, string fileName, ISchemaResolver schemaResolver, ValidationController validationController, ISerializerLocator serializerLocator)
		{
			// This overload creates its own SerializationResult, so the caller never sees its
			// errors or warnings.
			if (store == null) throw new ArgumentNullException("store");
			return LoadModel(new SerializationResult(), store.DefaultPartition, fileName, schemaResolver, validationController, serializerLocator);
		}

		#endregion LoadModel from Fully Qualified File Name

		#region LoadModel with SerializationResult

		/// <summary>
		///  Reads the persisted model from a file on disk.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="store">The store.</param>
		/// <param name="fileName">Model file name on disk.</param>
		/// <param name="schemaResolver">Schema resolver used for resolution during deserialization. Can be null.</param>
		/// <param name="validationController">Validation controller to be used for this file. Can be null.</param>
		/// <param name="serializerLocator">Locator for factories used to Create new instances of objects during serialization.</param>
		/// <returns>ConfigurationSectionModel.</returns>
		public virtual ConfigurationSectionModel LoadModel(SerializationResult serializationResult, Store store, string fileName, ISchemaResolver schemaResolver, ValidationController validationController, ISerializerLocator serializerLocator)
		{
			if (store == null) throw new ArgumentNullException("store");
			return LoadModel(serializationResult, store.DefaultPartition, fileName, schemaResolver, validationController, serializerLocator);
		}

		#endregion LoadModel with SerializationResult

		#region LoadModel with Partition

		/// <summary>
		///  Reads the persisted model from a file on disk.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="partition">The partition.</param>
		/// <param name="fileName">Model file name on disk.</param>
		/// <param name="schemaResolver">Schema resolver used for resolution during deserialization. Can be null.</param>
		/// <param name="validationController">Validation controller to be used for this file. Can be null.</param>
		/// <param name="serializerLocator">Locator for factories used to Create new instances of objects during serialization.</param>
		/// <returns>ConfigurationSectionModel.</returns>
		public virtual ConfigurationSectionModel LoadModel(SerializationResult serializationResult, Partition partition, string fileName, ISchemaResolver schemaResolver, ValidationController validationController, ISerializerLocator serializerLocator)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (partition == null) throw new ArgumentNullException("partition");
			// An empty file name is rejected the same way as null.
			if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

			// We need to have an active transaction at this point since we will be messing around with the store.
			if (!partition.Store.TransactionActive)
			{
				throw new InvalidOperationException(ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("MissingTransaction"));
			}

			// This stays null when no serializer is found, and it can also be null after a failed
			// load.
			ConfigurationSectionModel modelRoot = null;

			// Get callback for deserialization
			DomainXmlSerializerDirectory directory = GetDirectory(partition.Store);
			DomainClassXmlSerializer serializer = directory.GetSerializer(ConfigurationSectionModel.DomainClassId);
			Debug.Assert(serializer != null, "Cannot find serializer for ConfigurationSectionModel!");
			if (serializer != null)
			{
				// A missing file makes File.OpenRead throw; nothing here catches that.
				using (FileStream stream = File.OpenRead(fileName))
				{
					// The full path from the stream is what messages will report as the file name.
					SerializationContext serializationContext = new SerializationContext(directory, stream.Name, serializationResult);
					InitializeSerializationContext(partition, serializationContext, true);

					// Placing the context in the transaction context lets code running inside the
					// load transaction find it under TransactionContextKey.
					TransactionContext transactionContext = new TransactionContext();
					transactionContext.Add(SerializationContext.TransactionContextKey, serializationContext);
					// The true argument marks this as a serializing transaction. It is nested
					// inside the caller's transaction, which must already be active.
					using (Transaction loadTransaction = partition.Store.TransactionManager.BeginTransaction("Load Model from " + fileName, true, transactionContext))
					{
						// This can be 3, i.e. 2-byte unicode prefix + empty document.
						if (stream.Length > 5)
						{
							try
							{
								var settings = ConfigurationSectionDesignerSerializationHelper.Instance.CreateXmlReaderSettings(serializationContext, false);
								using (XmlReader reader = XmlReader.Create(stream, settings))
								{
									// The first Read lands on the XML declaration when the file
									// has one, which is where TryGetEncoding expects the reader to
									// be.
									reader.Read();

									Encoding encoding;
									// When there is no declaration or no encoding attribute,
									// serializationResult.Encoding keeps whatever value it already
									// had.
									if (TryGetEncoding(reader, out encoding))
									{
										serializationResult.Encoding = encoding;
									}

									SerializationUtilities.ResolveDomainModels(reader, serializerLocator, partition.Store);
									reader.MoveToContent();

									// The as-cast gives null when the root element does not
									// produce a ConfigurationSectionModel.
									modelRoot = serializer.TryCreateInstance(serializationContext, reader, partition) as ConfigurationSectionModel;
									// A failure reported while creating the instance skips reading
									// the body.
									if (modelRoot != null && !serializationResult.Failed)
									{
										ReadRootElement(serializationContext, modelRoot, reader, schemaResolver);
									}
								}
							}
							catch (XmlException ex)
							{
								SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Error, ex);
							}
						}

						// A short file, or a null root with no error, yields a fresh empty model.
						// After a failure no model is created, and whatever TryCreateInstance
						// returned is kept.
						if (modelRoot == null && !serializationResult.Failed)
						{
							modelRoot = CreateModelHelper(partition);
						}

						// Something during the load may already have rolled the transaction back,
						// so commit only while it is still active.
						if (loadTransaction.IsActive) loadTransaction.Commit();
					}

					// Validation runs after the load transaction ends and only when loading
					// succeeded. The observer copies validation messages into serializationResult
					// while it runs.
					if (!serializationResult.Failed && validationController != null)
					{
						using (new SerializationValidationObserver(serializationResult, validationController))
						{
							validationController.Validate(partition, ValidationCategories.Load);
						}
					}
				}
			}
			return modelRoot;
		}

		/// <summary>
		///  Try to get the encoding from the current parsing XML instruction. We expect
		///  <?xml version="1.0" encoding="utf-8"?> and we convert this into an Encoding .
		///  The encoding attribute is optional and therefore might not be there. If it is missing
		///  we don't report any error, we simply continue with the existing encoding (if any).
		///  During saving we write a consistent encoding in any case.
		/// </summary>
		/// <param name="reader">The reader to get the encoding from.</param>
		/// <param name="encoding">The encoding that is parsed from the specified XML reader. Can be null .</param>
		/// <returns>Whether the encoding for the current file could be extracted or not.</returns>
		protected virtual bool TryGetEncoding(XmlReader reader, out Encoding encoding)
		{
			// Release builds skip the assert and return false when the reader is not on a
			// declaration.
			Debug.Assert(reader.NodeType == XmlNodeType.XmlDeclaration, "reader should be at the XmlDeclaration node when calling this method");

			encoding = null;
			if (reader.NodeType == XmlNodeType.XmlDeclaration)
			{
				string encodingString = reader.GetAttribute("encoding");
				if (!string.IsNullOrWhiteSpace(encodingString))
				{
					// An unrecognized encoding name makes GetEncoding throw ArgumentException,
					// which this method does not catch.
					encoding = Encoding.GetEncoding(encodingString);

					return true;
				}
			}

			return false;
		}

		#endregion LoadModel with Partition
		#region SaveModel

		/// <summary>
		///  Persists a model to a file.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="modelRoot">The ConfigurationSectionModel root model.</param>
		/// <param name="fileName">The model file name to save.</param>
		public virtual void SaveModel(SerializationResult serializationResult, ConfigurationSectionModel modelRoot, string fileName)
		{
			// This defaults to UTF-8 and omits optional properties that hold their default values.
			SaveModel(serializationResult, modelRoot, fileName, Encoding.UTF8, false);
		}

		/// <summary>
		///  Persists a model to a file.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="modelRoot">The ConfigurationSectionModel root model.</param>
		/// <param name="fileName">The model file name to save.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Indicates whether to write optional properties with their default values.</param>
		public virtual void SaveModel(SerializationResult serializationResult, ConfigurationSectionModel modelRoot, string fileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveModel(serializationResult, modelRoot, fileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}

		/// <summary>
		///  Persists a model to a file.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="modelRoot">The ConfigurationSectionModel root model.</param>
		/// <param name="fileName">The model file name to save.</param>
		/// <param name="encoding">The encoding to use for the model serialization.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Indicates whether to write optional properties with their default values.</param>
		public virtual void SaveModel(SerializationResult serializationResult, ConfigurationSectionModel modelRoot, string fileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (modelRoot == null) throw new ArgumentNullException("modelRoot");
			if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

			// A result that has already failed turns the save into a no-op, and the file is left
			// untouched.
			if (serializationResult.Failed)
				return;

			// The model is serialized fully into memory first, and the file is only opened after
			// that succeeds. A serialization failure therefore never truncates an existing model
			// file.
			using (MemoryStream modelStream = InternalSaveModel(serializationResult, modelRoot, fileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				if (!serializationResult.Failed && modelStream != null)
				{
					// Write the XML representing the model to the model file
					using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						// Write(byte[]) copies the bytes as the XmlWriter already encoded them,
						// including any preamble. The encoding given to BinaryWriter affects only
						// string writes.
						using (BinaryWriter writer = new BinaryWriter(stream, encoding))
						{
							writer.Write(modelStream.ToArray());
						}
					}
				}
			}
		}

		/// <summary>
		/// Internally save the model element into the model stream. This is called
		/// after a root element has been serialized to store the results
		/// </summary>
		/// <param name="serializationResult">Contains the information about a call to persist a model or diagram to its XML representation.</param>
		/// <param name="modelRoot">The model root.</param>
		/// <param name="fileName">The filename where model is saved.</param>
		/// <param name="encoding">The encoding used for the serialization process.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Indicates whether to write optional properties with their default values.</param>
		/// <returns>A memory stream of the model XML.</returns>
		internal MemoryStream InternalSaveModel(SerializationResult serializationResult, ConfigurationSectionModel modelRoot, string fileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			Debug.Assert(serializationResult != null);
			Debug.Assert(modelRoot != null);
			Debug.Assert(!serializationResult.Failed);

			// The chosen encoding is recorded on the result even though the same encoding is also
			// passed to the writer settings.
			serializationResult.Encoding = encoding;

			// Get callback for serialization
			DomainXmlSerializerDirectory directory = GetDirectory(modelRoot.Store);

			// This is the memory stream used for serialization
			MemoryStream modelStream = new MemoryStream();

			SerializationContext serializationContext = new SerializationContext(directory, fileName, serializationResult);
			InitializeSerializationContext(modelRoot.Partition, serializationContext, false);
			// This has to be set before WriteRootElement runs, because the serializers read it
			// from the context.
			serializationContext.WriteOptionalPropertiesWithDefaultValue = writeOptionalPropertiesWithDefaultValue;

			// Create the stream that we will use to serialize to and use it to create an XmlWriter.
			XmlWriterSettings settings = ConfigurationSectionDesignerSerializationHelper.Instance.CreateXmlWriterSettings(serializationContext, false, encoding);

			// Disposing the writer flushes all output into modelStream. XmlWriter.Create leaves
			// the stream open by default (CloseOutput is false), so the caller can still read it.
			using (XmlWriter writer = XmlWriter.Create(modelStream, settings))
			{
				WriteRootElement(serializationContext, modelRoot, writer);
			}

			// The caller owns the returned stream and must dispose it. ToArray ignores the
			// stream's position.
			return modelStream;
		}

		// Serialize the diagram into a memory stream.
		internal MemoryStream InternalSaveDiagram(SerializationResult serializationResult, ConfigurationSectionDesignerDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			Debug.Assert(serializationResult != null);
			Debug.Assert(diagram != null);
			Debug.Assert(!serializationResult.Failed);

			// Get callback for serialization
			DomainXmlSerializerDirectory directory = GetDirectory(diagram.Store);

			// This is the memory stream used for serialization
			MemoryStream diagramStream = new MemoryStream();

			// Create serialization context
			SerializationContext serializationContext = new SerializationContext(directory, diagramFileName, serializationResult);
			InitializeSerializationContext(diagram.Partition, serializationContext, false);
			// This has to be set before WriteRootElement runs, because the serializers read it
			// from the context.
			serializationContext.WriteOptionalPropertiesWithDefaultValue = writeOptionalPropertiesWithDefaultValue;

			// Create the stream that we will use to serialize to and use it to create an XmlWriter.
			XmlWriterSettings settings = ConfigurationSectionDesignerSerializationHelper.Instance.CreateXmlWriterSettings(serializationContext, true, encoding);

			using (XmlWriter writer = XmlWriter.Create(diagramStream, settings))
			{
				WriteRootElement(serializationContext, diagram, writer);
			}
			// The caller owns the returned stream and must dispose it.
			return diagramStream;
		}

		// Create the object of the defined model type
		/// <summary>
		///   This function can be overridden for the DSL that wants to customize the creation process.
		/// </summary>
		/// <param name="modelPartition">The partition containing the model.</param>
		/// <returns>A new instance of ConfigurationSectionModel .</returns>
		protected internal virtual ConfigurationSectionModel CreateModelHelper(Partition modelPartition)
		{
			// Override this to customize how the model root is created; the base only constructs
			// it in the given partition.
			return new ConfigurationSectionModel(modelPartition);
		}

		#endregion SaveModel
		#endregion Model

		#region Model + Diagram

		#region Load with File Paths

		#region LoadModelAndDiagram with simple file paths

		/// <summary>
		///  Loads both the model and the corresponding diagram files.
		/// </summary>
		/// <param name="store">The store to load into.</param>
		/// <param name="modelFileName">Model file name on disk.</param>
		/// <param name="diagramFileName">Diagram file name on disk.</param>
		/// <param name="schemaResolver">Schema resolver used for resolution during deserialization. Can be null.</param>
		/// <param name="validationController">Validation controller to be used for this file. Can be null.</param>
		/// <param name="serializerLocator">Locator for factories used to Create new instances of objects during serialization.</param>
		/// <returns>ConfigurationSectionModel.</returns>
		public virtual ConfigurationSectionModel LoadModelAndDiagram(Store store, string modelFileName, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController, ISerializerLocator serializerLocator)
		{
			// The fresh SerializationResult here is not returned, so load messages are not visible
			// to the caller.
			return LoadModelAndDiagram(new SerializationResult(), store, modelFileName, diagramFileName, schemaResolver, validationController, serializerLocator);
		}

		#endregion LoadModelAndDiagram with simple file paths

		#region LoadModelAndDiagram with simple file paths and SerializationResult

		/// <summary>
		///  Loads both the model and the corresponding diagram files.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="store">The store to load into.</param>
		/// <param name="modelFileName">Model file name on disk.</param>
		/// <param name="diagramFileName">Diagram file name on disk.</param>
		/// <param name="schemaResolver">Schema resolver used for resolution during deserialization. Can be null.</param>
		/// <param name="validationController">Validation controller to be used for this file. Can be null.</param>
		/// <param name="serializerLocator">Locator for factories used to Create new instances of objects during serialization.</param>
		/// <returns>ConfigurationSectionModel.</returns>
		public virtual ConfigurationSectionModel LoadModelAndDiagram(SerializationResult serializationResult, Store store, string modelFileName, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController, ISerializerLocator serializerLocator)
		{
			if (store == null) throw new ArgumentNullException("store");
			// The diagram always loads into a new partition, separate from the model's default
			// partition.
			Partition diagramPartition = new Partition(store);
			return LoadModelAndDiagram(serializationResult, store.DefaultPartition, modelFileName, diagramPartition, diagramFileName, schemaResolver, validationController, serializerLocator);
		}

		#endregion LoadModelAndDiagram with simple file paths and SerializationResult

		#region LoadModelAndDiagram with Partition and SerializationResult

		/// <summary>
		///  Loads both the model and the corresponding diagram files.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="modelPartition">The partition where model objects are created during deserialization.</param>
		/// <param name="modelFileName">Model file name on disk.</param>
		/// <param name="diagramPartition">The partition where diagram objects are created during deserialization.</param>
		/// <param name="diagramFileName">Diagram file name on disk.</param>
		/// <param name="schemaResolver">Schema resolver used for resolution during deserialization. Can be null.</param>
		/// <param name="validationController">Validation controller to be used for this file. Can be null.</param>
		/// <param name="serializerLocator">Locator for factories used to Create new instances of objects during serialization.</param>
		/// <returns>ConfigurationSectionModel.</returns>
		/// <remarks>
		///  Only the model is returned, not the diagram. The diagram should be disposable as it contains no important
		///  information - the model is the only thing that is important after serialization.
		/// </remarks>
		public virtual ConfigurationSectionModel LoadModelAndDiagram(SerializationResult serializationResult, Partition modelPartition, string modelFileName, Partition diagramPartition, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController, ISerializerLocator serializerLocator)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (modelPartition == null) throw new ArgumentNullException("modelPartition");
			if (diagramPartition == null) throw new ArgumentNullException("diagramPartition");
			// The model file name is not checked here; LoadModel rejects a null or empty one.
			if (string.IsNullOrEmpty(diagramFileName)) throw new ArgumentNullException("diagramFileName");

			// We need to have an active transaction at this point since we will be messing around with the store.
			if (!diagramPartition.Store.TransactionActive)
			{
				throw new InvalidOperationException(ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("MissingTransaction"));
			}

			// The model is loaded first. If it fails, the diagram file is never opened.
			ConfigurationSectionModel modelRoot = LoadModel(serializationResult, modelPartition, modelFileName, schemaResolver, validationController, serializerLocator);
			if (serializationResult.Failed)
			{
				// Return just the model if we failed while deserializing it.
				return modelRoot;
			}

			ConfigurationSectionDesignerDiagram diagram = null;

			// Get callback for deserialization
			DomainXmlSerializerDirectory directory = GetDirectory(diagramPartition.Store);
			DomainClassXmlSerializer serializer = directory.GetSerializer(ConfigurationSectionDesignerDiagramBase.DomainClassId);
			Debug.Assert(serializer != null, "Cannot find serializer for ConfigurationSectionDesignerDiagram");
			if (serializer != null)
			{
				// A missing diagram file is not an error; a new diagram is created in its place.
				if (!File.Exists(diagramFileName))
				{
					// No diagram data - create a new one with the serialization information (used as fallback)
					diagram = CreateDiagramHelper(diagramPartition, modelRoot);
				}
				else
				{
					using (FileStream stream = File.OpenRead(diagramFileName))
					{
						SerializationContext serializationContext = new SerializationContext(directory, stream.Name, serializationResult);
						InitializeSerializationContext(diagramPartition, serializationContext, true);

						TransactionContext transactionContext = new TransactionContext();
						transactionContext.Add(SerializationContext.TransactionContextKey, serializationContext);
						using (Transaction loadTransaction = diagramPartition.Store.TransactionManager.BeginTransaction("LoadDiagram", true, transactionContext))
						{
							// This uses the same 5-byte threshold as the model load: shorter files
							// get a fresh diagram instead of a parse.
							if (stream.Length > 5)
							{
								try
								{
									var settings = ConfigurationSectionDesignerSerializationHelper.Instance.CreateXmlReaderSettings(serializationContext, false);
									using (XmlReader reader = XmlReader.Create(stream, settings))
									{
										// The declaration is skipped without reading its encoding,
										// so serializationResult.Encoding still reflects the model
										// file.
										reader.MoveToContent();

										diagram = serializer.TryCreateInstance(serializationContext, reader, diagramPartition) as ConfigurationSectionDesignerDiagram;
										if (diagram != null)
										{
											ReadRootElement(serializationContext, diagram, reader, schemaResolver);
										}
									}
								}
								catch (XmlException ex)
								{
									SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Error, ex);
								}

								// On failure, the partly read diagram is dropped and everything
								// created in this transaction is rolled back. The IsActive check
								// below then skips the commit.
								if (serializationResult.Failed)
								{
									diagram = null;
									loadTransaction.Rollback();
								}
							}
							// After a failure no fallback diagram is made, so diagram stays null.
							if (diagram == null && !serializationResult.Failed)
							{
								diagram = CreateDiagramHelper(diagramPartition, modelRoot);
							}

							if (loadTransaction.IsActive) loadTransaction.Commit();
						}

						if (!serializationResult.Failed && validationController != null)
						{
							using (new SerializationValidationObserver(serializationResult, validationController))
							{
								validationController.Validate(diagramPartition, ValidationCategories.Load);
							}
						}
					}
				}

				if (diagram != null)
				{
					if (!serializationResult.Failed)
					{
						// Link Diagram to ModelElements.
						// Must do this before PostDeserialization so correct Connect, Reconnect methods are called.
						diagram.ModelElement = modelRoot;

						// This is used to notify shapes that Deserialization is complete and
						// resolve any mel references that need only pel to mel pointers to resolve them (Ex: ResolveReferenceCommand).
						diagram.PostDeserialization(true);

						// Orphaned shapes are only looked at after a successful load.
						CheckForOrphanedShapes(diagram, serializationResult);
					}
					else
					{
						// Calling this twice is fine
						diagram.PostDeserialization(false);
					}
				}
			}
			return modelRoot;
		}

		// Create the object of the defined diagram type
		/// <summary>
		///  This function can be overridden for the DSL that wants to customize the creation process.
		/// </summary>
		/// <param name="diagramPartition">Partition to which the diagram belongs.</param>
		/// <param name="modelRoot">The model element on which the diagram is to be placed.</param>
		/// <returns>A new instance of ConfigurationSectionDesignerDiagram .</returns>
		protected internal virtual ConfigurationSectionDesignerDiagram CreateDiagramHelper(Partition diagramPartition, ModelElement modelRoot)
		{
			// The base ignores modelRoot and creates an empty diagram. The model link is made
			// later in LoadModelAndDiagram.
			return new ConfigurationSectionDesignerDiagram(diagramPartition);
		}

		#endregion LoadModelAndDiagram with Partition and SerializationResult

		#endregion LoadModelAndDiagram with simple file paths

		#region Save with File Paths

		#region SaveModelAndDiagram

		/// <summary>
		///  Writes the model and associated diagram out to disk.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="modelRoot">The ConfigurationSectionModel root model.</param>
		/// <param name="modelFileName">The model file name to save.</param>
		/// <param name="diagram">The ConfigurationSectionDesignerDiagram diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name to save.</param>
		public virtual void SaveModelAndDiagram(SerializationResult serializationResult, ConfigurationSectionModel modelRoot, string modelFileName, ConfigurationSectionDesignerDiagram diagram, string diagramFileName)
		{
			SaveModelAndDiagram(serializationResult, modelRoot, modelFileName, diagram, diagramFileName, Encoding.UTF8, false);
		}

		/// <summary>
		///  Writes the model and associated diagram out to disk.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="modelRoot">The ConfigurationSectionModel root model.</param>
		/// <param name="modelFileName">The model file name to save.</param>
		/// <param name="diagram">The ConfigurationSectionDesignerDiagram diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name to save.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Indicates whether to write optional properties with their default values.</param>
		public virtual void SaveModelAndDiagram(SerializationResult serializationResult, ConfigurationSectionModel modelRoot, string modelFileName, ConfigurationSectionDesignerDiagram diagram, string diagramFileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveModelAndDiagram(serializationResult, modelRoot, modelFileName, diagram, diagramFileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}

		/// <summary>
		///  Writes the model and associated diagram out to disk.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="modelRoot">The ConfigurationSectionModel root model.</param>
		/// <param name="modelFileName">The model file name to save.</param>
		/// <param name="diagram">The ConfigurationSectionDesignerDiagram diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name to save.</param>
		/// <param name="encoding">The encoding to use for the model serialization.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Indicates whether to write optional properties with their default values.</param>
		public virtual void SaveModelAndDiagram(SerializationResult serializationResult, ConfigurationSectionModel modelRoot, string modelFileName, ConfigurationSectionDesignerDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (string.IsNullOrEmpty(modelFileName)) throw new ArgumentNullException("modelFileName");
			if (diagram == null) throw new ArgumentNullException("diagram");
			if (string.IsNullOrEmpty(diagramFileName)) throw new ArgumentNullException("diagramFileName");

			// Save the model first as the diagram contains no unique information
			if (serializationResult.Failed)
				return;

			// If the model fails to serialize, the diagram is never serialized and neither file is
			// written.
			using (MemoryStream modelStream = InternalSaveModel(serializationResult, modelRoot, modelFileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				if (serializationResult.Failed)
					return;

				// Both the model and the diagram are serialized into memory before either file is
				// opened. A failure in either one leaves both files on disk exactly as they were.
				using (MemoryStream diagramStream = InternalSaveDiagram(serializationResult, diagram, diagramFileName, encoding, writeOptionalPropertiesWithDefaultValue))
				{
					// Write the XML representing the model to the model file
					if (!serializationResult.Failed)
					{
						if (modelStream != null)
						{
							// The model file is written before the diagram file. An IO error on
							// the diagram leaves the new model next to the old diagram.
							using (FileStream stream = new FileStream(modelFileName, FileMode.Create, FileAccess.Write, FileShare.None))
							{
								using (BinaryWriter writer = new BinaryWriter(stream, encoding))
								{
									writer.Write(modelStream.ToArray());
								}
							}
						}

						// Write the XML representing the diagram to a file of filename diagramFileName
						if (diagramStream != null)
						{
							using (FileStream stream = new FileStream(diagramFileName, FileMode.Create, FileAccess.Write, FileShare.None))
							{
								using (BinaryWriter writer = new BinaryWriter(stream, encoding))
								{
									writer.Write(diagramStream.ToArray());
								}
							}
						}
					}
				}
			}
		}

		#endregion

		#region SaveDiagram

		/// <summary>
		///  Writes the diagram out to disk.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="diagram">The ConfigurationSectionDesignerDiagram diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name to save.</param>
		public virtual void SaveDiagram(SerializationResult serializationResult, ConfigurationSectionDesignerDiagram diagram, string diagramFileName)
		{
			SaveDiagram(serializationResult, diagram, diagramFileName, Encoding.UTF8, false);
		}

		/// <summary>
		///  Writes the diagram out to disk.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="diagram">The ConfigurationSectionDesignerDiagram diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name to save.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Indicates whether to write optional properties with their default values.</param>
		public virtual void SaveDiagram(SerializationResult serializationResult, ConfigurationSectionDesignerDiagram diagram, string diagramFileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveDiagram(serializationResult, diagram, diagramFileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}

		/// <summary>
		///  Writes the diagram out to disk.
		/// </summary>
		/// <param name="serializationResult">Reports errors and warnings detected during deserialization.</param>
		/// <param name="diagram">The ConfigurationSectionDesignerDiagram diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name to save.</param>
		/// <param name="encoding">The encoding to use for the model serialization.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Indicates whether to write optional properties with their default values.</param>
		public virtual void SaveDiagram(SerializationResult serializationResult, ConfigurationSectionDesignerDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (diagram == null) throw new ArgumentNullException("diagram");
			if (string.IsNullOrEmpty(diagramFileName)) throw new ArgumentNullException("diagramFileName");

			if (serializationResult.Failed)
				return;

			using (MemoryStream diagramStream = InternalSaveDiagram(serializationResult, diagram, diagramFileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				// Write the XML representing the diagram to a file of filename diagramFileName
				if (!serializationResult.Failed)
				{
					if (diagramStream != null)
					{
						using (FileStream stream = new FileStream(diagramFileName, FileMode.Create, FileAccess.Write, FileShare.None))
						{
							using (BinaryWriter writer = new BinaryWriter(stream, encoding))
							{
								writer.Write(diagramStream.ToArray());
							}
						}
					}
				}
			}
		}

		#endregion SaveDiagram

		#endregion Save with File Paths

		#endregion Model + Diagram

		#endregion Save
		#region Root Element Read / Write

		#region Read Root Element

		/// <summary>
		///  Called to read the Root Element, this calls the Read on the root serializer and then resolves monikers.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="rootElement">Root element.</param>
		/// <param name="reader">XML Reader.</param>
		/// <param name="schemaResolver">The schema resolver.</param>
		protected virtual void ReadRootElement(SerializationContext serializationContext, ModelElement rootElement, XmlReader reader, ISchemaResolver schemaResolver)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(rootElement != null);
			if (rootElement == null) throw new ArgumentNullException("rootElement");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Get callback for deserialization
			DomainXmlSerializerDirectory directory = GetDirectory(rootElement.Store);
			DomainClassXmlSerializer serializer = directory.GetSerializer(rootElement.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for " + rootElement.GetDomainClass().Name + "!");

			// The version is checked before any content is read. If the check fails the result,
			// the body is not read.
			CheckVersion(serializationContext, reader);

			if (!serializationContext.Result.Failed)
			{
				// Reassigning the parameter makes this using dispose whichever reader comes back.
				// When no validation applies, that is the caller's own reader.
				using (reader = TryCreateValidatingReader(schemaResolver, reader, serializationContext))
				{
					serializer.Read(serializationContext, rootElement, reader);
				}
			}
		}

		#endregion Read Root Element

		#region WriteRootElement

		/// <summary>
		///  Called to write the Root Element, this provides the root element settings.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="rootElement">Root element.</param>
		/// <param name="writer">XML Writer.</param>
		public virtual void WriteRootElement(SerializationContext serializationContext, ModelElement rootElement, XmlWriter writer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(rootElement != null);
			if (rootElement == null) throw new ArgumentNullException("rootElement");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// Get callback for serialization
			DomainXmlSerializerDirectory directory = GetDirectory(rootElement.Store);
			DomainClassXmlSerializer serializer = directory.GetSerializer(rootElement.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for " + rootElement.GetDomainClass().Name + "!");

			// Root element settings
			RootElementSettings rootElementSettings = new RootElementSettings();

			// The diagram has no namespace, only the model root gets the schema target namespace.
			if (!(rootElement is Diagram))
			{
				// Only the model root gets a schema target namespace; the diagram root is written
				// without one.
				rootElementSettings.SchemaTargetNamespace = "http://schemas.microsoft.com/dsltools/ConfigurationSectionDesigner";
			}

			// Sets the loader version to match the DSL version. Override this if you want to combine
			// versions or use a different versioning strategy for loading files.
			rootElementSettings.Version = new Version(1, 0, 0, 0);

			serializer.Write(serializationContext, rootElement, writer, rootElementSettings);
		}

		#endregion WriteRootElement

		#region CheckVersion

		/// <summary>
		///  Checks that the version information in the loaded file matches the version information in the language.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XML reader.</param>
		protected virtual void CheckVersion(SerializationContext serializationContext, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Version loaderVersion = new Version(1, 0, 0, 0);
			string dslVersion = reader.GetAttribute("dslVersion");
			// A file without a dslVersion attribute is accepted with no version check.
			if (dslVersion != null)
			{
				try
				{
					Version modelVersion = new Version(dslVersion);
					if (modelVersion != loaderVersion)
					{
						ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.VersionMismatch(serializationContext, reader, loaderVersion, modelVersion);
					}
				}
				catch (ArgumentException)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersion);
				}
				catch (FormatException)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersion);
				}
				catch (OverflowException)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersion);
				}
			}
		}

		#endregion CheckVersion

		#region Schema Support

		/// <summary>
		///  Try to create a validating reader for the given reader instance by constructing
		///  a specific schema set. The reader returned should replace and be disposed
		///  as the one provided during this function call, when validation is enabled and forced.
		///  If validation is not enabled or forced, simply return the given reader instance.
		/// </summary>
		/// <param name="schemaResolver">The schema resolver used to resolve schemas.</param>
		/// <param name="reader">The original reader.</param>
		/// <param name="serializationContext">The serialization context (used to report issues).</param>
		/// <returns>The new or existing reader to be used for the deserialization.</returns>
		protected virtual XmlReader TryCreateValidatingReader(ISchemaResolver schemaResolver, XmlReader reader, SerializationContext serializationContext)
		{
			Debug.Assert(serializationContext != null, "Serialization context should not be null");

			if (schemaResolver == null)
			{
				return reader;
			}

			// The schema set shares the original reader's name table so that atomized names from
			// both compare equal.
			XmlSchemaSet schemaSet = new XmlSchemaSet(reader.NameTable);

			// Namespaces come from the serializer directory plus those declared on the current
			// node. Distinct makes sure each one is resolved only once.
			IEnumerable<string> namespaces = serializationContext.Directory.Namespaces.Select(n => n.TargetNamespace);
			namespaces = namespaces.Concat(SerializationUtilities.GetNamespacesFromCurrentNode(reader));

			var succeeded = true;
			foreach (string targetNamespace in namespaces.Distinct())
			{
				// ResolveSchema is called before the && so that every namespace is tried and each
				// missing schema gets its own message, even after an earlier one has failed.
				// Swapping the operands would stop resolving at the first failure.
				succeeded = ResolveSchema(targetNamespace, schemaSet, schemaResolver, reader, serializationContext) && succeeded;
			}

			// Any unresolved namespace turns validation off for the whole file, and so does an
			// empty schema set. In both cases the original reader is returned unchanged.
			if (succeeded && schemaSet.Count > 0)
			{
				XmlReaderSettings settings = reader.Settings.Clone();
				// The wrapped reader has already been moved past the document start onto content,
				// so document-level conformance would not fit.
				settings.ConformanceLevel = ConformanceLevel.Auto;
				settings.ValidationType = ValidationType.Schema;
				settings.Schemas = schemaSet;
				var schemaValidationCallback = new ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback(serializationContext);
				settings.ValidationEventHandler += schemaValidationCallback.Handler;

				var result = XmlReader.Create(reader, settings);
				// The reader is assigned after creation so that reported errors carry the
				// validating reader's position. Any event raised before this assignment sees a
				// null reader.
				schemaValidationCallback.Reader = result;
				return result;
			}

			return reader;
		}

		/// <summary>
		///  Internal function to help resolve the schema persisted with the file.
		/// </summary>
		/// <param name="targetNamespace">Target namespace of the desired schema.</param>
		/// <param name="schemaSet">Set of schemas that the result will be added to.</param>
		/// <param name="schemaResolver">Resolves the schema.</param>
		/// <param name="reader">Current read reader.</param>
		/// <param name="serializationContext">Current serialization context.</param>
		/// <returns>true if the schema child first entry was added.</returns>
		protected static bool ResolveSchema(string targetNamespace, XmlSchemaSet schemaSet, ISchemaResolver schemaResolver, XmlReader reader, SerializationContext serializationContext)
		{
			// Only the first URI is used. More than one URI reports an ambiguity but still counts
			// as resolved; none at all reports a missing schema and returns false.
			IList<string> schemaURIs = schemaResolver.ResolveSchema(targetNamespace);
			if (schemaURIs != null && schemaURIs.Count > 0)
			{
				if (schemaURIs.Count > 1)
				{
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.AmbiguousSchema(serializationContext, reader, targetNamespace, schemaURIs[0]);
				}

				schemaSet.Add(targetNamespace, schemaURIs[0]);
				return true;
			}
			else
			{
				ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.NoSchema(serializationContext, reader, targetNamespace);
				return false;
			}
		}

		#endregion Schema Support

		#endregion Root Element Read / Write

		#endregion Model and Diagram Save/Load

		#region Other

		#region GetSerializedModelString

		/// <summary>
		///  This method returns the XML representation, serialized to a string, of the given model root.
		/// </summary>
		/// <param name="modelRoot">the ConfigurationSectionModel root model.</param>
		/// <param name="encoding">The encoding the string is supposed to have.</param>
		/// <returns>string of the serialized model.</returns>
		public virtual string GetSerializedModelString(ConfigurationSectionModel modelRoot, Encoding encoding)
		{
			// A null model returns an empty string, never null.
			string result = string.Empty;

			if (modelRoot == null)
			{
				return result;
			}

			SerializationResult serializationResult = new SerializationResult();
			// An empty file name is passed on as the context's file name.
			using (MemoryStream modelStream = InternalSaveModel(serializationResult, modelRoot, string.Empty, encoding, false))
			{
				if (!serializationResult.Failed && modelStream != null)
				{
					// GetBuffer returns the whole internal buffer, including unused capacity past
					// the written length, and that capacity is zero-filled. For example, 300 bytes
					// written into a 512-byte buffer leaves 212 zero bytes, which decode to '\0'
					// characters and are trimmed off below.
					char[] charBuffer = encoding.GetChars(modelStream.GetBuffer());
					result = new string(charBuffer);

					// trim off anything before the first '<'
					int index = result.IndexOf('<');
					// An index of 0 needs no trimming. When there is no '<' the index is -1, and
					// the text is kept as is.
					if (index > 0)
					{
						result = result.Substring(index);
					}
					result = result.TrimEnd(new[] { '\0' });
				}
			}

			return result;
		}

		#endregion GetSerializedModelString

		#region CheckForOrphanedShapes

		/// <summary>
		///  Checks if any shape has become orphaned and takes appropriate actions.
		///  Shapes could become orphaned if their corresponding model elements were deleted
		///  while loading a file. Shapes can also become orphaned if their parents are deleted
		///  while loading a file Parents are deleted because the ConfigurationSectionDesignerSerializationBehavior.NotifyFailure
		///  can get called while loading the file, which causes Transaction.Rollback to be called,
		///  which will delete all the currently-loaded elements.Shapes could be left on the diagram
		///  when the element tree is being rebuilt.
		/// </summary>
		/// <param name="diagram">The diagram being loaded</param>
		/// <param name="serializationResult">serialization result</param>
		protected virtual void CheckForOrphanedShapes(Diagram diagram, SerializationResult serializationResult)
		{
			// Shapes are collected in one pass and handled in a second one; see
			// OrphanedShapeIterator for why.
			List<ShapeElement> orphanedShapes = new List<ShapeElement>();
			diagram.IterateShapes(new OrphanedShapeIterator(orphanedShapes, diagram));

			foreach (ShapeElement shape in orphanedShapes)
			{
				// This is checked on every pass because OnOrphaned receives the result. Once the
				// result has failed, the remaining shapes are skipped.
				if (serializationResult.Failed)
				{
					// We failed to deserialize.  No point in giving the shapes a chance to
					// resurrect because they probably aren't going to find their ModelElements.
					break;
				}

				shape.OnOrphaned(serializationResult);
			}
		}

		/// <summary>
		/// Iterate the shapes in the diagram, collecting all of the orphaned
		/// shapes.  NOTE: it is very important that this not delete the orphaned
		/// shapes while this is going on.  If the diagram uses an element topology
		/// enumerator, then deleting shapes will reset the enumerator. 
		/// </summary>
		private class OrphanedShapeIterator : IShapeIterator
		{
			private List<ShapeElement> orphanedShapes;
			private Diagram diagram;
			/// <summary>
			/// The constructor for ConfigurationSectionDesignerSerializationHelperBase.OrphanedShapeIterator .
			/// </summary>
			/// <param name="orphanedShapes">List of orphaned shapes to fill in.</param>
			/// <param name="diagram">Host diagram of the iterator.</param>
			internal OrphanedShapeIterator(List<ShapeElement> orphanedShapes, Diagram diagram)
			{
				Debug.Assert(orphanedShapes != null);
				Debug.Assert(diagram != null);
				this.orphanedShapes = orphanedShapes;
				this.diagram = diagram;
			}
			/// <summary>
			/// Called by IterateShapes.  If the shape is orphaned, it is added to the list.
			/// </summary>
			/// <param name="shape">The current item in the iterator.</param>
			public void OnShape(ShapeElement shape)
			{
				// Only collects the shape; deleting it during the iteration would reset a topology
				// enumerator.
				if (diagram.IsOrphaned(shape)) orphanedShapes.Add(shape);
			}
		}

		#endregion CheckForOrphanedShapes

		#endregion Other

		#endregion ConfigurationSectionDesignerSerializationHelperBaseMembers

		#region Helper classes

		/// <summary>
		/// Validation observer that ties validation messages to the serialization result 
		/// </summary>
		protected sealed class SerializationValidationObserver : ValidationMessageObserver, IDisposable
		{
			private SerializationResult serializationResult;
			private ValidationController validationController;

			/// <summary>
			///  Ctor for SerializationValidationObserver.
			/// </summary>
			/// <param name="serializationResult">The serialization result to watch.</param>
			/// <param name="validationController">The validation controller to watch.</param>
			internal SerializationValidationObserver(SerializationResult serializationResult, ValidationController validationController)
			{
				Debug.Assert(serializationResult != null);
				Debug.Assert(validationController != null);
				this.serializationResult = serializationResult;
				this.validationController = validationController;
				// The observer registers itself here, so it must be disposed to detach from the
				// controller.
				this.validationController.AddObserver(this);
			}

			/// <summary>
			/// Override Finalize for SerializationValidationObserver
			/// </summary>
			~SerializationValidationObserver()
			{
				// The finalizer only clears fields; it never touches the controller.
				Dispose(false);
			}

			/// <summary>
			///  Add the corresponding validation message to the serialization result object.
			/// </summary>
			/// <param name="addedMessage">Message added to the validation framework.</param>
			protected override void OnValidationMessageAdded(ValidationMessage addedMessage)
			{
				Debug.Assert(addedMessage != null);
				if (addedMessage != null && serializationResult != null)
				{
					SerializationUtilities.AddValidationMessage(serializationResult, addedMessage);
				}
				base.OnValidationMessageAdded(addedMessage);
			}
			#region IDisposable implementation

			/// <summary>
			///  Detaches the observer from the validation controller.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			/// <summary>
			///  Detaches the observer from the validation controller.
			/// </summary>
			/// <param name="disposing">Dispose called via finalizer (false) or via Dispose method (true)?.</param>
			private void Dispose(bool disposing)
			{
				// disposing is false only on the finalizer path, which means a missed Dispose
				// trips this assert in debug builds.
				Debug.Assert(disposing, "SerializationValidationObserver finalized without being disposed!");
				if (disposing && validationController != null)
				{
					validationController.RemoveObserver(this);
					validationController = null;
				}
				// This is cleared on both paths, and OnValidationMessageAdded checks for null, so
				// messages arriving after disposal are dropped.
				serializationResult = null;
			}

			#endregion IDisposable implementation
		}

		/// <summary>
		///  Schema validation callback.
		/// </summary>
		private sealed class ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback
		{
			private SerializationContext serializationContext;
			private XmlReader reader;

			/// <summary>
			///  ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback constructor.
			/// </summary>
			/// <param name="serializationContext">Serialization context to write validation messages to.</param>
			internal ConfigurationSectionDesignerSerializationBehaviorSchemaValidationCallback(SerializationContext serializationContext)
			{
				Debug.Assert(serializationContext != null);
				this.serializationContext = serializationContext;
			}

			/// <summary>
			///  Set reader to set reader context for reporting errors.
			/// </summary>
			internal XmlReader Reader
			{
				[DebuggerStepThrough]
				set { this.reader = value; }
			}

			/// <summary>
			///  Reports a validation event.
			/// </summary>
			/// <param name="sender">Sending object.</param>
			/// <param name="e">Validation event arguments.</param>
			internal void Handler(object sender, ValidationEventArgs e)
			{
				Debug.Assert(serializationContext != null);
				// The reader may still be null if validation fires before the Reader property is
				// set.
				if (serializationContext != null)
					ConfigurationSectionDesignerSerializationBehaviorSerializationMessages.SchemaValidationError(serializationContext, this.reader, e.Message);
			}
		}

		#endregion Helper classes
	}
}
