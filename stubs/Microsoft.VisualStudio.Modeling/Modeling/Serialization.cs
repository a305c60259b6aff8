// Stand-in for the Visual Studio Modeling SDK: XML serialization (context, result, directory, serializer bases).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling
{
	#region Results and messages

	public enum SerializationMessageKind
	{
		Error,
		Warning
	}

	/// <summary>One message of a load or save.</summary>
	public sealed class SerializationMessage
	{
		public SerializationMessage(SerializationMessageKind kind, string message, string location, int line, int column)
		{
			Kind = kind;
			Message = message;
			Location = location;
			Line = line;
			Column = column;
		}

		public SerializationMessageKind Kind { get; private set; }
		public string Message { get; private set; }
		public string Location { get; private set; }
		public int Line { get; private set; }
		public int Column { get; private set; }

		public override string ToString()
		{
			string position = string.IsNullOrEmpty(Location) ? string.Empty : string.Format(CultureInfo.InvariantCulture, "{0}({1},{2}): ", Location, Line, Column);
			return position + Kind + ": " + Message;
		}
	}

	/// <summary>The messages of a load or save; an error makes it fail.</summary>
	public class SerializationResult : IEnumerable<SerializationMessage>
	{
		private readonly List<SerializationMessage> messages = new List<SerializationMessage>();

		public SerializationResult()
		{
		}

		public void AddMessage(SerializationMessage message)
		{
			if (message == null) throw new ArgumentNullException("message");
			messages.Add(message);
			if (message.Kind == SerializationMessageKind.Error) Failed = true;
		}

		public bool Failed { get; set; }

		public Encoding Encoding { get; set; }

		public IEnumerator<SerializationMessage> GetEnumerator() { return messages.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The state of one load or save: directory, file location, result and options.</summary>
	public class SerializationContext
	{
		/// <summary>Key of the context in the TransactionContext of the serializing transaction.</summary>
		public static readonly object TransactionContextKey = new object();

		public SerializationContext(DomainXmlSerializerDirectory directory, string location, SerializationResult result)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (result == null) throw new ArgumentNullException("result");
			Directory = directory;
			Location = location ?? string.Empty;
			Result = result;
		}

		public DomainXmlSerializerDirectory Directory { get; private set; }

		public string Location { get; private set; }

		public SerializationResult Result { get; private set; }

		public bool WriteOptionalPropertiesWithDefaultValue { get; set; }
	}

	/// <summary>Settings of the root element being written.</summary>
	public class RootElementSettings
	{
		public RootElementSettings()
		{
		}

		public string SchemaTargetNamespace { get; set; }

		public Version Version { get; set; }
	}

	/// <summary>Finds the schema files of an XML namespace.</summary>
	public interface ISchemaResolver
	{
		IList<string> ResolveSchema(string targetNamespace);
	}

	/// <summary>Locates serializers of extension domain models.</summary>
	public interface ISerializerLocator
	{
	}

	#endregion

	#region Directory and behaviors

	/// <summary>A domain model's serialization: its (domain class id, serializer type) table and XML namespaces.</summary>
	public abstract class DomainXmlSerializationBehavior
	{
		protected DomainXmlSerializationBehavior()
		{
		}

		public abstract DomainXmlSerializerDirectoryEntry[] ClassSerializers { get; }

		public virtual DomainXmlSerializerNamespaceEntry[] Namespaces { get { return new DomainXmlSerializerNamespaceEntry[0]; } }
	}

	public sealed class DomainXmlSerializerDirectoryEntry
	{
		public DomainXmlSerializerDirectoryEntry(Guid domainClassId, Type serializerType)
		{
			DomainClassId = domainClassId;
			SerializerType = serializerType;
		}

		public Guid DomainClassId { get; private set; }
		public Type SerializerType { get; private set; }
	}

	public sealed class DomainXmlSerializerNamespaceEntry
	{
		public DomainXmlSerializerNamespaceEntry(string targetNamespace, Type domainModelType)
		{
			TargetNamespace = targetNamespace;
		}

		public string TargetNamespace { get; private set; }
	}

	/// <summary>Maps domain class ids to the (one) serializer instance of each class.</summary>
	public class DomainXmlSerializerDirectory
	{
		private readonly Dictionary<Guid, DomainClassXmlSerializer> serializers = new Dictionary<Guid, DomainClassXmlSerializer>();
		private readonly Dictionary<Type, DomainClassXmlSerializer> instances = new Dictionary<Type, DomainClassXmlSerializer>();
		private readonly List<DomainXmlSerializationBehavior> behaviors = new List<DomainXmlSerializationBehavior>();

		public DomainXmlSerializerDirectory()
		{
		}

		public void AddBehavior(DomainXmlSerializationBehavior behavior)
		{
			if (behavior == null) throw new ArgumentNullException("behavior");
			if (behaviors.Contains(behavior)) return;
			behaviors.Add(behavior);
			foreach (DomainXmlSerializerDirectoryEntry entry in behavior.ClassSerializers)
			{
				DomainClassXmlSerializer serializer;
				if (!instances.TryGetValue(entry.SerializerType, out serializer))
				{
					serializer = (DomainClassXmlSerializer)Activator.CreateInstance(entry.SerializerType, true);
					serializer.domainClassId = entry.DomainClassId;
					instances.Add(entry.SerializerType, serializer);
				}
				serializers[entry.DomainClassId] = serializer;
			}
		}

		/// <summary>The serializer registered for exactly that class id, or null.</summary>
		public DomainClassXmlSerializer GetSerializer(Guid domainClassId)
		{
			DomainClassXmlSerializer serializer;
			return serializers.TryGetValue(domainClassId, out serializer) ? serializer : null;
		}

		public IEnumerable<DomainXmlSerializerNamespaceEntry> Namespaces
		{
			get { return behaviors.SelectMany(b => b.Namespaces ?? new DomainXmlSerializerNamespaceEntry[0]); }
		}
	}

	#endregion

	#region Serializer bases

	/// <summary>
	/// Base of the serializer of a domain class. The generated serializers override these members and call
	/// the base ones, which read and write nothing but the element itself.
	/// </summary>
	public abstract class DomainClassXmlSerializer
	{
		// The class this serializer was registered for (set by the directory).
		internal Guid domainClassId;

		protected DomainClassXmlSerializer()
		{
		}

		public virtual string XmlTagName { get { return string.Empty; } }

		public virtual string MonikerTagName { get { return string.Empty; } }

		public virtual string MonikerAttributeName { get { return string.Empty; } }

		public virtual void Reset()
		{
		}

		/// <summary>Enters on the element's start tag and leaves past its end tag.</summary>
		public virtual void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						SerializationUtilities.AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "Unexpected XML element '" + reader.LocalName + "'.");
						SerializationUtilities.Skip(reader);
					}
				}
			}
			SerializationUtilities.Skip(reader);
		}

		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>Creates the element when the reader is on this class's tag; does not move the reader.</summary>
		public virtual ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element && !string.IsNullOrEmpty(XmlTagName) && reader.LocalName == XmlTagName)
			{
				return CreateInstance(serializationContext, reader, partition);
			}
			return null;
		}

		/// <summary>Creates an element of the serializer's class with the Id read from the tag, through the owning domain model.</summary>
		protected virtual ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			DomainClassInfo domainClass = partition.DomainDataDirectory.GetDomainClass(domainClassId);
			List<PropertyAssignment> assignments = new List<PropertyAssignment>();
			string id = reader.GetAttribute("Id");
			if (!string.IsNullOrEmpty(id))
			{
				try
				{
					assignments.Add(new PropertyAssignment(ElementFactory.IdPropertyAssignment, new Guid(id)));
				}
				catch (FormatException)
				{
					SerializationUtilities.AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "Invalid Id '" + id + "'.");
				}
			}
			return domainClass.DomainModel.Model.CreateElement(partition, domainClass.ImplementationClass, assignments.ToArray());
		}

		/// <summary>Reads a moniker when the reader is on this class's moniker tag; does not move the reader.</summary>
		public virtual Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element && !string.IsNullOrEmpty(MonikerTagName) && reader.LocalName == MonikerTagName)
			{
				return CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
			}
			return null;
		}

		/// <summary>A moniker to an element of this class, named by the moniker attribute.</summary>
		protected virtual Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerString = reader.GetAttribute(MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerString))
			{
				SerializationUtilities.AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "Missing moniker attribute '" + MonikerAttributeName + "'.");
				return null;
			}
			Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, domainClassId, partition.Store), partition.Store);
			moniker.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		/// <summary>Writes the element (and, when rootElementSettings is given, the root namespace and dslVersion).</summary>
		public virtual void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.InvariantCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed) WriteElements(serializationContext, element, writer);
			writer.WriteEndElement();
		}

		public void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			Write(serializationContext, element, writer, null);
		}

		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		/// <summary>Writes &lt;monikerTag attr="reference"/&gt;, the reference made by the relationship serializer when there is one.</summary>
		public virtual void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			string reference = relSerializer != null
				? relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element)
				: CalculateQualifiedName(serializationContext.Directory, element);
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, reference);
			writer.WriteEndElement();
		}

		/// <summary>The element's moniker text; the base uses its Id.</summary>
		public virtual string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			return element.Id.ToString("D", CultureInfo.InvariantCulture);
		}

		/// <summary>The scope used to shorten references; the base has none.</summary>
		public virtual string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			return string.Empty;
		}
	}

	/// <summary>Base of the serializer of a domain relationship.</summary>
	public abstract class DomainRelationshipXmlSerializer : DomainClassXmlSerializer
	{
		protected DomainRelationshipXmlSerializer()
		{
		}

		public virtual bool SerializesId { get { return false; } }

		public virtual bool UsesFullForm { get { return false; } }

		/// <summary>Creates a link of a derived relationship named by the tag; the base knows none.</summary>
		public virtual ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return null;
		}

		/// <summary>
		/// Turns a reference read from a file into a moniker: a relative reference is prefixed with the
		/// source's moniker qualifier as "{qualifier}/{reference}". The inverse of SerializeReference.
		/// </summary>
		public virtual Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			if (string.IsNullOrEmpty(monikerString)) throw new ArgumentNullException("monikerString");
			if (store == null) throw new ArgumentNullException("store");
			string key = monikerString;
			if (!SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string qualifier = sourceSerializer != null ? sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement) : string.Empty;
				if (!string.IsNullOrEmpty(qualifier)) key = qualifier + "/" + monikerString;
			}
			return new Moniker(new MonikerKey(key, this.domainClassId, domainClassId, store), store);
		}

		/// <summary>
		/// The reference to write for a target: its qualified name, shortened to the part after the qualifier
		/// when source and target share a qualifier. The inverse of MonikerizeReference.
		/// </summary>
		public virtual string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			if (targetElement == null) throw new ArgumentNullException("targetElement");
			DomainXmlSerializerDirectory directory = serializationContext.Directory;
			DomainClassXmlSerializer targetSerializer = directory.GetSerializer(targetElement.GetDomainClass().Id);
			string monikerString = targetSerializer.CalculateQualifiedName(directory, targetElement);
			string targetQualifier = targetSerializer.GetMonikerQualifier(directory, targetElement);
			if (!string.IsNullOrEmpty(targetQualifier) && monikerString.StartsWith(targetQualifier + "/", StringComparison.Ordinal))
			{
				DomainClassXmlSerializer sourceSerializer = directory.GetSerializer(sourceElement.GetDomainClass().Id);
				string sourceQualifier = sourceSerializer != null ? sourceSerializer.GetMonikerQualifier(directory, sourceElement) : string.Empty;
				if (string.Equals(targetQualifier, sourceQualifier, StringComparison.Ordinal))
				{
					string shortened = monikerString.Substring(targetQualifier.Length + 1);
					if (!SimpleMonikerResolver.IsFullyQualified(shortened)) monikerString = shortened;
				}
			}
			return monikerString;
		}
	}

	#endregion

	#region Monikers

	/// <summary>The name of a referenced element, with the relationship and the expected class of the target.</summary>
	public class MonikerKey
	{
		public MonikerKey(string monikerString, Guid relationshipDomainClassId, Guid domainClassId, Store store)
		{
			MonikerString = monikerString;
			DomainClassId = domainClassId;
		}

		public string MonikerString { get; private set; }
		public Guid DomainClassId { get; private set; }
	}

	/// <summary>A reference to an element by name, resolved when the serializing transaction commits.</summary>
	public class Moniker
	{
		public Moniker(MonikerKey key, Store store)
		{
			if (key == null) throw new ArgumentNullException("key");
			MonikerKey = key;
			Store = store;
		}

		public MonikerKey MonikerKey { get; private set; }
		public Store Store { get; private set; }
		public string Location { get; set; }
		public int Line { get; set; }
		public int Column { get; set; }
	}

	/// <summary>Finds the element a moniker names.</summary>
	public interface IMonikerResolver
	{
		ModelElement ResolveMoniker(Moniker moniker);
	}

	/// <summary>
	/// Resolves monikers by qualified name: the elements of the moniker's class (subclasses included, all
	/// partitions) are named by their serializer's CalculateQualifiedName.
	/// </summary>
	public class SimpleMonikerResolver : IMonikerResolver, IDisposable
	{
		private Dictionary<string, ModelElement> processed = new Dictionary<string, ModelElement>(StringComparer.Ordinal);

		public SimpleMonikerResolver(Store store, DomainXmlSerializerDirectory directory)
		{
			if (store == null) throw new ArgumentNullException("store");
			if (directory == null) throw new ArgumentNullException("directory");
			Store = store;
			Directory = directory;
		}

		protected Store Store { get; private set; }

		protected DomainXmlSerializerDirectory Directory { get; private set; }

		/// <summary>True for a qualified name that starts at the root ("/...").</summary>
		public static bool IsFullyQualified(string monikerString)
		{
			return monikerString != null && monikerString.StartsWith("/", StringComparison.Ordinal);
		}

		public virtual ModelElement ResolveMoniker(Moniker moniker)
		{
			return Resolve(moniker, new Dictionary<ModelElement, string>());
		}

		internal ModelElement Resolve(Moniker moniker, Dictionary<ModelElement, string> names)
		{
			if (moniker == null) throw new ArgumentNullException("moniker");
			DomainClassInfo target = Store.DomainDataDirectory.FindDomainClass(moniker.MonikerKey.DomainClassId);
			if (target == null) return null;
			foreach (ModelElement element in Store.elements)
			{
				DomainClassInfo elementClass = element.GetDomainClass();
				if (element.IsDeleted || elementClass == null || !elementClass.IsDerivedFrom(target)) continue;
				string name;
				if (!names.TryGetValue(element, out name))
				{
					name = QualifiedName(element);
					names.Add(element, name);
				}
				if (name != null && string.Equals(name, moniker.MonikerKey.MonikerString, StringComparison.Ordinal)) return element;
			}
			return null;
		}

		/// <summary>The element's qualified name, by the serializer of its class (or of the nearest base that has one).</summary>
		private string QualifiedName(ModelElement element)
		{
			for (DomainClassInfo info = element.GetDomainClass(); info != null; info = info.BaseDomainClass)
			{
				DomainClassXmlSerializer serializer = Directory.GetSerializer(info.Id);
				if (serializer != null) return serializer.CalculateQualifiedName(Directory, element);
			}
			return null;
		}

		/// <summary>
		/// Registers the element's moniker; throws AmbiguousMonikerException when an element of the same class
		/// family already has it. Links and classes without a moniker form are not registered.
		/// </summary>
		public virtual void ProcessAddedElement(ModelElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (processed == null) processed = new Dictionary<string, ModelElement>(StringComparer.Ordinal);
			DomainClassInfo domainClass = element.GetDomainClass();
			if (element is ElementLink || domainClass == null) return;
			DomainClassXmlSerializer serializer = null;
			for (DomainClassInfo info = domainClass; info != null && serializer == null; info = info.BaseDomainClass)
			{
				serializer = Directory.GetSerializer(info.Id);
			}
			if (serializer == null || string.IsNullOrEmpty(serializer.MonikerTagName)) return;
			string name = serializer.CalculateQualifiedName(Directory, element);
			if (string.IsNullOrEmpty(name)) return;
			DomainClassInfo root = domainClass;
			while (root.BaseDomainClass != null && root.BaseDomainClass.DomainModel == domainClass.DomainModel) root = root.BaseDomainClass;
			string key = root.Id.ToString("N") + name;
			ModelElement existing;
			if (processed.TryGetValue(key, out existing) && existing != element)
			{
				throw new AmbiguousMonikerException(name, existing);
			}
			processed[key] = element;
		}

		public void Dispose()
		{
			processed = null;
		}
	}

	/// <summary>Two elements with the same moniker.</summary>
	public class AmbiguousMonikerException : Exception
	{
		public AmbiguousMonikerException(string moniker, ModelElement element)
			: base("The moniker '" + moniker + "' is used by more than one element.")
		{
			Moniker = moniker;
			Element = element;
		}

		public string Moniker { get; private set; }

		public ModelElement Element { get; private set; }
	}

	#endregion

	public partial class Store
	{
		private void RemovePendingMoniker(PendingMoniker pending)
		{
			pendingMonikers.Remove(pending);
			TransactionManager.RecordUndo(delegate { pendingMonikers.Add(pending); });
		}

		/// <summary>
		/// End of a serializing transaction: resolves the pending monikers (an unresolved one is reported in the
		/// transaction's SerializationContext result and its link deleted), then deletes the links that still
		/// have an empty end.
		/// </summary>
		internal void CompleteSerialization(Transaction transaction)
		{
			SerializationContext context = null;
			for (Transaction t = transaction; t != null && context == null; t = t.Parent)
			{
				object value;
				if (t.Context.ContextInfo.TryGetValue(SerializationContext.TransactionContextKey, out value)) context = value as SerializationContext;
			}
			Dictionary<ModelElement, string> names = new Dictionary<ModelElement, string>();
			foreach (PendingMoniker pending in pendingMonikers.ToList())
			{
				if (pending.Link.IsDeleted)
				{
					RemovePendingMoniker(pending);
					continue;
				}
				MonikerKey key = pending.Moniker.MonikerKey;
				DomainClassInfo target = DomainDataDirectory.FindDomainClass(key.DomainClassId);
				IMonikerResolver resolver = (target != null ? FindMonikerResolver(target.DomainModel.Id) : null)
					?? MonikerResolvers.FirstOrDefault()
					?? new SimpleMonikerResolver(this, SerializerDirectory);
				SimpleMonikerResolver simple = resolver as SimpleMonikerResolver;
				ModelElement element = simple != null ? simple.Resolve(pending.Moniker, names) : resolver.ResolveMoniker(pending.Moniker);
				if (element != null)
				{
					pending.Link.SetRolePlayer(pending.Index, element, false);
				}
				else
				{
					// After a failure (such as a file cut short) unresolved references are only its consequence.
					if (context != null && !context.Result.Failed)
					{
						context.Result.AddMessage(new SerializationMessage(SerializationMessageKind.Error,
							string.Format(CultureInfo.CurrentCulture, "Cannot resolve the reference '{0}' to an element of type {1}.", key.MonikerString, target != null ? target.Name : key.DomainClassId.ToString()),
							pending.Moniker.Location, pending.Moniker.Line, pending.Moniker.Column));
					}
					DomainRoleInfo[] roles = pending.Link.Roles;
					RemovePendingMoniker(pending);
					pending.Link.Delete(roles[0].Id, roles[1].Id);
				}
			}
			foreach (ElementLink link in elements.OfType<ElementLink>().Where(l => l.players[0] == null || l.players[1] == null).ToList())
			{
				if (!link.IsDeleted && !pendingMonikers.Any(p => p.Link == link))
				{
					DomainRoleInfo[] roles = link.Roles;
					link.Delete(roles[0].Id, roles[1].Id);
				}
			}
		}
	}
}
