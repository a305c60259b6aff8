// Stand-in for the Visual Studio Modeling SDK: the in-memory store, its partitions and element directories.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>
	/// The in-memory model store: domain models, elements in partitions, transactions, rules and events.
	/// </summary>
	public partial class Store
	{
		private readonly List<DomainModel> domainModels = new List<DomainModel>();
		private readonly Dictionary<Guid, IMonikerResolver> monikerResolvers = new Dictionary<Guid, IMonikerResolver>();
		// Every element of the store, in creation order, and by id.
		internal readonly List<ModelElement> elements = new List<ModelElement>();
		internal readonly Dictionary<Guid, ModelElement> elementsById = new Dictionary<Guid, ModelElement>();
		// Link ends that wait for their moniker to be resolved.
		internal readonly List<PendingMoniker> pendingMonikers = new List<PendingMoniker>();

		/// <summary>
		/// Creates a store and loads the given domain models, each after the models it depends on.
		/// </summary>
		public Store(params Type[] domainModelTypes)
		{
			SerializerDirectory = new DomainXmlSerializerDirectory();
			RuleManager = new RuleManager(this);
			TransactionManager = new TransactionManager(this);
			EventManagerDirectory = new EventManagerDirectory();
			DomainDataDirectory = new DomainDataDirectory(this);
			ElementDirectory = new ElementDirectory(this, null);
			DefaultPartition = new Partition(this);
			if (domainModelTypes != null)
			{
				foreach (Type type in domainModelTypes)
				{
					LoadDomainModel(type, new HashSet<Type>());
				}
			}
		}

		private void LoadDomainModel(Type domainModelType, HashSet<Type> loading)
		{
			if (domainModelType == null) throw new ArgumentNullException("domainModelType");
			if (domainModels.Any(m => m.GetType() == domainModelType) || !loading.Add(domainModelType)) return;
			foreach (DependsOnDomainModelAttribute dependency in domainModelType.GetCustomAttributes(typeof(DependsOnDomainModelAttribute), false))
			{
				LoadDomainModel(dependency.DomainModelType, loading);
			}
			DomainModel model = (DomainModel)Activator.CreateInstance(domainModelType, this);
			domainModels.Add(model);
			DomainDataDirectory.AddDomainModel(model);
		}

		public Partition DefaultPartition { get; private set; }

		public Partition DefaultPartitionForClass(Guid domainClassId) { return DefaultPartition; }

		public DomainDataDirectory DomainDataDirectory { get; private set; }

		public DomainXmlSerializerDirectory SerializerDirectory { get; private set; }

		public EventManagerDirectory EventManagerDirectory { get; private set; }

		public RuleManager RuleManager { get; private set; }

		public TransactionManager TransactionManager { get; private set; }

		public ElementDirectory ElementDirectory { get; private set; }

		public bool TransactionActive { get { return TransactionManager.InTransaction; } }

		public bool InUndoRedoOrRollback { get; internal set; }

		public bool InSerializationTransaction
		{
			get
			{
				for (Transaction t = TransactionManager.CurrentTransaction; t != null; t = t.Parent)
				{
					if (t.IsSerializing) return true;
				}
				return false;
			}
		}

		public IMonikerResolver FindMonikerResolver(Guid domainModelId)
		{
			IMonikerResolver resolver;
			return monikerResolvers.TryGetValue(domainModelId, out resolver) ? resolver : null;
		}

		public void AddMonikerResolver(Guid domainModelId, IMonikerResolver resolver)
		{
			monikerResolvers[domainModelId] = resolver;
		}

		internal IEnumerable<IMonikerResolver> MonikerResolvers { get { return monikerResolvers.Values; } }

		#region Element bookkeeping

		/// <summary>Throws unless a transaction is open (the store changes only inside one).</summary>
		internal void CheckInTransaction()
		{
			if (!TransactionActive && !InUndoRedoOrRollback)
			{
				throw new InvalidOperationException("The store can be changed only inside a transaction.");
			}
		}

		internal void AddElement(ModelElement element, int index)
		{
			if (elementsById.ContainsKey(element.Id))
			{
				throw new InvalidOperationException("An element with id " + element.Id + " already exists in the store.");
			}
			elementsById.Add(element.Id, element);
			if (index < 0 || index > elements.Count) elements.Add(element); else elements.Insert(index, element);
		}

		internal int RemoveElement(ModelElement element)
		{
			elementsById.Remove(element.Id);
			int index = elements.IndexOf(element);
			if (index >= 0) elements.RemoveAt(index);
			return index;
		}

		#endregion
	}

	/// <summary>
	/// A part of the store that holds its own elements (the model, a diagram).
	/// </summary>
	public class Partition
	{
		public Partition(Store store)
		{
			if (store == null) throw new ArgumentNullException("store");
			Store = store;
			ElementDirectory = new ElementDirectory(store, this);
		}

		public Store Store { get; private set; }

		public DomainDataDirectory DomainDataDirectory { get { return Store.DomainDataDirectory; } }

		public ElementDirectory ElementDirectory { get; private set; }
	}

	/// <summary>
	/// The elements of a store, or of one partition.
	/// </summary>
	public class ElementDirectory
	{
		private readonly Store store;
		private readonly Partition partition;

		internal ElementDirectory(Store store, Partition partition)
		{
			this.store = store;
			this.partition = partition;
		}

		private IEnumerable<ModelElement> Elements
		{
			get { return partition == null ? store.elements : store.elements.Where(e => e.Partition == partition); }
		}

		public ReadOnlyCollection<ModelElement> AllElements
		{
			get { return Elements.ToList().AsReadOnly(); }
		}

		public ReadOnlyCollection<ModelElement> FindElements(Guid domainClassId, bool includeDerivedClasses)
		{
			DomainClassInfo domainClass = store.DomainDataDirectory.FindDomainClass(domainClassId);
			if (domainClass == null) return new List<ModelElement>().AsReadOnly();
			return Elements.Where(e =>
			{
				DomainClassInfo elementClass = e.GetDomainClass();
				return includeDerivedClasses ? elementClass != null && elementClass.IsDerivedFrom(domainClass) : elementClass == domainClass;
			}).ToList().AsReadOnly();
		}

		public ReadOnlyCollection<T> FindElements<T>() where T : ModelElement
		{
			return FindElements<T>(false);
		}

		public ReadOnlyCollection<T> FindElements<T>(bool includeDerivedClasses) where T : ModelElement
		{
			return Elements.OfType<T>().Where(e => includeDerivedClasses || e.GetType() == typeof(T)).ToList().AsReadOnly();
		}
	}
}
