// Stand-in for the Visual Studio Modeling SDK: transactions with undo data, rules and store events.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	#region Transactions

	/// <summary>Opens transactions and keeps the stack of the open ones.</summary>
	public class TransactionManager
	{
		private readonly Store store;
		internal readonly List<Transaction> open = new List<Transaction>();

		internal TransactionManager(Store store)
		{
			this.store = store;
		}

		public Transaction BeginTransaction(string transactionName)
		{
			return BeginTransaction(transactionName, false, null);
		}

		public Transaction BeginTransaction(string transactionName, bool isSerializing, TransactionContext context)
		{
			if (store.InUndoRedoOrRollback) throw new InvalidOperationException("A transaction cannot be opened during a rollback.");
			Transaction transaction = new Transaction(store, CurrentTransaction, isSerializing, context);
			open.Add(transaction);
			return transaction;
		}

		/// <summary>The innermost open transaction, or null.</summary>
		public Transaction CurrentTransaction { get { return open.Count > 0 ? open[open.Count - 1] : null; } }

		public bool InTransaction { get { return open.Count > 0; } }

		/// <summary>Records how to undo a change made in the current transaction.</summary>
		internal void RecordUndo(Action undo)
		{
			Transaction current = CurrentTransaction;
			if (current != null && !store.InUndoRedoOrRollback) current.undo.Add(undo);
		}
	}

	/// <summary>
	/// A unit of change. Commit runs the queued rules (and, for a serializing transaction, resolves the monikers
	/// read in it); Rollback undoes every change made in it. Disposing an uncommitted transaction rolls it back.
	/// </summary>
	public class Transaction : IDisposable
	{
		private readonly Store store;
		internal readonly List<Action> undo = new List<Action>();
		internal readonly List<QueuedRule> localCommitRules = new List<QueuedRule>();
		internal readonly List<QueuedRule> topLevelCommitRules = new List<QueuedRule>();
		internal readonly List<Action> events = new List<Action>();

		internal Transaction(Store store, Transaction parent, bool isSerializing, TransactionContext context)
		{
			this.store = store;
			Parent = parent;
			IsSerializing = isSerializing;
			Context = context ?? new TransactionContext();
			IsActive = true;
		}

		public bool IsSerializing { get; private set; }

		public TransactionContext Context { get; private set; }

		public Transaction Parent { get; private set; }

		public Transaction TopLevelTransaction
		{
			get
			{
				Transaction top = this;
				while (top.Parent != null) top = top.Parent;
				return top;
			}
		}

		public bool IsActive { get; private set; }

		public void Commit()
		{
			if (!IsActive) throw new InvalidOperationException("The transaction is not active.");
			if (store.TransactionManager.CurrentTransaction != this) throw new InvalidOperationException("A nested transaction is still open.");
			if (IsSerializing) store.CompleteSerialization(this);
			FireQueuedRules(localCommitRules);
			if (Parent == null)
			{
				while (localCommitRules.Count > 0 || topLevelCommitRules.Count > 0)
				{
					FireQueuedRules(topLevelCommitRules);
					FireQueuedRules(localCommitRules);
				}
			}
			store.TransactionManager.open.Remove(this);
			IsActive = false;
			if (Parent != null)
			{
				Parent.undo.AddRange(undo);
				Parent.events.AddRange(events);
			}
			else
			{
				foreach (Action raise in events)
				{
					raise();
				}
			}
		}

		private static void FireQueuedRules(List<QueuedRule> queue)
		{
			while (queue.Count > 0)
			{
				QueuedRule rule = queue[0];
				queue.RemoveAt(0);
				rule.Fire();
			}
		}

		public void Rollback()
		{
			if (!IsActive) throw new InvalidOperationException("The transaction is not active.");
			while (store.TransactionManager.CurrentTransaction != this)
			{
				store.TransactionManager.CurrentTransaction.Rollback();
			}
			bool wasRollingBack = store.InUndoRedoOrRollback;
			store.InUndoRedoOrRollback = true;
			try
			{
				for (int i = undo.Count - 1; i >= 0; i--)
				{
					undo[i]();
				}
			}
			finally
			{
				store.InUndoRedoOrRollback = wasRollingBack;
			}
			undo.Clear();
			events.Clear();
			localCommitRules.Clear();
			TopLevelTransaction.topLevelCommitRules.RemoveAll(rule => rule.IsFrom(this));
			store.TransactionManager.open.Remove(this);
			IsActive = false;
		}

		public void Dispose()
		{
			if (IsActive) Rollback();
		}
	}

	/// <summary>Context data of a transaction (the serialization context is stored under SerializationContext.TransactionContextKey).</summary>
	public class TransactionContext
	{
		private readonly Dictionary<object, object> contextInfo = new Dictionary<object, object>();

		public TransactionContext()
		{
		}

		public void Add(object key, object value)
		{
			contextInfo.Add(key, value);
		}

		public IDictionary<object, object> ContextInfo { get { return contextInfo; } }
	}

	#endregion

	#region Rules

	/// <summary>Base of all rules. A rule type listed by a domain model fires for the class named by its RuleOn attributes.</summary>
	public abstract class Rule
	{
		protected Rule()
		{
		}
	}

	public abstract class AddRule : Rule
	{
		public virtual void ElementAdded(ElementAddedEventArgs e) { }
	}

	public abstract class DeleteRule : Rule
	{
		public virtual void ElementDeleted(ElementDeletedEventArgs e) { }
	}

	public abstract class ChangeRule : Rule
	{
		public virtual void ElementPropertyChanged(ElementPropertyChangedEventArgs e) { }
	}

	public abstract class RolePlayerChangeRule : Rule
	{
		public virtual void RolePlayerChanged(RolePlayerChangedEventArgs e) { }
	}

	public abstract class RolePlayerPositionChangeRule : Rule
	{
		public virtual void RolePlayerPositionChanged(RolePlayerOrderChangedEventArgs e) { }
	}

	/// <summary>The registered rules of a store, each enabled or disabled by its type.</summary>
	public class RuleManager
	{
		private readonly Store store;
		private readonly List<RegisteredRule> rules = new List<RegisteredRule>();

		internal RuleManager(Store store)
		{
			this.store = store;
		}

		internal void RegisterRule(Type ruleType)
		{
			if (ruleType.IsAbstract || rules.Any(r => r.Rule.GetType() == ruleType)) return;
			Rule rule = (Rule)Activator.CreateInstance(ruleType, true);
			foreach (RuleOnAttribute ruleOn in ruleType.GetCustomAttributes(typeof(RuleOnAttribute), true))
			{
				rules.Add(new RegisteredRule(rule, ruleOn));
			}
		}

		public void EnableRule(Type ruleType)
		{
			foreach (RegisteredRule rule in rules.Where(r => r.Rule.GetType() == ruleType)) rule.Enabled = true;
		}

		public void DisableRule(Type ruleType)
		{
			foreach (RegisteredRule rule in rules.Where(r => r.Rule.GetType() == ruleType)) rule.Enabled = false;
		}

		/// <summary>Fires, or queues by their fire time, the enabled rules of kind TRule that apply to element.</summary>
		internal void Fire<TRule>(ModelElement element, bool skipIfDeleted, Action<TRule> invoke) where TRule : Rule
		{
			Type elementType = element.GetType();
			HashSet<Rule> fired = new HashSet<Rule>();
			foreach (RegisteredRule registered in rules.Where(r => r.Enabled && r.Rule is TRule && r.RuleOn.TypeRuleIsDefinedOn.IsAssignableFrom(elementType)).ToList())
			{
				if (!fired.Add(registered.Rule)) continue;
				TRule rule = (TRule)registered.Rule;
				Transaction current = store.TransactionManager.CurrentTransaction;
				QueuedRule queued = new QueuedRule(current, delegate
				{
					if (!skipIfDeleted || !element.IsDeleted) invoke(rule);
				});
				switch (registered.RuleOn.FireTime)
				{
					case TimeToFire.LocalCommit:
						current.localCommitRules.Add(queued);
						break;
					// Inline rules also land here, so in this stub they run only when the
					// outermost transaction commits. The SDK fires an Inline rule right after the
					// change that triggers it, and a TopLevelCommit rule when the outermost
					// transaction commits.
					default:
						current.TopLevelTransaction.topLevelCommitRules.Add(queued);
						break;
				}
			}
		}

		private sealed class RegisteredRule
		{
			internal RegisteredRule(Rule rule, RuleOnAttribute ruleOn)
			{
				Rule = rule;
				RuleOn = ruleOn;
				Enabled = true;
			}

			internal Rule Rule { get; private set; }
			internal RuleOnAttribute RuleOn { get; private set; }
			internal bool Enabled { get; set; }
		}
	}

	/// <summary>A rule call waiting for a commit, with the transaction whose change caused it.</summary>
	internal sealed class QueuedRule
	{
		private readonly Transaction origin;
		private readonly Action fire;

		internal QueuedRule(Transaction origin, Action fire)
		{
			this.origin = origin;
			this.fire = fire;
		}

		internal void Fire() { fire(); }

		internal bool IsFrom(Transaction transaction)
		{
			for (Transaction t = origin; t != null; t = t.Parent)
			{
				if (t == transaction) return true;
			}
			return false;
		}
	}

	#endregion

	#region Events

	public class ElementAddedEventArgs : EventArgs
	{
		public ElementAddedEventArgs(ModelElement element) { ModelElement = element; }
		public ModelElement ModelElement { get; private set; }
	}

	public class ElementDeletedEventArgs : EventArgs
	{
		public ElementDeletedEventArgs(ModelElement element) { ModelElement = element; }
		public ModelElement ModelElement { get; private set; }
	}

	public class ElementPropertyChangedEventArgs : EventArgs
	{
		public ElementPropertyChangedEventArgs(ModelElement element, DomainPropertyInfo domainProperty)
		{
			ModelElement = element;
			DomainProperty = domainProperty;
		}

		public ModelElement ModelElement { get; private set; }
		public DomainPropertyInfo DomainProperty { get; private set; }
	}

	public class RolePlayerChangedEventArgs : EventArgs
	{
		public RolePlayerChangedEventArgs(ElementLink link, DomainRoleInfo domainRole, ModelElement oldRolePlayer, ModelElement newRolePlayer)
		{
			ElementLink = link;
			DomainRole = domainRole;
			OldRolePlayer = oldRolePlayer;
			NewRolePlayer = newRolePlayer;
		}

		public ElementLink ElementLink { get; private set; }
		public DomainRoleInfo DomainRole { get; private set; }
		public Guid DomainRoleId { get { return DomainRole.Id; } }
		public ModelElement OldRolePlayer { get; private set; }
		public ModelElement NewRolePlayer { get; private set; }
	}

	public class RolePlayerOrderChangedEventArgs : EventArgs
	{
		public ElementLink Link { get; private set; }
	}

	/// <summary>Subscribers to one kind of store event.</summary>
	public class EventManager<TArgs> where TArgs : EventArgs
	{
		private readonly List<EventHandler<TArgs>> handlers = new List<EventHandler<TArgs>>();

		internal EventManager()
		{
		}

		public void Add(EventHandler<TArgs> handler)
		{
			if (handler == null) throw new ArgumentNullException("handler");
			handlers.Add(handler);
		}

		public void Remove(EventHandler<TArgs> handler)
		{
			handlers.Remove(handler);
		}

		internal void Raise(object sender, TArgs e)
		{
			foreach (EventHandler<TArgs> handler in handlers.ToList())
			{
				handler(sender, e);
			}
		}
	}

	/// <summary>Store events, raised after the outermost transaction commits, in the order of the changes.</summary>
	public class EventManagerDirectory
	{
		internal EventManagerDirectory()
		{
			ElementAdded = new EventManager<ElementAddedEventArgs>();
			ElementDeleted = new EventManager<ElementDeletedEventArgs>();
			ElementPropertyChanged = new EventManager<ElementPropertyChangedEventArgs>();
			RolePlayerChanged = new EventManager<RolePlayerChangedEventArgs>();
			RolePlayerOrderChanged = new EventManager<RolePlayerOrderChangedEventArgs>();
		}

		public EventManager<ElementAddedEventArgs> ElementAdded { get; private set; }
		public EventManager<ElementDeletedEventArgs> ElementDeleted { get; private set; }
		public EventManager<ElementPropertyChangedEventArgs> ElementPropertyChanged { get; private set; }
		public EventManager<RolePlayerChangedEventArgs> RolePlayerChanged { get; private set; }
		public EventManager<RolePlayerOrderChangedEventArgs> RolePlayerOrderChanged { get; private set; }
	}

	#endregion

	public partial class Store
	{
		#region Change notification (rules and events)

		private void QueueEvent(Action raise)
		{
			Transaction current = TransactionManager.CurrentTransaction;
			if (current != null) current.events.Add(raise);
		}

		internal void NotifyElementAdded(ModelElement element)
		{
			// This check is in all four Notify methods. Nothing is queued while undoing, redoing
			// or rolling back, so this stub raises no store event on undo or redo. The SDK also
			// fires no rules there, but it still raises the store events for undo and redo.
			if (InUndoRedoOrRollback) return;
			ElementAddedEventArgs args = new ElementAddedEventArgs(element);
			QueueEvent(delegate { EventManagerDirectory.ElementAdded.Raise(this, args); });
			RuleManager.Fire<AddRule>(element, true, rule => rule.ElementAdded(args));
		}

		internal void NotifyElementDeleted(ModelElement element)
		{
			if (InUndoRedoOrRollback) return;
			ElementDeletedEventArgs args = new ElementDeletedEventArgs(element);
			QueueEvent(delegate { EventManagerDirectory.ElementDeleted.Raise(this, args); });
			RuleManager.Fire<DeleteRule>(element, false, rule => rule.ElementDeleted(args));
		}

		internal void NotifyElementPropertyChanged(ModelElement element, DomainPropertyInfo property)
		{
			if (InUndoRedoOrRollback) return;
			ElementPropertyChangedEventArgs args = new ElementPropertyChangedEventArgs(element, property);
			QueueEvent(delegate { EventManagerDirectory.ElementPropertyChanged.Raise(this, args); });
			RuleManager.Fire<ChangeRule>(element, true, rule => rule.ElementPropertyChanged(args));
		}

		internal void NotifyRolePlayerChanged(ElementLink link, DomainRoleInfo role, ModelElement oldRolePlayer, ModelElement newRolePlayer)
		{
			if (InUndoRedoOrRollback) return;
			RolePlayerChangedEventArgs args = new RolePlayerChangedEventArgs(link, role, oldRolePlayer, newRolePlayer);
			QueueEvent(delegate { EventManagerDirectory.RolePlayerChanged.Raise(this, args); });
			RuleManager.Fire<RolePlayerChangeRule>(link, true, rule => rule.RolePlayerChanged(args));
		}

		#endregion
	}
}
