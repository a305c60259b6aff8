// Stand-in for the Visual Studio Modeling SDK: domain models, the core domain model and the closure filters.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>
	/// Base of every domain model. The store reads the generated reflection lists into its domain data
	/// directory and creates elements and links of the model's classes through CreateElement/CreateElementLink.
	/// </summary>
	public abstract class DomainModel
	{
		protected DomainModel(Store store, Guid id)
		{
			if (store == null) throw new ArgumentNullException("store");
			DomainModelId = id;
		}

		public Guid DomainModelId { get; private set; }

		protected virtual Type[] GetGeneratedDomainModelTypes() { return Type.EmptyTypes; }

		protected virtual Type[] GetCustomDomainModelTypes() { return Type.EmptyTypes; }

		protected virtual DomainMemberInfo[] GetGeneratedDomainProperties() { return new DomainMemberInfo[0]; }

		/// <summary>The roles of the model's relationships, two per relationship.</summary>
		protected virtual DomainRolePlayerInfo[] GetGeneratedDomainRoles() { return new DomainRolePlayerInfo[0]; }

		internal Type[] AllDomainModelTypes()
		{
			List<Type> types = new List<Type>(GetGeneratedDomainModelTypes() ?? Type.EmptyTypes);
			types.AddRange(GetCustomDomainModelTypes() ?? Type.EmptyTypes);
			return types.ToArray();
		}

		internal DomainMemberInfo[] AllDomainProperties() { return GetGeneratedDomainProperties() ?? new DomainMemberInfo[0]; }

		internal DomainRolePlayerInfo[] AllDomainRoles() { return GetGeneratedDomainRoles() ?? new DomainRolePlayerInfo[0]; }

		/// <summary>
		/// Creates an element of the given type. The base finds the type's (Partition, PropertyAssignment[]) constructor.
		/// </summary>
		public virtual ModelElement CreateElement(Partition partition, Type elementType, PropertyAssignment[] propertyAssignments)
		{
			if (elementType == null) throw new ArgumentNullException("elementType");
			return (ModelElement)Construct(elementType, new Type[] { typeof(Partition), typeof(PropertyAssignment[]) }, new object[] { partition, propertyAssignments });
		}

		/// <summary>
		/// Creates a link of the given relationship type. The base finds the type's (Partition, RoleAssignment[], PropertyAssignment[]) constructor.
		/// </summary>
		public virtual ElementLink CreateElementLink(Partition partition, Type elementLinkType, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
		{
			if (elementLinkType == null) throw new ArgumentNullException("elementLinkType");
			if (roleAssignments == null) throw new ArgumentNullException("roleAssignments");
			return (ElementLink)Construct(elementLinkType, new Type[] { typeof(Partition), typeof(RoleAssignment[]), typeof(PropertyAssignment[]) }, new object[] { partition, roleAssignments, propertyAssignments });
		}

		private static object Construct(Type type, Type[] signature, object[] arguments)
		{
			ConstructorInfo constructor = type.IsAbstract ? null : type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, signature, null);
			if (constructor == null) throw new ArgumentException("Cannot create an instance of " + type.Name + ".", "type");
			try
			{
				return constructor.Invoke(arguments);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public virtual ResourceManager ResourceManager { get { return null; } }

		/// <summary>The filter that decides which links and elements a copy or delete takes along.</summary>
		public virtual IElementVisitorFilter GetClosureFilter(ClosureType type, ICollection<ModelElement> rootElements)
		{
			return null;
		}

		/// <summary>A domain property of a domain class: its CLR class, name, id and the type of its value handler.</summary>
		public sealed class DomainMemberInfo
		{
			public DomainMemberInfo(Type implementationClass, string propertyName, Guid domainPropertyId, Type propertyHandlerType)
			{
				ImplementationClass = implementationClass;
				PropertyName = propertyName;
				DomainPropertyId = domainPropertyId;
				PropertyHandlerType = propertyHandlerType;
			}

			public Type ImplementationClass { get; private set; }
			public string PropertyName { get; private set; }
			public Guid DomainPropertyId { get; private set; }
			public Type PropertyHandlerType { get; private set; }
		}

		/// <summary>A role of a relationship: the relationship class, its role accessor property and the role id.</summary>
		public sealed class DomainRolePlayerInfo
		{
			public DomainRolePlayerInfo(Type implementationClass, string propertyName, Guid domainRoleId)
			{
				ImplementationClass = implementationClass;
				PropertyName = propertyName;
				DomainRoleId = domainRoleId;
			}

			public Type ImplementationClass { get; private set; }
			public string PropertyName { get; private set; }
			public Guid DomainRoleId { get; private set; }
		}
	}

	/// <summary>
	/// The core domain model: the root classes ModelElement, ElementLink and ExtensionElement.
	/// </summary>
	[DomainObjectId("18df23a2-3f96-4a71-bd25-84ad11058d9c")]
	public class CoreDomainModel : DomainModel
	{
		public static readonly new Guid DomainModelId = new Guid("18df23a2-3f96-4a71-bd25-84ad11058d9c");

		public CoreDomainModel(Store store)
			: base(store, DomainModelId)
		{
		}

		protected override Type[] GetGeneratedDomainModelTypes()
		{
			return new Type[] { typeof(ModelElement), typeof(ElementLink), typeof(ExtensionElement) };
		}
	}

	#region Closures

	public enum VisitorFilterResult
	{
		DoNotCare,
		Yes,
		Never
	}

	/// <summary>The walk over the model that a closure filter is asked about.</summary>
	public class ElementWalker
	{
	}

	/// <summary>Decides which relationships and role players a walk (copy, delete) visits.</summary>
	public interface IElementVisitorFilter
	{
		VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship);

		VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer);
	}

	/// <summary>Asks its filters in order; the first answer other than DoNotCare wins.</summary>
	public class ChainingElementVisitorFilter : IElementVisitorFilter
	{
		private readonly List<IElementVisitorFilter> filters = new List<IElementVisitorFilter>();

		public ChainingElementVisitorFilter()
		{
		}

		public void AddFilter(IElementVisitorFilter filter)
		{
			if (filter != null) filters.Add(filter);
		}

		public VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			foreach (IElementVisitorFilter filter in filters)
			{
				VisitorFilterResult result = filter.ShouldVisitRelationship(walker, sourceElement, sourceRoleInfo, domainRelationshipInfo, targetRelationship);
				if (result != VisitorFilterResult.DoNotCare) return result;
			}
			return VisitorFilterResult.DoNotCare;
		}

		public VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			foreach (IElementVisitorFilter filter in filters)
			{
				VisitorFilterResult result = filter.ShouldVisitRolePlayer(walker, sourceElement, elementLink, targetDomainRole, targetRolePlayer);
				if (result != VisitorFilterResult.DoNotCare) return result;
			}
			return VisitorFilterResult.DoNotCare;
		}
	}

	/// <summary>Copy closure of the core model: follows the roles marked PropagatesCopy.</summary>
	public class CoreCopyClosure : IElementVisitorFilter
	{
		public CoreCopyClosure()
		{
		}

		public virtual VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			return sourceRoleInfo != null && sourceRoleInfo.PropagatesCopy != PropagatesCopyOption.DoNotPropagateCopy ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
		}

		public virtual VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			return targetDomainRole != null && targetDomainRole.OppositeDomainRole != null && targetDomainRole.OppositeDomainRole.PropagatesCopy == PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
		}
	}

	/// <summary>Delete closure of the core model: takes the links, and the players of roles marked PropagatesDelete.</summary>
	public class CoreDeleteClosure : IElementVisitorFilter
	{
		public CoreDeleteClosure()
		{
		}

		public virtual VisitorFilterResult ShouldVisitRelationship(ElementWalker walker, ModelElement sourceElement, DomainRoleInfo sourceRoleInfo, DomainRelationshipInfo domainRelationshipInfo, ElementLink targetRelationship)
		{
			return VisitorFilterResult.Yes;
		}

		public virtual VisitorFilterResult ShouldVisitRolePlayer(ElementWalker walker, ModelElement sourceElement, ElementLink elementLink, DomainRoleInfo targetDomainRole, ModelElement targetRolePlayer)
		{
			return targetDomainRole != null && targetDomainRole.PropagatesDelete ? VisitorFilterResult.Yes : VisitorFilterResult.DoNotCare;
		}
	}

	#endregion
}
