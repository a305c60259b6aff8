// Stand-in for the Visual Studio Modeling SDK: the attributes and enums that describe domain models.
using System;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Domain id of a domain model, class, relationship, property or role.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	public sealed class DomainObjectIdAttribute : Attribute
	{
		public DomainObjectIdAttribute(string id) { Id = new Guid(id); }
		public Guid Id { get; private set; }
	}

	/// <summary>The domain model that owns a domain class.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class DomainModelOwnerAttribute : Attribute
	{
		public DomainModelOwnerAttribute(Type domainModelType) { }
	}

	/// <summary>Marks a domain relationship class.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class DomainRelationshipAttribute : Attribute
	{
		public bool IsEmbedding { get; set; }
	}

	/// <summary>Describes one role of a domain relationship, on the role accessor property of the link class.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class DomainRoleAttribute : Attribute
	{
		public DomainRoleAttribute(DomainRoleOrder order) { Order = order; Multiplicity = Multiplicity.ZeroMany; }
		public DomainRoleOrder Order { get; private set; }
		public string PropertyName { get; set; }
		public string PropertyDisplayNameKey { get; set; }
		public Multiplicity Multiplicity { get; set; }
		public bool PropagatesDelete { get; set; }
		public PropagatesCopyOption PropagatesCopy { get; set; }
	}

	/// <summary>A domain model that must be loaded before the one carrying this attribute.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public sealed class DependsOnDomainModelAttribute : Attribute
	{
		public DependsOnDomainModelAttribute(Type domainModelType) { DomainModelType = domainModelType; }
		public Type DomainModelType { get; private set; }
	}

	/// <summary>Marks the domain property that names an element.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class ElementNameAttribute : Attribute
	{
	}

	/// <summary>The class a rule applies to, and when it fires.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RuleOnAttribute : Attribute
	{
		public RuleOnAttribute(Type typeRuleIsDefinedOn) { TypeRuleIsDefinedOn = typeRuleIsDefinedOn; FireTime = TimeToFire.TopLevelCommit; }
		public Type TypeRuleIsDefinedOn { get; private set; }
		public TimeToFire FireTime { get; set; }
	}

	public enum Multiplicity
	{
		ZeroOne,
		One,
		ZeroMany
	}

	public enum DomainRoleOrder
	{
		Source = 0,
		Target = 1,
		First = Source,
		Second = Target
	}

	public enum PropagatesCopyOption
	{
		DoNotPropagateCopy = 0,
		PropagateCopyToLinkOnly = 1,
		PropagatesCopyToLinkAndOppositeRolePlayer = 2
	}

	public enum TimeToFire
	{
		LocalCommit,
		TopLevelCommit
	}

	public enum ClosureType
	{
		CopyClosure,
		DeleteClosure
	}
}
