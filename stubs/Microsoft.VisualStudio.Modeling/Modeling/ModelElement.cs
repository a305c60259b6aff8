// Stand-in for the Visual Studio Modeling SDK: model elements, links, role collections and property handlers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>
	/// Root of every domain class. An element is added to the store when it is constructed.
	/// </summary>
	[DomainObjectId("03314a5b-f4b9-416e-8ec6-ad761985b2d6")]
	public abstract class ModelElement
	{
		private readonly Partition partition;
		private readonly Guid id;
		private DomainClassInfo domainClass;
		private bool isDeleted;
		private bool isDeleting;
		// Set while the constructor applies the property assignments: no change events then.
		internal bool initializing;
		// The links this element plays in, per role, in order.
		private readonly List<KeyValuePair<DomainRoleInfo, List<ElementLink>>> roleLinks = new List<KeyValuePair<DomainRoleInfo, List<ElementLink>>>();

		protected ModelElement(Partition partition, params PropertyAssignment[] propertyAssignments)
			: this(partition, propertyAssignments, false)
		{
		}

		internal ModelElement(Partition partition, PropertyAssignment[] propertyAssignments, bool isLink)
		{
			if (partition == null) throw new ArgumentNullException("partition");
			this.partition = partition;
			partition.Store.CheckInTransaction();
			id = Guid.NewGuid();
			if (propertyAssignments != null)
			{
				foreach (PropertyAssignment assignment in propertyAssignments)
				{
					if (assignment != null && assignment.PropertyId == ElementFactory.IdPropertyAssignment) id = (Guid)assignment.Value;
				}
			}
			Store store = partition.Store;
			store.AddElement(this, -1);
			store.TransactionManager.RecordUndo(delegate
			{
				store.RemoveElement(this);
				ElementLink link = this as ElementLink;
				if (link != null) link.Detach();
				isDeleted = true;
			});
			if (!isLink) FinishCreation(propertyAssignments);
		}

		/// <summary>Applies the property assignments, then raises ElementAdded (rules and event).</summary>
		internal void FinishCreation(PropertyAssignment[] propertyAssignments)
		{
			if (propertyAssignments != null)
			{
				initializing = true;
				try
				{
					foreach (PropertyAssignment assignment in propertyAssignments)
					{
						if (assignment == null || assignment.PropertyId == ElementFactory.IdPropertyAssignment) continue;
						Store.DomainDataDirectory.GetDomainProperty(assignment.PropertyId).SetValue(this, assignment.Value);
					}
				}
				finally
				{
					initializing = false;
				}
			}
			Store.NotifyElementAdded(this);
		}

		public Guid Id { get { return id; } }

		public Partition Partition { get { return partition; } }

		public Store Store { get { return partition.Store; } }

		public bool IsDeleted { get { return isDeleted; } }

		public bool IsDeleting { get { return isDeleting; } }

		/// <summary>The domain class of the element: that of its type, or of its nearest registered base type.</summary>
		public DomainClassInfo GetDomainClass()
		{
			if (domainClass == null) domainClass = Store.DomainDataDirectory.FindDomainClass(GetType());
			return domainClass;
		}

		#region Links

		internal IEnumerable<KeyValuePair<DomainRoleInfo, List<ElementLink>>> RoleLinks { get { return roleLinks; } }

		internal List<ElementLink> GetLinkList(DomainRoleInfo role, bool create)
		{
			foreach (KeyValuePair<DomainRoleInfo, List<ElementLink>> entry in roleLinks)
			{
				if (entry.Key == role) return entry.Value;
			}
			if (!create) return null;
			List<ElementLink> list = new List<ElementLink>();
			roleLinks.Add(new KeyValuePair<DomainRoleInfo, List<ElementLink>>(role, list));
			return list;
		}

		/// <summary>The links in which this element plays the role, in order.</summary>
		internal IEnumerable<ElementLink> GetLinks(Guid domainRoleId)
		{
			foreach (KeyValuePair<DomainRoleInfo, List<ElementLink>> entry in roleLinks)
			{
				if (entry.Key.Id == domainRoleId) return entry.Value;
			}
			return Enumerable.Empty<ElementLink>();
		}

		/// <summary>The opposite players of those links (unresolved ends left out), in order.</summary>
		internal IEnumerable<ModelElement> GetLinkedElements(Guid domainRoleId)
		{
			DomainRoleInfo role = Store.DomainDataDirectory.GetDomainRole(domainRoleId);
			int opposite = role.IsSource ? 1 : 0;
			return GetLinks(domainRoleId).Select(link => link.players[opposite]).Where(player => player != null);
		}

		/// <summary>The live collection of the opposite role players of the links in which element plays the role.</summary>
		public static TCollection GetRoleCollection<TCollection, TElement>(ModelElement element, Guid domainRoleId)
			where TCollection : LinkedElementCollection<TElement>
			where TElement : ModelElement
		{
			if (element == null) throw new ArgumentNullException("element");
			if (typeof(TCollection) == typeof(LinkedElementCollection<TElement>))
			{
				return (TCollection)new LinkedElementCollection<TElement>(element, domainRoleId);
			}
			return (TCollection)Activator.CreateInstance(typeof(TCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { element, domainRoleId }, CultureInfo.InvariantCulture);
		}

		protected TCollection GetRoleCollection<TCollection, TElement>(Guid domainRoleId)
			where TCollection : LinkedElementCollection<TElement>
			where TElement : ModelElement
		{
			return GetRoleCollection<TCollection, TElement>(this, domainRoleId);
		}

		#endregion

		#region Delete

		/// <summary>Deletes the element with its links, what it embeds, and the players of PropagatesDelete roles.</summary>
		public void Delete()
		{
			Delete(new Guid[0]);
		}

		/// <summary>Deletes the element; deletion does not propagate through the given roles.</summary>
		public void Delete(params Guid[] domainRoleIdsToNotPropagate)
		{
			if (isDeleted || isDeleting) return;
			Store store = Store;
			store.CheckInTransaction();
			HashSet<Guid> notPropagated = new HashSet<Guid>(domainRoleIdsToNotPropagate ?? new Guid[0]);
			isDeleting = true;
			try
			{
				foreach (KeyValuePair<DomainRoleInfo, List<ElementLink>> entry in roleLinks.ToList())
				{
					foreach (ElementLink link in entry.Value.ToList())
					{
						ModelElement opposite = link.players[entry.Key.IsSource ? 1 : 0];
						link.Delete(domainRoleIdsToNotPropagate);
						if (entry.Key.IsEmbedding && opposite != null && !notPropagated.Contains(entry.Key.OppositeDomainRole.Id))
						{
							opposite.Delete(domainRoleIdsToNotPropagate);
						}
					}
				}
				ElementLink self = this as ElementLink;
				if (self != null) self.DeleteEnds(notPropagated);
				int index = store.RemoveElement(this);
				store.TransactionManager.RecordUndo(delegate
				{
					store.AddElement(this, index);
					isDeleted = false;
				});
				isDeleted = true;
			}
			finally
			{
				isDeleting = false;
			}
			store.NotifyElementDeleted(this);
		}

		#endregion

		#region Merge

		/// <summary>Whether an element of the prototype's class can be merged into this one. The base allows none.</summary>
		protected virtual bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			return false;
		}

		/// <summary>Links a merged element to this one through an embedding relationship that fits both classes.</summary>
		protected virtual void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			DomainRoleInfo role = FindEmbeddingRole(sourceElement);
			if (role != null) role.CreateLink(this, sourceElement);
		}

		/// <summary>Removes the embedding links between this element and a detached one, without deleting either.</summary>
		protected virtual void MergeDisconnect(ModelElement sourceElement)
		{
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			foreach (KeyValuePair<DomainRoleInfo, List<ElementLink>> entry in roleLinks.ToList())
			{
				if (!entry.Key.IsEmbedding) continue;
				foreach (ElementLink link in entry.Value.ToList())
				{
					if (link.players[1] == sourceElement) link.Delete(entry.Key.Id, entry.Key.OppositeDomainRole.Id);
				}
			}
		}

		private DomainRoleInfo FindEmbeddingRole(ModelElement child)
		{
			DomainClassInfo childClass = child.GetDomainClass();
			return GetDomainClass().AllDomainRolesPlayed.FirstOrDefault(r => r.IsEmbedding && r.OppositeDomainRole != null && childClass.IsDerivedFrom(r.OppositeDomainRole.RolePlayer));
		}

		#endregion
	}

	/// <summary>
	/// Root of every domain relationship: a link between a source and a target role player.
	/// </summary>
	[DomainObjectId("b12dac5b-4536-4c10-ac5c-ed5306d5cb66")]
	public abstract class ElementLink : ModelElement
	{
		// [0] source, [1] target. They stay readable after the link is deleted.
		internal readonly ModelElement[] players = new ModelElement[2];
		private DomainRoleInfo[] roles;

		protected ElementLink(Partition partition, params RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		protected ElementLink(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments, true)
		{
			if (GetDomainRelationship() == null) throw new InvalidOperationException(GetType().Name + " is not a registered domain relationship.");
			if (roleAssignments != null)
			{
				foreach (RoleAssignment assignment in roleAssignments)
				{
					int index = RoleIndex(assignment.DomainRoleId);
					if (assignment.RolePlayerMoniker != null) AddPendingMoniker(index, assignment.RolePlayerMoniker);
					else if (assignment.RolePlayer != null) SetRolePlayer(index, assignment.RolePlayer, false);
				}
			}
			FinishCreation(propertyAssignments);
		}

		public DomainRelationshipInfo GetDomainRelationship()
		{
			return GetDomainClass() as DomainRelationshipInfo;
		}

		internal DomainRoleInfo[] Roles
		{
			get
			{
				if (roles == null) roles = GetDomainRelationship().DomainRoles.ToArray();
				return roles;
			}
		}

		internal int RoleIndex(Guid domainRoleId)
		{
			DomainRoleInfo[] all = Roles;
			for (int i = 0; i < 2; i++)
			{
				if (all[i] != null && all[i].Id == domainRoleId) return i;
			}
			throw new ArgumentException("Role " + domainRoleId + " is not a role of " + GetType().Name + ".", "domainRoleId");
		}

		/// <summary>The role players, [0] source and [1] target (null for an end not yet filled).</summary>
		public ReadOnlyCollection<ModelElement> LinkedElements
		{
			get { return new ReadOnlyCollection<ModelElement>((ModelElement[])players.Clone()); }
		}

		public ModelElement GetRolePlayer(Guid domainRoleId)
		{
			return players[RoleIndex(domainRoleId)];
		}

		/// <summary>Sets one end, moving the link from the old player's role links to the new player's.</summary>
		internal void SetRolePlayer(int index, ModelElement player, bool notify)
		{
			ModelElement old = players[index];
			Store store = Store;
			PendingMoniker pending = store.pendingMonikers.FirstOrDefault(p => p.Link == this && p.Index == index);
			if (old == player && pending == null) return;
			store.CheckInTransaction();
			DomainRoleInfo role = Roles[index];
			int oldPosition = -1;
			bool attached = !IsDeleted;
			if (old != null && attached)
			{
				List<ElementLink> oldList = old.GetLinkList(role, true);
				oldPosition = oldList.IndexOf(this);
				if (oldPosition >= 0) oldList.RemoveAt(oldPosition);
			}
			if (pending != null) store.pendingMonikers.Remove(pending);
			players[index] = player;
			if (player != null && attached) player.GetLinkList(role, true).Add(this);
			store.TransactionManager.RecordUndo(delegate
			{
				if (player != null && attached) player.GetLinkList(role, true).Remove(this);
				players[index] = old;
				if (old != null && attached && oldPosition >= 0) old.GetLinkList(role, true).Insert(oldPosition, this);
				if (pending != null) store.pendingMonikers.Add(pending);
			});
			if (notify && old != null && attached)
			{
				store.NotifyRolePlayerChanged(this, role, old, player);
			}
		}

		/// <summary>Leaves one end to a moniker that the serializing transaction resolves when it commits.</summary>
		internal void AddPendingMoniker(int index, Moniker moniker)
		{
			Store store = Store;
			PendingMoniker pending = new PendingMoniker(this, index, moniker);
			store.pendingMonikers.Add(pending);
			store.TransactionManager.RecordUndo(delegate { store.pendingMonikers.Remove(pending); });
		}

		/// <summary>Takes the link out of its players' role links, and deletes the players of PropagatesDelete roles.</summary>
		internal void DeleteEnds(HashSet<Guid> notPropagated)
		{
			for (int i = 0; i < 2; i++)
			{
				ModelElement player = players[i];
				if (player == null) continue;
				List<ElementLink> list = player.GetLinkList(Roles[i], true);
				int position = list.IndexOf(this);
				if (position < 0) continue;
				list.RemoveAt(position);
				Store.TransactionManager.RecordUndo(delegate { list.Insert(position, this); });
			}
			for (int i = 0; i < 2; i++)
			{
				if (players[i] != null && Roles[i].PropagatesDelete && !notPropagated.Contains(Roles[i].Id))
				{
					players[i].Delete(notPropagated.ToArray());
				}
			}
		}

		/// <summary>Removes the link from its players' role links (undo of its creation).</summary>
		internal void Detach()
		{
			for (int i = 0; i < 2; i++)
			{
				if (players[i] != null) players[i].GetLinkList(Roles[i], true).Remove(this);
			}
		}
	}

	/// <summary>A link end waiting for its moniker to be resolved.</summary>
	internal sealed class PendingMoniker
	{
		internal PendingMoniker(ElementLink link, int index, Moniker moniker)
		{
			Link = link;
			Index = index;
			Moniker = moniker;
		}

		internal ElementLink Link { get; private set; }
		internal int Index { get; private set; }
		internal Moniker Moniker { get; private set; }
	}

	/// <summary>Opaque data added to a model by extensions.</summary>
	[DomainObjectId("abeead8f-f09b-487f-b702-fa55dc0b6f30")]
	public abstract class ExtensionElement : ModelElement
	{
		public static readonly Guid DomainClassId = new Guid("abeead8f-f09b-487f-b702-fa55dc0b6f30");

		protected ExtensionElement(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}

	/// <summary>A domain property value given when an element is created.</summary>
	public sealed class PropertyAssignment
	{
		public PropertyAssignment(Guid propertyId, object value)
		{
			PropertyId = propertyId;
			Value = value;
		}

		public Guid PropertyId { get; private set; }

		public object Value { get; private set; }
	}

	/// <summary>A role player given when a link is created: an element, a moniker resolved later, or nothing yet.</summary>
	public sealed class RoleAssignment
	{
		public RoleAssignment(Guid domainRoleId, ModelElement rolePlayer)
		{
			DomainRoleId = domainRoleId;
			RolePlayer = rolePlayer;
		}

		public RoleAssignment(Guid domainRoleId, Moniker rolePlayerMoniker)
		{
			DomainRoleId = domainRoleId;
			RolePlayerMoniker = rolePlayerMoniker;
		}

		private RoleAssignment(Guid domainRoleId)
		{
			DomainRoleId = domainRoleId;
		}

		public static RoleAssignment CreatePlaceholderRoleAssignment(Guid domainRoleId)
		{
			return new RoleAssignment(domainRoleId);
		}

		public Guid DomainRoleId { get; private set; }

		public ModelElement RolePlayer { get; private set; }

		public Moniker RolePlayerMoniker { get; private set; }
	}

	/// <summary>Holds the pseudo property id that gives a new element its Id.</summary>
	public static class ElementFactory
	{
		/// <summary>Pseudo property id: the assignment's value (a Guid) is the new element's Id.</summary>
		public static readonly Guid IdPropertyAssignment = new Guid("0a004f6b-92dc-4546-99c1-7fc2d5bdfdd7");
	}

	/// <summary>
	/// Live view of the opposite role players of the links in which an element plays a role, in link order.
	/// Adding creates a link of the role's relationship; removing deletes one.
	/// </summary>
	public class LinkedElementCollection<T> : ICollection<T> where T : ModelElement
	{
		private readonly ModelElement sourceElement;
		private readonly DomainRoleInfo sourceRole;

		public LinkedElementCollection(ModelElement sourceElement, Guid sourceDomainRoleId)
		{
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			this.sourceElement = sourceElement;
			sourceRole = sourceElement.Store.DomainDataDirectory.GetDomainRole(sourceDomainRoleId);
		}

		private List<T> Items
		{
			get { return sourceElement.GetLinkedElements(sourceRole.Id).OfType<T>().ToList(); }
		}

		public int Count { get { return Items.Count; } }

		public bool IsReadOnly { get { return false; } }

		public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public bool Contains(T item) { return Items.Contains(item); }

		public void CopyTo(T[] array, int arrayIndex) { Items.CopyTo(array, arrayIndex); }

		public void Add(T item)
		{
			if (item == null) throw new ArgumentNullException("item");
			sourceRole.CreateLink(sourceElement, item);
		}

		public bool Remove(T item)
		{
			int opposite = sourceRole.IsSource ? 1 : 0;
			ElementLink link = sourceElement.GetLinks(sourceRole.Id).FirstOrDefault(l => l.players[opposite] == item);
			if (link == null) return false;
			link.Delete();
			return true;
		}

		public void Clear()
		{
			foreach (T item in Items) Remove(item);
		}
	}

	/// <summary>
	/// Non-generic base of the domain property value handlers.
	/// </summary>
	public abstract class DomainPropertyValueHandler
	{
		protected DomainPropertyValueHandler()
		{
		}

		public abstract Guid DomainPropertyId { get; }

		public abstract object GetValueAsObject(ModelElement element);

		public abstract void SetValueAsObject(ModelElement element, object value);
	}

	/// <summary>
	/// Base of every generated XPropertyHandler: SetValue calls ValueChanging, stores the value, then ValueChanged,
	/// which records the undo data, raises the change (rules, event) and calls OnValueChanged.
	/// </summary>
	public abstract class DomainPropertyValueHandler<TElement, TValue> : DomainPropertyValueHandler where TElement : ModelElement
	{
		protected DomainPropertyValueHandler()
		{
		}

		public abstract TValue GetValue(TElement element);

		public abstract void SetValue(TElement element, TValue newValue);

		public sealed override object GetValueAsObject(ModelElement element)
		{
			return GetValue((TElement)element);
		}

		public sealed override void SetValueAsObject(ModelElement element, object value)
		{
			SetValue((TElement)element, ConvertValue(value));
		}

		private static TValue ConvertValue(object value)
		{
			if (value == null) return default(TValue);
			if (value is TValue) return (TValue)value;
			Type target = Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue);
			if (target.IsEnum)
			{
				return (TValue)(value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value));
			}
			return (TValue)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
		}

		/// <summary>Called before the value is stored.</summary>
		protected void ValueChanging(TElement element, TValue oldValue, TValue newValue)
		{
			if (element == null) throw new ArgumentNullException("element");
			element.Store.CheckInTransaction();
		}

		/// <summary>Called after the value is stored.</summary>
		protected void ValueChanged(TElement element, TValue oldValue, TValue newValue)
		{
			if (element == null) throw new ArgumentNullException("element");
			Store store = element.Store;
			if (!store.InUndoRedoOrRollback && !element.initializing)
			{
				store.TransactionManager.RecordUndo(delegate { SetValue(element, oldValue); });
				DomainPropertyInfo property = store.DomainDataDirectory.FindDomainProperty(DomainPropertyId);
				if (property != null && !element.IsDeleted) store.NotifyElementPropertyChanged(element, property);
			}
			OnValueChanged(element, oldValue, newValue);
		}

		protected virtual void OnValueChanged(TElement element, TValue oldValue, TValue newValue)
		{
		}
	}

	#region Merge prototypes

	/// <summary>Description of one element of a prototype group (paste, toolbox).</summary>
	public class ProtoElementBase
	{
		public Guid DomainClassId { get; private set; }
	}

	/// <summary>A group of prototype elements being merged.</summary>
	public class ElementGroupPrototype
	{
	}

	/// <summary>A group of elements being merged.</summary>
	public class ElementGroup
	{
	}

	#endregion
}
