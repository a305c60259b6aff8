// Stand-in for the Visual Studio Modeling SDK: the domain data directory (reflection data of the loaded domain models).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>
	/// The classes, relationships, properties and roles of every domain model loaded in a store.
	/// </summary>
	public class DomainDataDirectory
	{
		private readonly Store store;
		private readonly List<DomainModelInfo> domainModels = new List<DomainModelInfo>();
		private readonly List<DomainClassInfo> classes = new List<DomainClassInfo>();
		private readonly Dictionary<Guid, DomainClassInfo> classesById = new Dictionary<Guid, DomainClassInfo>();
		private readonly Dictionary<Type, DomainClassInfo> classesByType = new Dictionary<Type, DomainClassInfo>();
		private readonly Dictionary<Guid, DomainPropertyInfo> properties = new Dictionary<Guid, DomainPropertyInfo>();
		private readonly Dictionary<Guid, DomainRoleInfo> roles = new Dictionary<Guid, DomainRoleInfo>();

		internal DomainDataDirectory(Store store)
		{
			this.store = store;
		}

		public IEnumerable<DomainModelInfo> DomainModels { get { return domainModels.AsReadOnly(); } }

		public IEnumerable<DomainClassInfo> DomainClasses { get { return classes.AsReadOnly(); } }

		public DomainClassInfo FindDomainClass(Guid domainClassId)
		{
			DomainClassInfo info;
			return classesById.TryGetValue(domainClassId, out info) ? info : null;
		}

		public DomainClassInfo GetDomainClass(Guid domainClassId)
		{
			DomainClassInfo info = FindDomainClass(domainClassId);
			if (info == null) throw new DomainDataNotFoundException(domainClassId);
			return info;
		}

		/// <summary>The domain class of a CLR type, or of its nearest registered base type.</summary>
		public DomainClassInfo FindDomainClass(Type implementationClass)
		{
			for (Type type = implementationClass; type != null; type = type.BaseType)
			{
				DomainClassInfo info;
				if (classesByType.TryGetValue(type, out info)) return info;
			}
			return null;
		}

		public DomainClassInfo GetDomainClass(Type implementationClass)
		{
			DomainClassInfo info = FindDomainClass(implementationClass);
			if (info == null) throw new ArgumentException("No domain class for type " + implementationClass + ".", "implementationClass");
			return info;
		}

		public DomainPropertyInfo FindDomainProperty(Guid domainPropertyId)
		{
			DomainPropertyInfo info;
			return properties.TryGetValue(domainPropertyId, out info) ? info : null;
		}

		public DomainPropertyInfo GetDomainProperty(Guid domainPropertyId)
		{
			DomainPropertyInfo info = FindDomainProperty(domainPropertyId);
			if (info == null) throw new DomainDataNotFoundException(domainPropertyId);
			return info;
		}

		public DomainRoleInfo FindDomainRole(Guid domainRoleId)
		{
			DomainRoleInfo info;
			return roles.TryGetValue(domainRoleId, out info) ? info : null;
		}

		public DomainRoleInfo GetDomainRole(Guid domainRoleId)
		{
			DomainRoleInfo info = FindDomainRole(domainRoleId);
			if (info == null) throw new DomainDataNotFoundException(domainRoleId);
			return info;
		}

		#region Loading a domain model

		/// <summary>
		/// Reads the model's reflection lists: its classes (rule types are registered with the rule manager),
		/// then its properties, then its roles.
		/// </summary>
		internal void AddDomainModel(DomainModel model)
		{
			DomainModelInfo modelInfo = new DomainModelInfo(store, model);
			domainModels.Add(modelInfo);
			Type[] types = model.AllDomainModelTypes();
			foreach (Type type in types)
			{
				if (typeof(Rule).IsAssignableFrom(type))
				{
					store.RuleManager.RegisterRule(type);
				}
				else if (typeof(ModelElement).IsAssignableFrom(type) && !classesByType.ContainsKey(type))
				{
					AddClass(type, types, modelInfo);
				}
			}
			LinkBaseClasses();
			foreach (DomainModel.DomainMemberInfo member in model.AllDomainProperties())
			{
				AddProperty(member, modelInfo);
			}
			foreach (DomainModel.DomainRolePlayerInfo rolePlayer in model.AllDomainRoles())
			{
				AddRole(rolePlayer, modelInfo);
			}
		}

		/// <summary>
		/// Registers a class. A listed class without an id of its own (the derived half of a double-derived class)
		/// takes the id, and the relationship data, of the unlisted base class that carries them.
		/// </summary>
		private void AddClass(Type type, Type[] listedTypes, DomainModelInfo modelInfo)
		{
			Type idType = type;
			while (!System.Attribute.IsDefined(idType, typeof(DomainObjectIdAttribute), false) && idType.GetField("DomainClassId", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly) == null
				&& idType.BaseType != null && !listedTypes.Contains(idType.BaseType) && !classesByType.ContainsKey(idType.BaseType))
			{
				idType = idType.BaseType;
			}
			Guid id = GetDomainObjectId(idType, idType.GetField("DomainClassId", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly));
			DomainRelationshipAttribute relationship = (DomainRelationshipAttribute)System.Attribute.GetCustomAttribute(idType, typeof(DomainRelationshipAttribute), false);
			DomainClassInfo info = relationship != null || typeof(ElementLink).IsAssignableFrom(type)
				? new DomainRelationshipInfo(id, type, modelInfo, relationship != null && relationship.IsEmbedding)
				: new DomainClassInfo(id, type, modelInfo);
			info.idType = idType;
			classes.Add(info);
			classesById[id] = info;
			for (Type t = type; t != idType.BaseType; t = t.BaseType)
			{
				classesByType[t] = info;
			}
		}

		private static Guid GetDomainObjectId(MemberInfo member, FieldInfo idField)
		{
			DomainObjectIdAttribute idAttribute = (DomainObjectIdAttribute)System.Attribute.GetCustomAttribute(member, typeof(DomainObjectIdAttribute), false);
			if (idAttribute != null) return idAttribute.Id;
			if (idField != null && idField.FieldType == typeof(Guid)) return (Guid)idField.GetValue(null);
			throw new InvalidOperationException(member.Name + " has no DomainObjectId.");
		}

		private void LinkBaseClasses()
		{
			foreach (DomainClassInfo info in classes)
			{
				info.localDescendants.Clear();
			}
			foreach (DomainClassInfo info in classes)
			{
				info.baseClass = FindDomainClass(info.idType.BaseType);
				if (info.baseClass != null) info.baseClass.localDescendants.Add(info);
			}
		}

		private void AddProperty(DomainModel.DomainMemberInfo member, DomainModelInfo modelInfo)
		{
			DomainClassInfo domainClass = GetDomainClass(member.ImplementationClass);
			FieldInfo instanceField = member.PropertyHandlerType.GetField("Instance", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy);
			if (instanceField == null) throw new InvalidOperationException(member.PropertyHandlerType + " has no static Instance field.");
			DomainPropertyValueHandler handler = (DomainPropertyValueHandler)instanceField.GetValue(null);
			PropertyInfo clrProperty = FindProperty(member.ImplementationClass, member.PropertyName);
			bool isElementName = clrProperty != null && System.Attribute.IsDefined(clrProperty, typeof(ElementNameAttribute), true);
			DomainPropertyInfo info = new DomainPropertyInfo(member.DomainPropertyId, member.PropertyName, domainClass, handler, isElementName, modelInfo);
			properties[info.Id] = info;
			domainClass.localProperties.Add(info);
		}

		private static PropertyInfo FindProperty(Type type, string name)
		{
			for (; type != null; type = type.BaseType)
			{
				PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (property != null) return property;
			}
			return null;
		}

		private void AddRole(DomainModel.DomainRolePlayerInfo rolePlayer, DomainModelInfo modelInfo)
		{
			DomainRelationshipInfo relationship = GetDomainClass(rolePlayer.ImplementationClass) as DomainRelationshipInfo;
			if (relationship == null) throw new InvalidOperationException(rolePlayer.ImplementationClass + " is not a domain relationship.");
			PropertyInfo accessor = FindProperty(rolePlayer.ImplementationClass, rolePlayer.PropertyName);
			if (accessor == null) throw new InvalidOperationException(rolePlayer.ImplementationClass + " has no role property " + rolePlayer.PropertyName + ".");
			DomainRoleAttribute roleAttribute = (DomainRoleAttribute)System.Attribute.GetCustomAttribute(accessor, typeof(DomainRoleAttribute), true);
			if (roleAttribute == null) throw new InvalidOperationException(rolePlayer.PropertyName + " of " + rolePlayer.ImplementationClass + " has no DomainRole attribute.");
			DomainRoleInfo role = new DomainRoleInfo(rolePlayer.DomainRoleId, rolePlayer.PropertyName, relationship, FindDomainClass(accessor.PropertyType), roleAttribute, modelInfo);
			roles[role.Id] = role;
			relationship.SetRole(role);
		}

		#endregion
	}

	/// <summary>Thrown when an id is not known to the domain data directory.</summary>
	public class DomainDataNotFoundException : Exception
	{
		public DomainDataNotFoundException(Guid id)
			: base("No domain object with id " + id + " is loaded in the store.")
		{
		}
	}

	/// <summary>Common part of the domain reflection objects.</summary>
	public abstract class DomainObjectInfo
	{
		internal DomainObjectInfo(Guid id, string name, DomainModelInfo domainModel)
		{
			Id = id;
			Name = name;
			DomainModel = domainModel;
		}

		public Guid Id { get; private set; }

		public string Name { get; private set; }

		public DomainModelInfo DomainModel { get; private set; }
	}

	/// <summary>A loaded domain model.</summary>
	public class DomainModelInfo : DomainObjectInfo
	{
		private readonly Store store;

		internal DomainModelInfo(Store store, DomainModel model)
			: base(model.DomainModelId, model.GetType().Name, null)
		{
			this.store = store;
			Model = model;
		}

		internal DomainModel Model { get; private set; }

		/// <summary>The resolver registered with Store.AddMonikerResolver for this model, or null.</summary>
		public IMonikerResolver MonikerResolver { get { return store.FindMonikerResolver(Id); } }
	}

	/// <summary>A domain class.</summary>
	public class DomainClassInfo : DomainObjectInfo
	{
		internal DomainClassInfo baseClass;
		// The type that carries the class id: the implementation class, or the base half of a double-derived class.
		internal Type idType;
		internal readonly List<DomainClassInfo> localDescendants = new List<DomainClassInfo>();
		internal readonly List<DomainPropertyInfo> localProperties = new List<DomainPropertyInfo>();
		internal readonly List<DomainRoleInfo> localRolesPlayed = new List<DomainRoleInfo>();

		internal DomainClassInfo(Guid id, Type implementationClass, DomainModelInfo domainModel)
			: base(id, implementationClass.Name, domainModel)
		{
			ImplementationClass = implementationClass;
		}

		public Type ImplementationClass { get; private set; }

		public DomainClassInfo BaseDomainClass { get { return baseClass; } }

		/// <summary>Every transitive subclass, not the class itself.</summary>
		public ReadOnlyCollection<DomainClassInfo> AllDescendants
		{
			get
			{
				List<DomainClassInfo> all = new List<DomainClassInfo>();
				foreach (DomainClassInfo child in localDescendants)
				{
					all.Add(child);
					all.AddRange(child.AllDescendants);
				}
				return all.AsReadOnly();
			}
		}

		/// <summary>True for the class itself and for its subclasses.</summary>
		public bool IsDerivedFrom(Guid domainClassId)
		{
			for (DomainClassInfo info = this; info != null; info = info.baseClass)
			{
				if (info.Id == domainClassId) return true;
			}
			return false;
		}

		public bool IsDerivedFrom(DomainClassInfo domainClass)
		{
			return domainClass != null && IsDerivedFrom(domainClass.Id);
		}

		public ReadOnlyCollection<DomainPropertyInfo> AllDomainProperties
		{
			get
			{
				List<DomainPropertyInfo> all = baseClass != null ? new List<DomainPropertyInfo>(baseClass.AllDomainProperties) : new List<DomainPropertyInfo>();
				all.AddRange(localProperties);
				return all.AsReadOnly();
			}
		}

		/// <summary>The roles played by this class or by one of its bases.</summary>
		public ReadOnlyCollection<DomainRoleInfo> AllDomainRolesPlayed
		{
			get
			{
				List<DomainRoleInfo> all = baseClass != null ? new List<DomainRoleInfo>(baseClass.AllDomainRolesPlayed) : new List<DomainRoleInfo>();
				all.AddRange(localRolesPlayed);
				return all.AsReadOnly();
			}
		}

		/// <summary>The property marked [ElementName], or null.</summary>
		public DomainPropertyInfo NameDomainProperty
		{
			get { return AllDomainProperties.FirstOrDefault(p => p.IsElementName); }
		}

		/// <summary>The link that embeds the element (the element is its target), or null.</summary>
		public static ElementLink FindEmbeddingElementLink(ModelElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			foreach (KeyValuePair<DomainRoleInfo, List<ElementLink>> entry in element.RoleLinks)
			{
				if (entry.Key.IsEmbedded && entry.Value.Count > 0) return entry.Value[0];
			}
			return null;
		}

		/// <summary>The element that embeds the given one, or null.</summary>
		public static ModelElement FindEmbeddingElement(ModelElement element)
		{
			ElementLink link = FindEmbeddingElementLink(element);
			return link != null ? link.players[0] : null;
		}

		public static bool HasNameProperty(ModelElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			DomainClassInfo domainClass = element.GetDomainClass();
			return domainClass != null && domainClass.NameDomainProperty != null;
		}

		/// <summary>Gives the element a name (class name plus a number) that none of its siblings has.</summary>
		public static void SetUniqueName(ModelElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			DomainClassInfo domainClass = element.GetDomainClass();
			DomainPropertyInfo nameProperty = domainClass.NameDomainProperty;
			if (nameProperty == null) throw new InvalidOperationException(domainClass.Name + " has no name property.");
			IEnumerable<ModelElement> siblings;
			ModelElement parent = FindEmbeddingElement(element);
			if (parent != null)
			{
				siblings = parent.RoleLinks.Where(entry => entry.Key.IsEmbedding).SelectMany(entry => entry.Value).Select(link => link.players[1]);
			}
			else
			{
				siblings = element.Partition.ElementDirectory.FindElements(domainClass.Id, true);
			}
			HashSet<string> names = new HashSet<string>(siblings.Where(s => s != null && s != element && HasNameProperty(s))
				.Select(s => s.GetDomainClass().NameDomainProperty.GetValue(s) as string).Where(n => n != null));
			string current = nameProperty.GetValue(element) as string;
			if (!string.IsNullOrEmpty(current) && !names.Contains(current)) return;
			int number = 1;
			while (names.Contains(domainClass.Name + number)) number++;
			nameProperty.SetValue(element, domainClass.Name + number);
		}
	}

	/// <summary>A domain relationship.</summary>
	public class DomainRelationshipInfo : DomainClassInfo
	{
		private readonly DomainRoleInfo[] roles = new DomainRoleInfo[2];

		internal DomainRelationshipInfo(Guid id, Type implementationClass, DomainModelInfo domainModel, bool isEmbedding)
			: base(id, implementationClass, domainModel)
		{
			IsEmbedding = isEmbedding;
		}

		public bool IsEmbedding { get; private set; }

		/// <summary>[0] the source role, [1] the target role (inherited from the base relationship when not declared).</summary>
		public ReadOnlyCollection<DomainRoleInfo> DomainRoles
		{
			get
			{
				DomainRelationshipInfo baseRelationship = BaseDomainClass as DomainRelationshipInfo;
				return new ReadOnlyCollection<DomainRoleInfo>(new DomainRoleInfo[]
				{
					roles[0] ?? (baseRelationship != null ? baseRelationship.DomainRoles[0] : null),
					roles[1] ?? (baseRelationship != null ? baseRelationship.DomainRoles[1] : null)
				});
			}
		}

		internal void SetRole(DomainRoleInfo role)
		{
			roles[role.IsSource ? 0 : 1] = role;
			if (roles[0] != null && roles[1] != null)
			{
				roles[0].opposite = roles[1];
				roles[1].opposite = roles[0];
			}
		}
	}

	/// <summary>A role of a domain relationship.</summary>
	public class DomainRoleInfo : DomainObjectInfo
	{
		internal DomainRoleInfo opposite;

		internal DomainRoleInfo(Guid id, string name, DomainRelationshipInfo relationship, DomainClassInfo rolePlayer, DomainRoleAttribute attribute, DomainModelInfo domainModel)
			: base(id, name, domainModel)
		{
			DomainRelationship = relationship;
			RolePlayer = rolePlayer;
			IsSource = attribute.Order == DomainRoleOrder.Source;
			PropagatesDelete = attribute.PropagatesDelete;
			PropagatesCopy = attribute.PropagatesCopy;
			if (rolePlayer != null) rolePlayer.localRolesPlayed.Add(this);
		}

		public DomainClassInfo RolePlayer { get; private set; }

		public DomainRoleInfo OppositeDomainRole { get { return opposite; } }

		public DomainRelationshipInfo DomainRelationship { get; private set; }

		public bool IsSource { get; private set; }

		/// <summary>True for the source role of an embedding relationship.</summary>
		public bool IsEmbedding { get { return IsSource && DomainRelationship.IsEmbedding; } }

		/// <summary>True for the target role of an embedding relationship.</summary>
		public bool IsEmbedded { get { return !IsSource && DomainRelationship.IsEmbedding; } }

		public bool PropagatesDelete { get; private set; }

		public PropagatesCopyOption PropagatesCopy { get; private set; }

		/// <summary>The links in which rolePlayer plays this role, in order.</summary>
		public ReadOnlyCollection<ElementLink> GetElementLinks(ModelElement rolePlayer)
		{
			if (rolePlayer == null) throw new ArgumentNullException("rolePlayer");
			return rolePlayer.GetLinks(Id).ToList().AsReadOnly();
		}

		/// <summary>The opposite role players of those links, in order.</summary>
		public IList<ModelElement> GetLinkedElements(ModelElement rolePlayer)
		{
			if (rolePlayer == null) throw new ArgumentNullException("rolePlayer");
			return rolePlayer.GetLinkedElements(Id).ToList().AsReadOnly();
		}

		#region Static role helpers

		public static ModelElement GetRolePlayer(ElementLink link, Guid domainRoleId)
		{
			if (link == null) throw new ArgumentNullException("link");
			return link.GetRolePlayer(domainRoleId);
		}

		public static void SetRolePlayer(ElementLink link, Guid domainRoleId, ModelElement rolePlayer)
		{
			if (link == null) throw new ArgumentNullException("link");
			link.SetRolePlayer(link.RoleIndex(domainRoleId), rolePlayer, true);
		}

		/// <summary>Makes one end of the link a moniker that is resolved when the serializing transaction commits.</summary>
		public static void SetRolePlayerMoniker(ElementLink link, Guid domainRoleId, Moniker moniker)
		{
			if (link == null) throw new ArgumentNullException("link");
			if (moniker == null) throw new ArgumentNullException("moniker");
			int index = link.RoleIndex(domainRoleId);
			link.SetRolePlayer(index, null, true);
			link.AddPendingMoniker(index, moniker);
		}

		/// <summary>The opposite player of the (first) link in which element plays the role, or null.</summary>
		public static ModelElement GetLinkedElement(ModelElement element, Guid domainRoleId)
		{
			if (element == null) throw new ArgumentNullException("element");
			return element.GetLinkedElements(domainRoleId).FirstOrDefault();
		}

		/// <summary>
		/// Makes newLinkedElement the only opposite player: the existing links are removed (without deleting
		/// their players) and, unless newLinkedElement is null, a new link of the role's relationship is made.
		/// </summary>
		public static void SetLinkedElement(ModelElement element, Guid domainRoleId, ModelElement newLinkedElement)
		{
			if (element == null) throw new ArgumentNullException("element");
			DomainRoleInfo role = element.Store.DomainDataDirectory.GetDomainRole(domainRoleId);
			List<ElementLink> existing = element.GetLinks(domainRoleId).ToList();
			if (existing.Count == 1 && newLinkedElement != null && existing[0].players[role.IsSource ? 1 : 0] == newLinkedElement) return;
			foreach (ElementLink link in existing)
			{
				link.Delete(role.Id, role.OppositeDomainRole.Id);
			}
			if (newLinkedElement != null)
			{
				role.CreateLink(element, newLinkedElement);
			}
		}

		/// <summary>The links of type T in which element plays the role, in order.</summary>
		public static ReadOnlyCollection<T> GetElementLinks<T>(ModelElement element, Guid domainRoleId) where T : ElementLink
		{
			if (element == null) throw new ArgumentNullException("element");
			return element.GetLinks(domainRoleId).OfType<T>().ToList().AsReadOnly();
		}

		#endregion

		/// <summary>Creates a link of this role's relationship, through the owning domain model, with player in this role.</summary>
		internal ElementLink CreateLink(ModelElement player, ModelElement oppositePlayer)
		{
			RoleAssignment[] assignments = new RoleAssignment[] { new RoleAssignment(Id, player), new RoleAssignment(OppositeDomainRole.Id, oppositePlayer) };
			return DomainRelationship.DomainModel.Model.CreateElementLink(player.Partition, DomainRelationship.ImplementationClass, assignments, new PropertyAssignment[0]);
		}
	}

	/// <summary>A domain property.</summary>
	public class DomainPropertyInfo : DomainObjectInfo
	{
		internal DomainPropertyInfo(Guid id, string name, DomainClassInfo domainClass, DomainPropertyValueHandler handler, bool isElementName, DomainModelInfo domainModel)
			: base(id, name, domainModel)
		{
			DomainClass = domainClass;
			PropertyValueHandler = handler;
			IsElementName = isElementName;
		}

		public DomainClassInfo DomainClass { get; private set; }

		public DomainPropertyValueHandler PropertyValueHandler { get; private set; }

		public bool IsElementName { get; private set; }

		public object GetValue(ModelElement element)
		{
			return PropertyValueHandler.GetValueAsObject(element);
		}

		public void SetValue(ModelElement element, object value)
		{
			PropertyValueHandler.SetValueAsObject(element, value);
		}
	}
}
