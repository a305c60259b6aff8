/*
 * Defines two relationship link types for a Visual Studio DSL Tools domain model. Each is an
 * ElementLink that joins a source element to a target element in the modeling store. The first
 * links a ConfigurationProperty to at most one PropertyValidator, and one validator may be shared
 * by many properties. The second embeds any number of CustomTypeConverter elements in a
 * ConfigurationSectionModel, and each converter has exactly one owning model. Every accessor
 * navigates by handing one of the static role Guids to DomainRoleInfo or ModelElement, so the Guid
 * passed decides which end of the link a call starts from. Constructors put a new link in the
 * source's partition or in the store's default partition for the link class, and pass a null
 * partition when the source or store is null.
 */
namespace ConfigurationSectionDesigner
{
	#region ConfigurationPropertyHasPropertyValidator relationship
	
	/// <summary>
	/// ConfigurationPropertyHasPropertyValidator relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4425730d-db79-493a-bd8e-d366b21149e0")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship()]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	public class ConfigurationPropertyHasPropertyValidator : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties and domain role properties
		
		/// <summary>
		/// ConfigurationPropertyHasPropertyValidator relationship.
		/// </summary>
		/// <param name="source">The source of the link.</param>
		/// <param name="target">Target of the link.</param>
		public ConfigurationPropertyHasPropertyValidator(global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.PropertyValidator target)
			: 
				base((source != null) ? source.Partition : null, 
					new Microsoft.VisualStudio.Modeling.RoleAssignment[] {
					new Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId, source), 
					new Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId, target) }, 
					null)
		{
		}
		
		/// <summary>
		/// ConfigurationPropertyHasPropertyValidator relationship
		/// </summary>
		public ConfigurationPropertyHasPropertyValidator(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// ConfigurationPropertyHasPropertyValidator relationship
		/// </summary>
		public ConfigurationPropertyHasPropertyValidator(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// ConfigurationPropertyHasPropertyValidator relationship
		/// </summary>
		public ConfigurationPropertyHasPropertyValidator(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// ConfigurationPropertyHasPropertyValidator relationship
		/// </summary>
		public ConfigurationPropertyHasPropertyValidator(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Gets or sets the ConfigurationProperty for this relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("13383714-1aec-4a69-acc3-52fce0a3b2d3")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Enum.ToObject(System.Type,System.Int32)")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Validator", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator/C" +
			"onfigurationProperty.PropertyDisplayName", PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator/C" +
			"onfigurationProperty.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator/C" +
			"onfigurationProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator/C" +
			"onfigurationProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationProperty ConfigurationProperty
		{
			// DebuggerStepThrough makes the debugger step over this accessor rather than into it.
			// The same holds for every other accessor and static helper below that carries the
			// attribute.
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Asks the framework for the element that plays the source role on this particular
				// link. The direct cast throws InvalidCastException if that element is of another
				// type, unlike the static helpers, which use 'as' and yield null.
				return ((global::ConfigurationSectionDesigner.ConfigurationProperty)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId)));
			}
			// Assigning a new value reassigns the source end of this existing link object instead
			// of deleting it and creating a new one.
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// This changes store state, so like any change to a DSL Tools model it has to run
				// inside an open store transaction.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Convenience method to get the aggregate collection of ReferringConfigurationProperties instances at the target.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationProperty> GetReferringConfigurationProperties(global::ConfigurationSectionDesigner.PropertyValidator element)
		{
			// The validator is passed with the target role id, so the collection holds the
			// ConfigurationProperty elements at the opposite end of every such link. The target
			// side is ZeroMany, so the collection may hold any number of properties, including
			// none.
			return Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationProperty>, global::ConfigurationSectionDesigner.ConfigurationProperty>(element, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId);
		}
		
		/// <summary>
		/// Gets or sets the PropertyValidator for this relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6c7be187-0f7b-442c-86aa-7fb319ebe5c3")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Enum.ToObject(System.Type,System.Int32)")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="ReferringConfigurationProperties", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator/P" +
			"ropertyValidator.PropertyDisplayName", PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator/P" +
			"ropertyValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator/P" +
			"ropertyValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.PropertyValidator PropertyValidator
		{
			// This getter and setter follow the ConfigurationProperty accessors above but use
			// PropertyValidatorDomainRoleId, so they read and write the target end of the link.
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Returns the PropertyValidator end of this link. A role player of the wrong type
				// makes the cast throw rather than return null.
				return ((global::ConfigurationSectionDesigner.PropertyValidator)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId)));
			}
			// Assigning here points this same link at a different validator and leaves its source
			// property unchanged.
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// This is a store change, so it needs an open transaction just as the
				// ConfigurationProperty setter does.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Convenience method to get the related Validator instance from the source.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.PropertyValidator GetValidator(global::ConfigurationSectionDesigner.ConfigurationProperty element)
		{
			// Here the element plays the source role, and GetLinkedElement returns whatever plays
			// the opposite role. The 'as' cast turns a missing link into null, so a property with
			// no validator returns null instead of throwing.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId) as global::ConfigurationSectionDesigner.PropertyValidator;
		}
		
		/// <summary>
		/// Convenience method to set the related Validator instance from the source.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static void SetValidator(global::ConfigurationSectionDesigner.ConfigurationProperty element, global::ConfigurationSectionDesigner.PropertyValidator newPropertyValidator)
		{
			// The source role is ZeroOne, so this sets the property's single linked validator
			// rather than adding another one beside it. It changes the store and needs an open
			// transaction.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId, newPropertyValidator);
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationPropertyHasPropertyValidator link instances from the source.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator GetLinkToValidator(global::ConfigurationSectionDesigner.ConfigurationProperty configurationPropertyInstance)
		{
			// Collects every link of this relationship in which the instance plays the source
			// role. Under the ZeroOne multiplicity that list should hold zero or one link.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator> linkList = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator>(configurationPropertyInstance, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId);
			// Debug.Assert checks the ZeroOne rule only in debug builds. In a release build, a
			// list with two or more links passes unchecked and the first one is returned below.
			global::System.Diagnostics.Debug.Assert(linkList.Count <= 1, "Multiplicity of ConfigurationProperty not obeyed.");
			// A property with no validator has no link, so the empty case is handled here before
			// linkList[0] is read, which would otherwise throw.
			if ((linkList.Count == 0))
			{
				// A null result means the property currently has no validator link.
				return null;
			}
			// Returns the single link. If the multiplicity rule was broken in a release build,
			// this is just the first link the framework returned.
			return linkList[0];
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationPropertyHasPropertyValidator link instances from the target.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator> GetLinksToReferringConfigurationProperties(global::ConfigurationSectionDesigner.PropertyValidator propertyValidatorInstance)
		{
			// The target role is ZeroMany, so there is no count check here. The read-only
			// collection holds every link that refers to this validator and is empty when no
			// property uses it.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator>(propertyValidatorInstance, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId);
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationPropertyHasPropertyValidator link instances.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator> GetLinks(global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.PropertyValidator target)
		{
			// A fresh list is built on each call, so each caller gets its own result, separate
			// from other calls.
			System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator> returnList = new System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator>();
			// The scan starts from the source property's links, of which there are at most one
			// under the ZeroOne rule, and not from the validator's links, which may be many.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator> linkList = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator>(source, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId);
			// Example: property P linked to validator V. GetLinks(P, V) returns that one link, and
			// GetLinks(P, W) for another validator W returns an empty collection.
			foreach (global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator linkItem in linkList)
			{
				// Equals is called on target, so target must be non-null whenever source has at
				// least one link. The comparison is made against the PropertyValidator end of each
				// link.
				if (target.Equals(linkItem.PropertyValidator))
				{
					// No de-duplication is done, so any number of links to the same target would
					// all be returned.
					returnList.Add(linkItem);
				}
			}
			// AsReadOnly wraps the list so callers cannot add or remove entries through the
			// returned collection.
			return returnList.AsReadOnly();
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationPropertyHasPropertyValidator link instance.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator GetLink(global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.PropertyValidator target)
		{
			// Reads the same source-side links as GetLinks but stops at the first match instead of
			// collecting all of them.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator> linkList = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator>(source, global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.ConfigurationPropertyDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator linkItem in linkList)
			{
				// As in GetLinks, target must be non-null when source has any link, because Equals
				// is called on target.
				if (target.Equals(linkItem.PropertyValidator))
				{
					// Returns the first matching link, and any later matches are never looked at.
					return linkItem;
				}
			}
			// Null means the property has no link to this target, including the case where it has
			// no links at all.
			return null;
		}
		#endregion
		#region Static helper methods
		
		/// <summary>
		/// ConfigurationPropertyHasPropertyValidator domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x4425730d, 0xdb79, 0x493a, 0xbd, 0x8e, 0xd3, 0x66, 0xb2, 0x11, 0x49, 0xe0);
		
		/// <summary>
		/// ConfigurationProperty domain role Id.
		/// </summary>
		public static readonly System.Guid ConfigurationPropertyDomainRoleId = new System.Guid(0x13383714, 0x1aec, 0x4a69, 0xac, 0xc3, 0x52, 0xfc, 0xe0, 0xa3, 0xb2, 0xd3);
		
		/// <summary>
		/// PropertyValidator domain role Id.
		/// </summary>
		public static readonly System.Guid PropertyValidatorDomainRoleId = new System.Guid(0x6c7be187, 0x0f7b, 0x442c, 0x86, 0xaa, 0x7f, 0xb3, 0x19, 0xeb, 0xe5, 0xc3);
		#endregion
		}
	
	#endregion
	#region ConfigurationSectionModelHasCustomTypeConverters relationship
	
	/// <summary>
	/// ConfigurationSectionModelHasCustomTypeConverters relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("f6d4e7ff-ce6c-4bef-8942-a870622bb8ae")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverte" +
		"rs.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverte" +
		"rs.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	public class ConfigurationSectionModelHasCustomTypeConverters : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties and domain role properties
		/// <summary>
		/// ConfigurationSectionModelHasCustomTypeConverters relationship.
		/// </summary>
		/// <param name="source">The source of the link.</param>
		/// <param name="target">Target of the link.</param>
		public ConfigurationSectionModelHasCustomTypeConverters(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.CustomTypeConverter target)
			: 
				base((source != null) ? source.Partition : null, 
					new Microsoft.VisualStudio.Modeling.RoleAssignment[] {
					new Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId, source), 
					new Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId, target) }, 
					null)
		{
		}
		
		/// <summary>
		/// ConfigurationSectionModelHasCustomTypeConverters relationship
		/// </summary>
		public ConfigurationSectionModelHasCustomTypeConverters(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// ConfigurationSectionModelHasCustomTypeConverters relationship
		/// </summary>
		public ConfigurationSectionModelHasCustomTypeConverters(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// ConfigurationSectionModelHasCustomTypeConverters relationship
		/// </summary>
		public ConfigurationSectionModelHasCustomTypeConverters(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// ConfigurationSectionModelHasCustomTypeConverters relationship
		/// </summary>
		public ConfigurationSectionModelHasCustomTypeConverters(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Gets or sets the ConfigurationSectionModel for this relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("362e12a7-349d-4ac8-a7a9-ca616a4e7b59")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Enum.ToObject(System.Type,System.Int32)")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="CustomTypeConverters", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeCon" +
			"verters/ConfigurationSectionModel.PropertyDisplayName", PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeCon" +
			"verters/ConfigurationSectionModel.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeCon" +
			"verters/ConfigurationSectionModel.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			// These accessors read and write the owning-model end of the embedding link, in the
			// same way as the accessors on the first relationship.
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Returns the ConfigurationSectionModel that embeds the converter through this
				// link. A role player of another type makes the cast throw rather than return
				// null.
				return ((global::ConfigurationSectionDesigner.ConfigurationSectionModel)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId)));
			}
			// Assigning a different model here moves this link, and the converter it embeds, under
			// that model without deleting and recreating the link.
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Like every role-player change, this modifies the store and must run inside an
				// open transaction.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationSectionModel instance from the source.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionModel GetConfigurationSectionModel(global::ConfigurationSectionDesigner.CustomTypeConverter element)
		{
			// The converter plays the target role, whose multiplicity is One, so a converter that
			// is embedded yields its single owning model. A converter with no link yields null
			// through 'as'.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
		}
		
		/// <summary>
		/// Convenience method to set the related ConfigurationSectionModel instance from the source.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static void SetConfigurationSectionModel(global::ConfigurationSectionDesigner.CustomTypeConverter element, global::ConfigurationSectionDesigner.ConfigurationSectionModel newConfigurationSectionModel)
		{
			// Sets the model that embeds the converter, replacing its current parent rather than
			// adding a second one, in line with the One multiplicity. It needs an open store
			// transaction.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId, newConfigurationSectionModel);
		}
		
		/// <summary>
		/// Gets or sets the CustomTypeConverter for this relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("342d46c1-792f-4603-8284-29690567a636")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Enum.ToObject(System.Type,System.Int32)")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="ConfigurationSectionModel", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeCon" +
			"verters/CustomTypeConverter.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeCon" +
			"verters/CustomTypeConverter.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeCon" +
			"verters/CustomTypeConverter.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.CustomTypeConverter CustomTypeConverter
		{
			// This getter and setter use CustomTypeConverterDomainRoleId and so work on the
			// embedded child end of the link.
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Returns the CustomTypeConverter that this link embeds. The direct cast throws on
				// a type mismatch instead of yielding null.
				return ((global::ConfigurationSectionDesigner.CustomTypeConverter)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId)));
			}
			// Assigning here swaps which converter this link embeds, and the owning model stays
			// the same.
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// This is a store change, so an open transaction is required.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Convenience method to get the aggregate collection of CustomTypeConverters instances at the target.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.CustomTypeConverter> GetCustomTypeConverters(global::ConfigurationSectionDesigner.ConfigurationSectionModel element)
		{
			// The model plays the source role, which is ZeroMany, so the collection may hold any
			// number of converters. A LinkedElementCollection is backed by links in the store, so
			// adding or removing through it creates or deletes embedding links.
			return Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.CustomTypeConverter>, global::ConfigurationSectionDesigner.CustomTypeConverter>(element, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId);
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationSectionModelHasCustomTypeConverters link instances from the source.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters> GetLinksToCustomTypeConverters(global::ConfigurationSectionDesigner.ConfigurationSectionModel configurationSectionModelInstance)
		{
			// Returns every embedding link from this model as a read-only collection, which is
			// empty when the model has no converters.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters>(configurationSectionModelInstance, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId);
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationSectionModelHasCustomTypeConverters link instances from the target.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters GetLinkToConfigurationSectionModel(global::ConfigurationSectionDesigner.CustomTypeConverter customTypeConverterInstance)
		{
			// Gathers the links in which the converter plays the target role, that is, the links
			// to its owning model.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters> linkList = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters>(customTypeConverterInstance, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId);
			// The One multiplicity allows at most one parent per converter, but the assertion runs
			// only in debug builds.
			global::System.Diagnostics.Debug.Assert(linkList.Count <= 1, "Multiplicity of CustomTypeConverter not obeyed.");
			// The empty case is still handled even though the multiplicity is One. A converter
			// that has not been embedded yet therefore returns null here instead of making the
			// indexer throw.
			if ((linkList.Count == 0))
			{
				// Null means the converter has no owning model at this moment.
				return null;
			}
			// Returns the single parent link, or the first one if a release build has let the
			// multiplicity be broken.
			return linkList[0];
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationSectionModelHasCustomTypeConverters link instances.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters> GetLinks(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.CustomTypeConverter target)
		{
			// A new list is built on each call to hold only the links whose target matches.
			System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters> returnList = new System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters>();
			// The scan starts from the model's side, so every converter link of the model is
			// visited once.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters> linkList = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters>(source, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId);
			// Example: model M embeds converters C1 and C2, so two links are scanned. GetLinks(M,
			// C2) keeps only the link whose CustomTypeConverter equals C2 and returns one link.
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters linkItem in linkList)
			{
				// target must be non-null whenever the model has any converter link, since Equals
				// is called on it.
				if (target.Equals(linkItem.CustomTypeConverter))
				{
					// Every match is added, so duplicate links to the same converter would all
					// appear in the result.
					returnList.Add(linkItem);
				}
			}
			// The list is returned wrapped as read-only, so callers cannot change the result's
			// contents.
			return returnList.AsReadOnly();
		}
		
		/// <summary>
		/// Convenience method to get the related ConfigurationSectionModelHasCustomTypeConverters link instance.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters GetLink(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.CustomTypeConverter target)
		{
			// Scans the model's links from the source side. For a model with many converters, the
			// loop may visit all of them before it finds the match or gives up.
			System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters> linkList = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters>(source, global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId);
			foreach (global::ConfigurationSectionDesigner.ConfigurationSectionModelHasCustomTypeConverters linkItem in linkList)
			{
				// Compares against the embedded converter end of each link and needs a non-null
				// target when any link exists.
				if (target.Equals(linkItem.CustomTypeConverter))
				{
					// The first link whose converter equals target is returned at once.
					return linkItem;
				}
			}
			// Null means target is not embedded in this model, which includes a model with no
			// converters at all.
			return null;
		}
		#endregion
		#region Static helper methods
		
		/// <summary>
		/// ConfigurationSectionModelHasCustomTypeConverters domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xf6d4e7ff, 0xce6c, 0x4bef, 0x89, 0x42, 0xa8, 0x70, 0x62, 0x2b, 0xb8, 0xae);
		
		/// <summary>
		/// ConfigurationSectionModel domain role Id.
		/// </summary>
		public static readonly System.Guid ConfigurationSectionModelDomainRoleId = new System.Guid(0x362e12a7, 0x349d, 0x4ac8, 0xa7, 0xa9, 0xca, 0x61, 0x6a, 0x4e, 0x7b, 0x59);
		
		/// <summary>
		/// CustomTypeConverter domain role Id.
		/// </summary>
		public static readonly System.Guid CustomTypeConverterDomainRoleId = new System.Guid(0x342d46c1, 0x792f, 0x4603, 0x82, 0x84, 0x29, 0x69, 0x05, 0x67, 0xa6, 0x36);
		#endregion
		}
	#endregion
	}
