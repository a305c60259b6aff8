namespace Microsoft.Samples.DslTools.ConfigurationSectionDesigner
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Linq;
	using System.Windows.Forms;
	using System.Security.Permissions;

	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;

		/// <summary>
		/// ConfigurationSectionModel HasPropertyValidators PropertyValidators
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("e56558c8-7988-43a2-bb79-80a0349a4f0c")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	public class ConfigurationSectionModelHasPropertyValidators : ElementLink
	{
		#region Constructor

			/// <summary>
			/// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
			/// </summary>
			public ConfigurationSectionModelHasPropertyValidators(ConfigurationSectionModel source, PropertyValidators target)
				: base(source != null ? source.Partition : null,
					new RoleAssignment[] { new RoleAssignment(ConfigurationSectionModelDomainRoleId, source),
					new RoleAssignment(PropertyValidatorsDomainRoleId, target) },
					null)
			{}
			/// <summary>
			/// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
			/// </summary>
			public ConfigurationSectionModelHasPropertyValidators(Store store, params RoleAssignment[] roleAssignments)
				: this((store != null ? store.DefaultPartition : null), roleAssignments, null)
			{}
			/// <summary>
			/// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
			/// </summary>
			public ConfigurationSectionModelHasPropertyValidators(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
				: this((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
			{}
			/// <summary>
			/// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
			/// </summary>
			public ConfigurationSectionModelHasPropertyValidators(Partition partition, params RoleAssignment[] roleAssignments)
				: this(partition, roleAssignments, null)
			{}
			/// <summary>
			/// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
			/// </summary>
			public ConfigurationSectionModelHasPropertyValidators(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
				: base(partition, roleAssignments, propertyAssignments)
			{}
		#endregion

		#region Static Fields and Constructor
		/// <summary>
		/// DomainClass Id for ConfigurationSectionModelHasPropertyValidators.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xe56558c8, 0x7988, 0x43a2, 0xbb, 0x79, 0x80, 0xa0, 0x34, 0x9a, 0x4f, 0x0c);

		/// <summary>
		/// Domain Role Id for ConfigurationSectionModel.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionModelDomainRoleId = new global::System.Guid(0x9cd358d7, 0x41ee, 0x46dd, 0x99, 0xc1, 0x09, 0xfd, 0x79, 0x0a, 0x78, 0x52);
		/// <summary>
		/// Domain Role Id for PropertyValidators.
		/// </summary>
		public static readonly global::System.Guid PropertyValidatorsDomainRoleId = new global::System.Guid(0x2e404e32, 0x005e, 0x4975, 0x96, 0xb0, 0x26, 0x89, 0xb1, 0x78, 0xff, 0xab);
		#endregion

		/// <summary>
		/// Source domain role in the ConfigurationSectionModelHasPropertyValidators relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("9cd358d7-41ee-46dd-99c1-09fd790a7852")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "PropertyValidators", PropertyDisplayNameKey = "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/ConfigurationSectionModel.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/ConfigurationSectionModel.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/ConfigurationSectionModel.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			// The attribute keeps the debugger from stepping into this accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The direct cast throws if the role player is not a ConfigurationSectionModel.
				// The static getters use as instead and return null in that case.
				return (ConfigurationSectionModel)DomainRoleInfo.GetRolePlayer(this, ConfigurationSectionModelDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigning the source moves this link, and the container it embeds, to another
				// section model. The role Id must match the one the constructor used.
				DomainRoleInfo.SetRolePlayer(this, ConfigurationSectionModelDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the element linked to the specified element playing the PropertyValidators role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModel GetConfigurationSectionModel(PropertyValidators element)
		{
			// The as cast yields null when no section model is linked. It also yields null when
			// the linked element has another type, rather than throwing.
			return DomainRoleInfo.GetLinkedElement(element, PropertyValidatorsDomainRoleId) as ConfigurationSectionModel;
		}

		/// <summary>
		/// Sets the element linked to the specified element playing the PropertyValidators role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConfigurationSectionModel(PropertyValidators element, ConfigurationSectionModel newConfigurationSectionModel)
		{
			// This sets the owning section model of a validators container through its link. The
			// validators role propagates delete and copy, so this container is deleted or copied
			// along with the section model it is set to.
			DomainRoleInfo.SetLinkedElement(element, PropertyValidatorsDomainRoleId, newConfigurationSectionModel);
		}
		/// <summary>
		/// Target domain role in the ConfigurationSectionModelHasPropertyValidators relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("2e404e32-005e-4975-96b0-2689b178ffab")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "ConfigurationSectionModel", PropertyDisplayNameKey = "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/PropertyValidators.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = true, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/PropertyValidators.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/PropertyValidators.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidators PropertyValidators
		{
			// The attribute keeps the debugger from stepping into this accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is a direct cast, unlike the as cast used by the static
				// GetPropertyValidators.
				return (PropertyValidators)DomainRoleInfo.GetRolePlayer(this, PropertyValidatorsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replacing the target detaches the old container from this link. The ZeroOne rule
				// on the source side still allows only one container per model.
				DomainRoleInfo.SetRolePlayer(this, PropertyValidatorsDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the element linked to the specified element playing the ConfigurationSectionModel role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidators GetPropertyValidators(ConfigurationSectionModel element)
		{
			// When the section model has no validators container, this returns null. Callers must
			// check the result before using it.
			return DomainRoleInfo.GetLinkedElement(element, ConfigurationSectionModelDomainRoleId) as PropertyValidators;
		}

		/// <summary>
		/// Sets the element linked to the specified element playing the ConfigurationSectionModel role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetPropertyValidators(ConfigurationSectionModel element, PropertyValidators newPropertyValidators)
		{
			// This replaces the validators container linked to a section model. Because the source
			// role is ZeroOne, a model has no more than one container linked at a time.
			DomainRoleInfo.SetLinkedElement(element, ConfigurationSectionModelDomainRoleId, newPropertyValidators);
		}

		/// <summary>
		/// Gets the ConfigurationSectionModelHasPropertyValidators instance that relates the specified ConfigurationSectionModel instance to its PropertyValidators instance.
		/// </summary>
		/// <param name="configurationSectionModelInstance">The ConfigurationSectionModel instance to search for a relationship instance.</param>
		/// <returns>An ConfigurationSectionModelHasPropertyValidators instance or a null reference (<b>Nothing</b> in Visual Basic) if no relationship instance was found</returns>
		[DebuggerStepThrough()]
		public static ConfigurationSectionModelHasPropertyValidators GetLinkToPropertyValidators(ConfigurationSectionModel configurationSectionModelInstance)
		{
			// The query is made from the section model side, using the source role Id.
			IList<ConfigurationSectionModelHasPropertyValidators> elementLinks = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(configurationSectionModelInstance, ConfigurationSectionModelDomainRoleId);
			// The source role is declared ZeroOne, so a section model has no link or exactly one.
			// An empty list means no validators container is attached, and the method returns null
			// instead of throwing.
			if (0 == elementLinks.Count)
			{
				return null;
			}
			else
			{
				// If more than one link were ever present, only the first would be returned. The
				// ZeroOne multiplicity on the source role is what keeps this from losing links.
				return elementLinks[0];
			}
		}

		/// <summary>
		/// Gets the ConfigurationSectionModelHasPropertyValidators instance that relates the specified PropertyValidators instance to its ConfigurationSectionModel instance.
		/// </summary>
		/// <param name="propertyValidatorsInstance">The PropertyValidators instance to search for a relationship instance.</param>
		/// <returns>An ConfigurationSectionModelHasPropertyValidators instance or a null reference (<b>Nothing</b> in Visual Basic) if no relationship instance was found</returns>
		[DebuggerStepThrough()]
		public static ConfigurationSectionModelHasPropertyValidators GetLinkToConfigurationSectionModel(PropertyValidators propertyValidatorsInstance)
		{
			// The query is made from the container side, using the target role Id.
			IList<ConfigurationSectionModelHasPropertyValidators> elementLinks = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(propertyValidatorsInstance, PropertyValidatorsDomainRoleId);
			// The validators role is declared One, so a valid model has exactly one link here. An
			// empty list, such as for an element not yet attached, gives null rather than an
			// exception.
			if (0 == elementLinks.Count)
			{
				return null;
			}
			else
			{
				// Only the first link is returned. The One multiplicity on the target role is what
				// makes that link the only one.
				return elementLinks[0];
			}
		}

		/// <summary>
		/// Gets a read-only list of ConfigurationSectionModelHasPropertyValidators instances that relate the specified ConfigurationSectionModel instance and PropertyValidators instance.
		/// </summary>
		/// <param name="source">The ConfigurationSectionModel instance to search for a relationship instance.</param>
		/// <param name="target">The PropertyValidators instance to search for a relationship instance.</param>
		/// <returns>A read-only list of ConfigurationSectionModelHasPropertyValidators instances or an empty read-only list if no relationship instances were found</returns>
		[DebuggerStepThrough()]
		public static ReadOnlyCollection<ConfigurationSectionModelHasPropertyValidators> GetLinks(ConfigurationSectionModel source, PropertyValidators target)
		{
			// The list is filled before it is wrapped, so callers get a fixed read-only view. When
			// nothing matches, it is empty rather than null.
			List<ConfigurationSectionModelHasPropertyValidators> links = new List<ConfigurationSectionModelHasPropertyValidators>();
			// Links are read from the source side and filtered by target. A null source is passed
			// on to DomainRoleInfo unchecked.
			IList<ConfigurationSectionModelHasPropertyValidators> linksToTargets = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(source, ConfigurationSectionModelDomainRoleId);
			foreach (ConfigurationSectionModelHasPropertyValidators linkToTarget in linksToTargets)
			{
				// The target must not be null, because Equals is called on it directly and a null
				// target throws before any link is compared. A null source is handed to
				// DomainRoleInfo as it is. Because the source role allows at most one validators
				// container, this list normally holds zero or one link.
				if (target.Equals(linkToTarget.PropertyValidators))
				{
					links.Add(linkToTarget);
				}
			}
			// The list is wrapped read-only so callers cannot add links without the store.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets the ConfigurationSectionModelHasPropertyValidators instance that relates the specifeid ConfigurationSectionModel instance and PropertyValidators instance.
		/// </summary>
		/// <param name="source">The ConfigurationSectionModel instance to search for a relationship instance.</param>
		/// <param name="target">The PropertyValidators instance to search for a relationship instance.</param>
		/// <returns>An ConfigurationSectionModelHasPropertyValidators instance or a null reference (<b>Nothing</b> in Visual Basic) if no relationship instance was found</returns>
		[DebuggerStepThrough()]
		public static ConfigurationSectionModelHasPropertyValidators GetLink(ConfigurationSectionModel source, PropertyValidators target)
		{
			// Links are queried from the source end and filtered by target.
			IList<ConfigurationSectionModelHasPropertyValidators> linksToTargets = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(source, ConfigurationSectionModelDomainRoleId);
			foreach (ConfigurationSectionModelHasPropertyValidators linkToTarget in linksToTargets)
			{
				// The target must not be null for the same reason as in GetLinks. The first link
				// whose validators container equals the target is returned, and the loop stops
				// there. Because the source role allows zero or one link, the first match is the
				// only one.
				if (target.Equals(linkToTarget.PropertyValidators)) // Found match
				{
					return linkToTarget;
				}
			}
			// Null means the two elements are not linked by this relationship.
			return null;
		}

	}
	/// <summary>
	/// PropertyValidators HasValidators PropertyValidator
	/// </summary>
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidatorsHasValidators.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidatorsHasValidators.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("8d6c7262-eb89-42ca-b6f1-cd012016b71d")]
	public class PropertyValidatorsHasValidators : ElementLink
	{
		#region Constructor

			/// <summary>
			/// PropertyValidatorsHasValidators domain relationship constructor.
			/// </summary>
			public PropertyValidatorsHasValidators(PropertyValidators source, PropertyValidator target)
				: base(source != null ? source.Partition : null,
					new RoleAssignment[] { new RoleAssignment(PropertyValidatorsDomainRoleId, source),
					new RoleAssignment(PropertyValidatorDomainRoleId, target) },
					null)
			{}
			/// <summary>
			/// PropertyValidatorsHasValidators domain relationship constructor.
			/// </summary>
			public PropertyValidatorsHasValidators(Store store, params RoleAssignment[] roleAssignments)
				: this((store != null ? store.DefaultPartition : null), roleAssignments, null)
			{}
			/// <summary>
			/// PropertyValidatorsHasValidators domain relationship constructor.
			/// </summary>
			public PropertyValidatorsHasValidators(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
				: this((store != null ? store.DefaultPartition : null), roleAssignments, propertyAssignments)
			{}
			/// <summary>
			/// PropertyValidatorsHasValidators domain relationship constructor.
			/// </summary>
			public PropertyValidatorsHasValidators(Partition partition, params RoleAssignment[] roleAssignments)
				: this(partition, roleAssignments, null)
			{}
			/// <summary>
			/// PropertyValidatorsHasValidators domain relationship constructor.
			/// </summary>
			public PropertyValidatorsHasValidators(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
				: base(partition, roleAssignments, propertyAssignments)
			{}
		#endregion

		#region Static Fields and Constructor
		/// <summary>
		/// DomainClass Id for PropertyValidatorsHasValidators.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x8d6c7262, 0xeb89, 0x42ca, 0xb6, 0xf1, 0xcd, 0x01, 0x20, 0x16, 0xb7, 0x1d);

		/// <summary>
		/// Domain Role Id for PropertyValidators.
		/// </summary>
		public static readonly global::System.Guid PropertyValidatorsDomainRoleId = new global::System.Guid(0xe210e39e, 0x9c8d, 0x4926, 0xb5, 0x23, 0x78, 0xe9, 0xf7, 0xc3, 0xf9, 0xc3);
		/// <summary>
		/// Domain Role Id for PropertyValidator.
		/// </summary>
		public static readonly global::System.Guid PropertyValidatorDomainRoleId = new global::System.Guid(0xb66cd1b8, 0xee71, 0x40b1, 0x82, 0x8a, 0xdb, 0xd4, 0x10, 0x6f, 0xb4, 0x9d);
		#endregion

		/// <summary>
		/// Source domain role in the PropertyValidatorsHasValidators relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("e210e39e-9c8d-4926-b523-78e9f7c3f9c3")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "Validators", PropertyDisplayNameKey = "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidators.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidators.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidators.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidators PropertyValidators
		{
			// The attribute keeps the debugger from stepping into this accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast throws, rather than returning null, when the player has another type.
				return (PropertyValidators)DomainRoleInfo.GetRolePlayer(this, PropertyValidatorsDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigning the source moves this validator to another container.
				DomainRoleInfo.SetRolePlayer(this, PropertyValidatorsDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the element linked to the specified element playing the PropertyValidator role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidators GetPropertyValidators(PropertyValidator element)
		{
			// When the validator is not attached to a container, this returns null.
			return DomainRoleInfo.GetLinkedElement(element, PropertyValidatorDomainRoleId) as PropertyValidators;
		}

		/// <summary>
		/// Sets the element linked to the specified element playing the PropertyValidator role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetPropertyValidators(PropertyValidator element, PropertyValidators newPropertyValidators)
		{
			// This moves a validator to another container by relinking it. Delete and copy then
			// propagate from the new container, because the validator role has PropagatesDelete
			// and PropagatesCopy set.
			DomainRoleInfo.SetLinkedElement(element, PropertyValidatorDomainRoleId, newPropertyValidators);
		}
		/// <summary>
		/// Target domain role in the PropertyValidatorsHasValidators relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("b66cd1b8-ee71-40b1-828a-dbd4106fb49d")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "PropertyValidators", PropertyDisplayNameKey = "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidator.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = true, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidator.DisplayName", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidator.Description", typeof(global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "Microsoft.Samples.DslTools.ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::Microsoft.Samples.DslTools.ConfigurationSectionDesigner.PropertyValidator PropertyValidator
		{
			// The attribute keeps the debugger from stepping into this accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast throws, rather than returning null, when the player has another type.
				return (PropertyValidator)DomainRoleInfo.GetRolePlayer(this, PropertyValidatorDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigning the target swaps which validator this link embeds.
				DomainRoleInfo.SetRolePlayer(this, PropertyValidatorDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets a linked element collection containing those elements playing the Validators role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<PropertyValidator> GetValidators(PropertyValidators element)
		{
			// This builds a live collection over the Validators role of the element, not a
			// snapshot copy. Adding to it or removing from it creates or deletes
			// PropertyValidatorsHasValidators links, so those changes need the same store
			// transaction as any other model change.
			return new LinkedElementCollection<PropertyValidator>(element, PropertyValidatorsDomainRoleId);
		}

		/// <summary>
		/// Gets a read-only list of PropertyValidatorsHasValidators instances that relate the specified PropertyValidators instance to the PropertyValidator instances it links to through the Validators role.
		/// </summary>
		/// <param name="propertyValidatorsInstance">The PropertyValidators instance to search for a relationship instance.</param>
		/// <returns>A read-only list of PropertyValidatorsHasValidators instances or an empty read-only list if no relationship instances were found</returns>
		[DebuggerStepThrough()]
		public static ReadOnlyCollection<PropertyValidatorsHasValidators> GetLinksToValidators(PropertyValidators propertyValidatorsInstance)
		{
			// This returns the links from the container side, where the role is ZeroMany. An empty
			// container gives an empty list, not null. The list is read-only, so links are changed
			// through the role properties or by creating or deleting links.
			return DomainRoleInfo.GetElementLinks<PropertyValidatorsHasValidators>(propertyValidatorsInstance, PropertyValidatorsDomainRoleId);
		}

		/// <summary>
		/// Gets the PropertyValidatorsHasValidators instance that relates the specified PropertyValidator instance to its PropertyValidators instance.
		/// </summary>
		/// <param name="propertyValidatorInstance">The PropertyValidator instance to search for a relationship instance.</param>
		/// <returns>An PropertyValidatorsHasValidators instance or a null reference (<b>Nothing</b> in Visual Basic) if no relationship instance was found</returns>
		[DebuggerStepThrough()]
		public static PropertyValidatorsHasValidators GetLinkToPropertyValidators(PropertyValidator propertyValidatorInstance)
		{
			// The query is made from the validator side, using the target role Id of this
			// relationship.
			IList<PropertyValidatorsHasValidators> elementLinks = DomainRoleInfo.GetElementLinks<PropertyValidatorsHasValidators>(propertyValidatorInstance, PropertyValidatorDomainRoleId);
			// The validator role is declared One, so each validator has exactly one owning
			// container in a valid model. A validator that is not attached gives an empty list and
			// a null result.
			if (0 == elementLinks.Count)
			{
				return null;
			}
			else
			{
				// The first link is the only one while the One multiplicity holds.
				return elementLinks[0];
			}
		}

		/// <summary>
		/// Gets a read-only list of PropertyValidatorsHasValidators instances that relate the specified PropertyValidators instance and PropertyValidator instance.
		/// </summary>
		/// <param name="source">The PropertyValidators instance to search for a relationship instance.</param>
		/// <param name="target">The PropertyValidator instance to search for a relationship instance.</param>
		/// <returns>A read-only list of PropertyValidatorsHasValidators instances or an empty read-only list if no relationship instances were found</returns>
		[DebuggerStepThrough()]
		public static ReadOnlyCollection<PropertyValidatorsHasValidators> GetLinks(PropertyValidators source, PropertyValidator target)
		{
			// The list is filled first and then wrapped read-only. When nothing matches, it is
			// empty rather than null.
			List<PropertyValidatorsHasValidators> links = new List<PropertyValidatorsHasValidators>();
			// All links owned by the container are fetched and then filtered by validator.
			IList<PropertyValidatorsHasValidators> linksToTargets = DomainRoleInfo.GetElementLinks<PropertyValidatorsHasValidators>(source, PropertyValidatorsDomainRoleId);
			foreach (PropertyValidatorsHasValidators linkToTarget in linksToTargets)
			{
				// The target must not be null, because Equals is called on it for every link. The
				// source role here allows many links, so a container can have several links, and
				// each one is tested. Every link whose validator equals the target is kept, in the
				// order DomainRoleInfo returns them. Duplicates are kept rather than merged.
				if (target.Equals(linkToTarget.PropertyValidator))
				{
					links.Add(linkToTarget);
				}
			}
			// Callers get a read-only view of the matching links.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets the PropertyValidatorsHasValidators instance that relates the specifeid PropertyValidators instance and PropertyValidator instance.
		/// </summary>
		/// <param name="source">The PropertyValidators instance to search for a relationship instance.</param>
		/// <param name="target">The PropertyValidator instance to search for a relationship instance.</param>
		/// <returns>An PropertyValidatorsHasValidators instance or a null reference (<b>Nothing</b> in Visual Basic) if no relationship instance was found</returns>
		[DebuggerStepThrough()]
		public static PropertyValidatorsHasValidators GetLink(PropertyValidators source, PropertyValidator target)
		{
			// Links are queried from the container end and filtered by validator.
			IList<PropertyValidatorsHasValidators> linksToTargets = DomainRoleInfo.GetElementLinks<PropertyValidatorsHasValidators>(source, PropertyValidatorsDomainRoleId);
			foreach (PropertyValidatorsHasValidators linkToTarget in linksToTargets)
			{
				// The target must not be null. This returns the first matching link in the order
				// DomainRoleInfo gives them and ignores any later duplicates. Use GetLinks when
				// every matching link is needed.
				if (target.Equals(linkToTarget.PropertyValidator)) // Found match
				{
					return linkToTarget;
				}
			}
			// Null means this validator is not in this container.
			return null;
		}
	}
}
