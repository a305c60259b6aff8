/*
 * Defines the embedding relationship that places BaseConfigurationType elements inside a
 * ConfigurationSectionModel, as an ElementLink stored in the Visual Studio modeling store. Each
 * link reaches its two ends through the two role Guids, and every static helper hands
 * DomainRoleInfo or ModelElement the id of the role that its argument plays. Callers can go from a
 * model to its elements, either as a live collection or as link objects, and from an element back
 * to its one owning model. The search methods scan a model's links for the ones that end at a
 * given element. The role attributes allow any number of elements per model and exactly one model
 * per element, and the single-link lookup checks that with a debug assertion.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainRelationship ConfigurationSectionModelHasConfigurationElements.
	/// The configuration types contained within a configuration section.
	/// </summary>
	[DomainObjectId("1adef01e-16c1-442b-9b1b-17234b7229aa")]
	[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[CLSCompliant(true)]
	[DomainRelationship(IsEmbedding = true)]
	public class ConfigurationSectionModelHasConfigurationElements : ElementLink
	{
		#region Constructors, domain class Id
		
		/// <summary>
		/// Domain relationship ConfigurationSectionModelHasConfigurationElements domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x1adef01e, 0x16c1, 0x442b, 0x9b, 0x1b, 0x17, 0x23, 0x4b, 0x72, 0x29, 0xaa);
		
		/// <summary>
		/// ConfigurationSectionModelHasConfigurationElements domain role ConfigurationSectionModel Id.
		/// </summary>
		public static readonly Guid ConfigurationSectionModelDomainRoleId = new Guid(0xea7d0257, 0xfdcf, 0x4176, 0xa0, 0xf6, 0xa8, 0x42, 0xfd, 0x41, 0x9e, 0xd0);
		
		/// <summary>
		/// ConfigurationSectionModelHasConfigurationElements domain role BaseConfigurationType Id.
		/// </summary>
		public static readonly Guid BaseConfigurationTypeDomainRoleId = new Guid(0xf2e44f3b, 0x3cf4, 0x4a4f, 0x87, 0x2, 0x5c, 0x6b, 0xd5, 0x1c, 0x21, 0x3a);

		/// <summary>
		/// ConfigurationSectionModelHasConfigurationElements relationship constructor.
		/// </summary>
		public ConfigurationSectionModelHasConfigurationElements(ConfigurationSectionModel source, BaseConfigurationType target)
			: base((source != null ? source.Partition : null), new RoleAssignment(ConfigurationSectionModelDomainRoleId, source), new RoleAssignment(BaseConfigurationTypeDomainRoleId, target))
		{
		}

		/// <summary>
		/// ConfigurationSectionModelHasConfigurationElements relationship constructor.
		/// </summary>
		public ConfigurationSectionModelHasConfigurationElements(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
			: base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments)
		{
		}

		/// <summary>
		/// ConfigurationSectionModelHasConfigurationElements relationship constructor.
		/// </summary>
		public ConfigurationSectionModelHasConfigurationElements(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ConfigurationSectionModelHasConfigurationElements relationship constructor.
		/// </summary>
		public ConfigurationSectionModelHasConfigurationElements(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}

		/// <summary>
		/// ConfigurationSectionModelHasConfigurationElements relationship constructor.
		/// </summary>
		public ConfigurationSectionModelHasConfigurationElements(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Role ConfigurationSectionModel domain role (source)
		
		/// <summary>
		/// Domain role ConfigurationSectionModel.
		/// The configuration types contained within a configuration section.
		/// </summary>
		[DomainObjectId("ea7d0257-fdcf-4176-a0f6-a842fd419ed0")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="ConfigurationElements", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements/ConfigurationSectionModel.PropertyDisplayName", Multiplicity=Multiplicity.ZeroMany, PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements/ConfigurationSectionModel.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements/ConfigurationSectionModel.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
		{
			// DebuggerStepThrough only stops the debugger from stepping into these one-line
			// accessors; it has no effect on what they return.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The store returns whichever element plays the source role on this link, and the
				// explicit cast means a player of some other type throws InvalidCastException
				// rather than yielding null.
				return (global::ConfigurationSectionDesigner.ConfigurationSectionModel)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ConfigurationSectionModelDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning here re-points this existing link to a different model; the contained
				// element at the target end stays the same and no new link is created.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ConfigurationSectionModelDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the ConfigurationSectionModel connected to a BaseConfigurationType through ConfigurationSectionModelHasConfigurationElements.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::ConfigurationSectionDesigner.ConfigurationSectionModel GetConfigurationSectionModel(BaseConfigurationType element)
		{
			// The argument plays the target role, so the target role id is passed and the store
			// answers with the element at the opposite, source end; the as cast yields null
			// instead of throwing when that element is not a ConfigurationSectionModel.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, BaseConfigurationTypeDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
		}

		/// <summary>
		/// Sets the ConfigurationSectionModel connected to a BaseConfigurationType through ConfigurationSectionModelHasConfigurationElements.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetConfigurationSectionModel(BaseConfigurationType element, ConfigurationSectionModel newConfigurationSectionModel)
		{
			// Works from the element's side, so it changes the single owner of the element,
			// whereas the ConfigurationSectionModel property setter changes the source of one
			// particular link instance.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, BaseConfigurationTypeDomainRoleId, newConfigurationSectionModel);
		}
		#endregion
		#region Role BaseConfigurationType domain role (target)
		
		/// <summary>
		/// Domain role BaseConfigurationType.
		/// The configuration types contained within a configuration section.
		/// </summary>
		[DomainObjectId("f2e44f3b-3cf4-4a4f-8702-5c6bd51c213a")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="ConfigurationSectionModel", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements/BaseConfigurationType.PropertyDisplayName", Multiplicity=Multiplicity.One, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy, PropagatesDelete=true)]
		[DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements/BaseConfigurationType.DisplayName", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasConfigurationElements/BaseConfigurationType.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.BaseConfigurationType BaseConfigurationType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target end of this link; as with the source getter, the explicit cast
				// throws if the player is not a BaseConfigurationType.
				return (global::ConfigurationSectionDesigner.BaseConfigurationType)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, BaseConfigurationTypeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-points this link at another element while keeping the same owning model.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, BaseConfigurationTypeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Collection containing all BaseConfigurationType instances connected through ConfigurationSectionModelHasConfigurationElements.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.BaseConfigurationType> GetConfigurationElements(global::ConfigurationSectionDesigner.ConfigurationSectionModel element)
		{
			// The model plays the source role, so passing the source role id returns the elements
			// at the target end as a LinkedElementCollection; for a model holding elements A, B
			// and C it yields those three.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.BaseConfigurationType>, global::ConfigurationSectionDesigner.BaseConfigurationType>(element, ConfigurationSectionModelDomainRoleId);
		}
		
		/// <summary>
		/// Enumerable containing all ConfigurationSectionModelHasConfigurationElements links connected through ConfigurationSectionModelHasConfigurationElements.
		/// </summary>
		/// <param name="configurationSectionModelInstance">ConfigurationSectionModel source.</param>
		/// <returns>ReadOnlyCollection of ConfigurationSectionModelHasConfigurationElements instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<ConfigurationSectionModelHasConfigurationElements> GetLinksToConfigurationElements(ConfigurationSectionModel configurationSectionModelInstance)
		{
			// Uses the same source role id as GetConfigurationElements but returns the link
			// objects instead of the elements, so callers can work with individual links.
			return DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasConfigurationElements>(configurationSectionModelInstance, ConfigurationSectionModelDomainRoleId);
		}
		#endregion


		#region Link search methods

		/// <summary>
		/// Link to ConfigurationSectionModelHasConfigurationElements that links target BaseConfigurationType to source ConfigurationSectionModel.
		/// </summary>
		/// <param name="baseConfigurationTypeInstance">BaseConfigurationType target.</param>
		/// <returns>ConfigurationSectionModelHasConfigurationElements instance, or null if BaseConfigurationType is not linked to source ConfigurationSectionModel.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ConfigurationSectionModelHasConfigurationElements GetLinkToConfigurationSectionModel(BaseConfigurationType baseConfigurationTypeInstance)
		{
			// The element plays the target role, so this lists every link in which it is the
			// contained element, which is at most its one owner link in a well-formed model.
			IList<ConfigurationSectionModelHasConfigurationElements> links = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasConfigurationElements>(baseConfigurationTypeInstance, BaseConfigurationTypeDomainRoleId);
			// Target multiplicity is One, so more than one link means the model is inconsistent;
			// Debug.Assert only runs in debug builds, and in a release build the first link is
			// still returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of BaseConfigurationType not obeyed.");
			// An element that has not yet been added to any model has no link, and the method
			// gives null instead of throwing.
			if (links.Count == 0) return null;
			return links[0];
		}
		
		/// <summary>
		/// Get readonly collection of links, filtered by endpoints.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<ConfigurationSectionModelHasConfigurationElements> GetLinks(ConfigurationSectionModel source, BaseConfigurationType target)
		{
			// Collects every matching link. The model allows only one link per element, but the
			// loop does not depend on that and would return every duplicate if several existed.
			List<ConfigurationSectionModelHasConfigurationElements> links = new List<ConfigurationSectionModelHasConfigurationElements>();
			// Only the source's links are scanned, so the cost grows with the number of elements
			// in the model and not with anything about the target.
			IList<ConfigurationSectionModelHasConfigurationElements> roleLinks = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasConfigurationElements>(source, ConfigurationSectionModelDomainRoleId);
			foreach (ConfigurationSectionModelHasConfigurationElements link in roleLinks)
			{
				// Equals is called on target, so a null target throws NullReferenceException at
				// the first link, while a model with no links returns an empty collection without
				// touching target; with links to A, B and C and target B, only the second link is
				// added and a one-item collection comes back.
				if (target.Equals(link.BaseConfigurationType)) links.Add(link);
			}
			// Wraps a list that nothing else references, so the result is a read-only snapshot
			// that later changes in the store do not alter.
			return links.AsReadOnly();
		}
		
		/// <summary>
		/// Get single link, filtered by endpoints.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static ConfigurationSectionModelHasConfigurationElements GetLink(ConfigurationSectionModel source, BaseConfigurationType target)
		{
			// Same scan as GetLinks, but it stops at the first match, so the result is the
			// earliest matching link in the source's link order.
			IList<ConfigurationSectionModelHasConfigurationElements> links = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasConfigurationElements>(source, ConfigurationSectionModelDomainRoleId);
			foreach (ConfigurationSectionModelHasConfigurationElements link in links)
			{
			    // Returns as soon as a match is found, so later links are never examined; a null
			    // target throws here exactly as it does in GetLinks.
			    if (target.Equals(link.BaseConfigurationType)) return link;
			}
			// No link from this source ends at target; this also covers a source that has no links
			// at all.
			return null;
		}
		#endregion
	}
}
