using System.Security.Cryptography;
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Xml.Serialization; // For XmlIgnoreAttribute
using System.ComponentModel; // For AmbientValue
using System.Collections.Generic;
using System.Collections.ObjectModel; //For ReadOnlyCollection<T>
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using ConfigurationSectionDesigner;
#pragma warning disable 660, 661
namespace ConfigurationSectionDesigner
{
    #region ConfigurationSectionModelHasPropertyValidators
    /// <summary>
    /// Domain relationship ConfigurationSectionModelHasPropertyValidators.
    /// </summary>
    [DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    [DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
    [CLSCompliant(true)]
    [DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    [DomainObjectId("e56558c8-7988-43a2-bb79-80a0349a4f0c")]
    [DomainRelationship(IsEmbedding=true)]
    public class ConfigurationSectionModelHasPropertyValidators : ElementLink
    {
        #region Constructor, domain model reference, and domain class Id
    
    	/// <summary>
    	/// ConfigurationSectionModelHasPropertyValidators domain relationship Id.
    	/// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid("e56558c8-7988-43a2-bb79-80a0349a4f0c");
        
        /// <summary>
        /// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
        /// </summary>
        public ConfigurationSectionModelHasPropertyValidators(ConfigurationSectionModel source, global::ConfigurationSectionDesigner.PropertyValidators target) : base(((source != null) ? source.Partition : null), new RoleAssignment[] {new RoleAssignment(ConfigurationSectionModelDomainRoleId, source), new RoleAssignment(PropertyValidatorsDomainRoleId, target)}, null) {
        }

        /// <summary>
        /// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
        /// </summary>
        /// <param name='store'>Store where the relationship is to be created.</param>
        /// <param name='roleAssignments'>List of relationship role assignments for the relationship.</param>
        public ConfigurationSectionModelHasPropertyValidators(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
            : base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments)
        {
        }

        /// <summary>
        /// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
        /// </summary>
        /// <param name='store'>Store where the relationship is to be created.</param>
        /// <param name='roleAssignments'>List of relationship role assignments for the relationship.</param>
        /// <param name='propertyAssignments'>List of domain property id and value pairs to set at construction time.</param>
        public ConfigurationSectionModelHasPropertyValidators(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
        /// </summary>
        /// <param name='partition'>Partition where the relationship is to be created.</param>
        /// <param name='roleAssignments'>List of relationship role assignments for the relationship.</param>
        public ConfigurationSectionModelHasPropertyValidators(global::Microsoft.VisualStudio.Modeling.Partition partition, params RoleAssignment[] roleAssignments)
            : base(partition, roleAssignments)
        {
        }

        /// <summary>
        /// ConfigurationSectionModelHasPropertyValidators domain relationship constructor.
        /// </summary>
        /// <param name='partition'>Partition where the relationship is to be created.</param>
        /// <param name='roleAssignments'>List of relationship role assignments for the relationship.</param>
        /// <param name='propertyAssignments'>List of domain property id and value pairs to set at construction time.</param>
        public ConfigurationSectionModelHasPropertyValidators(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }

        #endregion
        #region Role ConfigurationSectionModel

        /// <summary>
        /// Role ConfigurationSectionModel.
        /// </summary>
        [DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/ConfigurationSectionModel.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DomainObjectId("9cd358d7-41ee-46dd-99c1-09fd790a7852")]
        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/ConfigurationSectionModel.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.Source, PropertyName="PropertyValidators", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/ConfigurationSectionModel.PropertyDisplayName", PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=Multiplicity.ZeroOne)]
        public virtual global::ConfigurationSectionDesigner.ConfigurationSectionModel ConfigurationSectionModel
        {
            // Source role with Multiplicity ZeroOne: a model embeds at most one
            // PropertyValidators, which is why the lookups for this role unwrap a single link
            // instead of returning a collection.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // This is a direct cast. Unlike the as cast in the static navigators, a role
                // player of another type throws InvalidCastException here instead of giving null.
                return (global::ConfigurationSectionDesigner.ConfigurationSectionModel)DomainRoleInfo.GetRolePlayer(this, ConfigurationSectionModelDomainRoleId);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // This re-points the source end of this existing link. Like any store change in
                // the Modeling SDK, it must run inside an open transaction.
                DomainRoleInfo.SetRolePlayer(this, ConfigurationSectionModelDomainRoleId, value);
            }
        }

    	/// <summary>
        /// Role ConfigurationSectionModel domain role Id.
        /// </summary>
        public static readonly global::System.Guid ConfigurationSectionModelDomainRoleId = new global::System.Guid("9cd358d7-41ee-46dd-99c1-09fd790a7852");

        /// <summary>
        /// Navigation method for navigating from PropertyValidators to ConfigurationSectionModel via Role ConfigurationSectionModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::ConfigurationSectionDesigner.ConfigurationSectionModel GetConfigurationSectionModel(global::ConfigurationSectionDesigner.PropertyValidators element)
        {
            // The id passed is the role the given element plays, PropertyValidatorsDomainRoleId,
            // and the result is the player at the opposite end. Swapping the two ids would search
            // the wrong end and return null. The as cast gives null both when no link exists and
            // when the opposite player is not a ConfigurationSectionModel.
            return DomainRoleInfo.GetLinkedElement(element, PropertyValidatorsDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionModel;
        }

        /// <summary>
        /// Static method for setting the Role ConfigurationSectionModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetConfigurationSectionModel(global::ConfigurationSectionDesigner.PropertyValidators element, global::ConfigurationSectionDesigner.ConfigurationSectionModel newConfigurationSectionModel)
        {
            // The id is the element's own role, as in GetConfigurationSectionModel. Because
            // PropertyValidators has one owner, this sets that single owner and needs an open
            // store transaction.
            DomainRoleInfo.SetLinkedElement(element, PropertyValidatorsDomainRoleId, newConfigurationSectionModel);
        }

        #endregion
        #region Role PropertyValidators

        /// <summary>
        /// Role PropertyValidators.
        /// </summary>
        [DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/PropertyValidators.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DomainObjectId("2e404e32-005e-4975-96b0-2689b178ffab")]
        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/PropertyValidators.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.Target, PropertyName="ConfigurationSectionModel", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationSectionModelHasPropertyValidators/PropertyValidators.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=Multiplicity.One)]
        public virtual global::ConfigurationSectionDesigner.PropertyValidators PropertyValidators
        {
            // Target role with Multiplicity One: each PropertyValidators is meant to sit under
            // exactly one model. PropagatesDelete means deleting this link also deletes the
            // PropertyValidators element, so the collection never outlives its embedding link.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Direct cast: a player of another type throws instead of returning null.
                return (global::ConfigurationSectionDesigner.PropertyValidators)DomainRoleInfo.GetRolePlayer(this, PropertyValidatorsDomainRoleId);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // This re-points the target end of this link and needs an open store transaction.
                DomainRoleInfo.SetRolePlayer(this, PropertyValidatorsDomainRoleId, value);
            }
        }

    	/// <summary>
        /// Role PropertyValidators domain role Id.
        /// </summary>
        public static readonly global::System.Guid PropertyValidatorsDomainRoleId = new global::System.Guid("2e404e32-005e-4975-96b0-2689b178ffab");

        /// <summary>
        /// Navigation method for navigating from ConfigurationSectionModel to PropertyValidators via Role PropertyValidators.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::ConfigurationSectionDesigner.PropertyValidators GetPropertyValidators(global::ConfigurationSectionDesigner.ConfigurationSectionModel element)
        {
            // Mirror of GetConfigurationSectionModel: the id is the model's own role. Because that
            // role is ZeroOne, the result is the single embedded PropertyValidators, or null when
            // the model has none.
            return DomainRoleInfo.GetLinkedElement(element, ConfigurationSectionModelDomainRoleId) as global::ConfigurationSectionDesigner.PropertyValidators;
        }

        /// <summary>
        /// Static method for setting the Role PropertyValidators.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetPropertyValidators(global::ConfigurationSectionDesigner.ConfigurationSectionModel element, global::ConfigurationSectionDesigner.PropertyValidators newPropertyValidators)
        {
            // The id is the model's own role. The ZeroOne multiplicity means a model links to one
            // PropertyValidators at most, and the change needs an open store transaction.
            DomainRoleInfo.SetLinkedElement(element, ConfigurationSectionModelDomainRoleId, newPropertyValidators);
        }

        #endregion

        #region Collection getters
    
        /// <summary>Gets ConfigurationSectionModelHasPropertyValidators::ConfigurationSectionModel's link.</summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static ConfigurationSectionModelHasPropertyValidators GetLinkToPropertyValidators(global::ConfigurationSectionDesigner.ConfigurationSectionModel configurationSectionModelInstance)
        {
            global::System.Collections.Generic.IList<ConfigurationSectionModelHasPropertyValidators> links = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(configurationSectionModelInstance, ConfigurationSectionModelDomainRoleId);
            // Debug.Assert is compiled only into debug builds. In a release build a broken
            // multiplicity goes unreported and links[0] is returned silently.
            global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ConfigurationSectionModel not obeyed.");
            // No link yields null, not an exception, so callers must check the result.
            if(links.Count == 0)
            {
                return null;
            }
            return links[0];
        }
    
        /// <summary>Gets ConfigurationSectionModelHasPropertyValidators::PropertyValidators's link.</summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static ConfigurationSectionModelHasPropertyValidators GetLinkToConfigurationSectionModel(global::ConfigurationSectionDesigner.PropertyValidators propertyValidatorsInstance)
        {
            global::System.Collections.Generic.IList<ConfigurationSectionModelHasPropertyValidators> links = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(propertyValidatorsInstance, PropertyValidatorsDomainRoleId);
            // The target role is One, yet the list can still be empty for a PropertyValidators
            // that is not embedded yet, so null is possible here too.
            global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of PropertyValidators not obeyed.");
            if(links.Count == 0)
            {
                return null;
            }
            return links[0];
        }
        #endregion
        #region Link collection accessors for non-unique relationship
        /// <summary>
        /// Get the collection of ConfigurationSectionModelHasPropertyValidators links, whose source and target role players are Source and Target, respectively.
        /// </summary>
        /// <param name="source">The source role player.</param>
        /// <param name="target">The target role player.</param>
        /// <returns>A  collection of ConfigurationSectionModelHasPropertyValidators links. The collection is empty if there are no links.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<ConfigurationSectionModelHasPropertyValidators> GetLinks(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.PropertyValidators target)
        {
            // The list is built fresh on every call, so the result is a snapshot. Links added or
            // deleted in the store afterwards do not show up in it.
            global::System.Collections.Generic.List<ConfigurationSectionModelHasPropertyValidators> linksList = new global::System.Collections.Generic.List<ConfigurationSectionModelHasPropertyValidators>();
            global::System.Collections.Generic.IList<ConfigurationSectionModelHasPropertyValidators> links = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(source, ConfigurationSectionModelDomainRoleId);
            foreach(ConfigurationSectionModelHasPropertyValidators link in links)
            {
                // Equals is called on target, so target must not be null or a
                // NullReferenceException is thrown. The source is passed to GetElementLinks
                // without a check.
                if(target.Equals(link.PropertyValidators))
                {
                    linksList.Add(link);
                }
            }
            // A collection is always returned, and it is empty when nothing matches. Since a model
            // has at most one such link, it holds zero or one entry.
            return linksList.AsReadOnly();
        }
    
        /// <summary>
        /// Returns a single ConfigurationSectionModelHasPropertyValidators link, instead of a collection, for non-unique relationships.
        /// </summary>
        /// <param name="source">The source role player.</param>
        /// <param name="target">The target role player.</param>
        /// <returns>ConfigurationSectionModelHasPropertyValidators link if found; otherwise, null.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static ConfigurationSectionModelHasPropertyValidators GetLink(global::ConfigurationSectionDesigner.ConfigurationSectionModel source, global::ConfigurationSectionDesigner.PropertyValidators target)
        {
            global::System.Collections.Generic.IList<ConfigurationSectionModelHasPropertyValidators> links = DomainRoleInfo.GetElementLinks<ConfigurationSectionModelHasPropertyValidators>(source, ConfigurationSectionModelDomainRoleId);
            foreach(ConfigurationSectionModelHasPropertyValidators link in links)
            {
                if(target.Equals(link.PropertyValidators))
                {
                    // The scan stops at the first match. GetLinks walks the whole list and
                    // collects every match instead.
                    return link;
                }
            }
            // Null means source has no link to target, including when source has no links at all.
            return null;
        }
        #endregion
    }
    #endregion
    #region PropertyValidatorsHasValidators
    /// <summary>
    /// Domain relationship PropertyValidatorsHasValidators.
    /// </summary>
    [DescriptionResource("ConfigurationSectionDesigner.PropertyValidatorsHasValidators.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    [DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
    [CLSCompliant(true)]
    [DisplayNameResource("ConfigurationSectionDesigner.PropertyValidatorsHasValidators.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    [DomainObjectId("8d6c7262-eb89-42ca-b6f1-cd012016b71d")]
    [DomainRelationship(IsEmbedding=true)]
    public class PropertyValidatorsHasValidators : ElementLink
    {
        #region Constructor, domain model reference, and domain class Id
    
    	/// <summary>
    	/// PropertyValidatorsHasValidators domain relationship Id.
    	/// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid("8d6c7262-eb89-42ca-b6f1-cd012016b71d");
        
        /// <summary>
        /// PropertyValidatorsHasValidators domain relationship constructor.
        /// </summary>
        public PropertyValidatorsHasValidators(PropertyValidators source, PropertyValidator target) : base(((source != null) ? source.Partition : null), new RoleAssignment[] {new RoleAssignment(PropertyValidatorsDomainRoleId, source), new RoleAssignment(PropertyValidatorDomainRoleId, target)}, null) {
        }

        /// <summary>
        /// PropertyValidatorsHasValidators domain relationship constructor.
        /// </summary>
        /// <param name='store'>Store where the relationship is to be created.</param>
        /// <param name='roleAssignments'>List of relationship role assignments for the relationship.</param>
        public PropertyValidatorsHasValidators(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
            : base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments)
        {
        }

        /// <summary>
        /// PropertyValidatorsHasValidators domain relationship constructor.
        /// </summary>
        /// <param name='store'>Store where the relationship is to be created.</param>
        /// <param name='roleAssignments'>List of relationship role assignments for the relationship.</param>
        /// <param name='propertyAssignments'>List of domain property id and value pairs to set at construction time.</param>
        public PropertyValidatorsHasValidators(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// PropertyValidatorsHasValidators domain relationship constructor.
        /// </summary>
        /// <param name='partition'>Partition where the relationship is to be created.</param>
        /// <param name='roleAssignments'>List of relationship role assignments for the relationship.</param>
        public PropertyValidatorsHasValidators(global::Microsoft.VisualStudio.Modeling.Partition partition, params RoleAssignment[] roleAssignments)
            : base(partition, roleAssignments)
        {
        }

        /// <summary>
        /// PropertyValidatorsHasValidators domain relationship constructor.
        /// </summary>
        /// <param name='partition'>Partition where the relationship is to be created.</param>
        /// <param name='roleAssignments'>List of relationship role assignments for the relationship.</param>
        /// <param name='propertyAssignments'>List of domain property id and value pairs to set at construction time.</param>
        public PropertyValidatorsHasValidators(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }

        #endregion
        #region Role PropertyValidators

        /// <summary>
        /// Role PropertyValidators.
        /// </summary>
        [DisplayNameResource("ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidators.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DomainObjectId("e210e39e-9c8d-4926-b523-78e9f7c3f9c3")]
        [DescriptionResource("ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidators.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.Source, PropertyName="Validators", PropertyDisplayNameKey="ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidators.PropertyDisplayName", PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=Multiplicity.ZeroMany)]
        public virtual global::ConfigurationSectionDesigner.PropertyValidators PropertyValidators
        {
            // Source role with Multiplicity ZeroMany: one PropertyValidators embeds any number of
            // PropertyValidator elements, including none. This differs from the ZeroOne limit on
            // ConfigurationSectionModelHasPropertyValidators, so no single-link unwrap is done for
            // this side.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Direct cast: a player of another type throws instead of returning null.
                return (global::ConfigurationSectionDesigner.PropertyValidators)DomainRoleInfo.GetRolePlayer(this, PropertyValidatorsDomainRoleId);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // This re-points the owning end of this link and needs an open store transaction.
                DomainRoleInfo.SetRolePlayer(this, PropertyValidatorsDomainRoleId, value);
            }
        }

    	/// <summary>
        /// Role PropertyValidators domain role Id.
        /// </summary>
        public static readonly global::System.Guid PropertyValidatorsDomainRoleId = new global::System.Guid("e210e39e-9c8d-4926-b523-78e9f7c3f9c3");

        /// <summary>
        /// Navigation method for navigating from PropertyValidator to PropertyValidators via Role PropertyValidators.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::ConfigurationSectionDesigner.PropertyValidators GetPropertyValidators(global::ConfigurationSectionDesigner.PropertyValidator element)
        {
            // The id is the validator's own role, PropertyValidatorDomainRoleId, so the result is
            // its owning PropertyValidators. A validator that is not embedded yet gives null
            // rather than an exception.
            return DomainRoleInfo.GetLinkedElement(element, PropertyValidatorDomainRoleId) as global::ConfigurationSectionDesigner.PropertyValidators;
        }

        /// <summary>
        /// Static method for setting the Role PropertyValidators.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetPropertyValidators(global::ConfigurationSectionDesigner.PropertyValidator element, global::ConfigurationSectionDesigner.PropertyValidators newPropertyValidators)
        {
            // The id is the validator's own role. This sets its single owning PropertyValidators
            // and needs an open store transaction.
            DomainRoleInfo.SetLinkedElement(element, PropertyValidatorDomainRoleId, newPropertyValidators);
        }

        #endregion
        #region Role PropertyValidator

        /// <summary>
        /// Role PropertyValidator.
        /// </summary>
        [DisplayNameResource("ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DomainObjectId("b66cd1b8-ee71-40b1-828a-dbd4106fb49d")]
        [DescriptionResource("ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.Target, PropertyName="PropertyValidators", PropertyDisplayNameKey="ConfigurationSectionDesigner.PropertyValidatorsHasValidators/PropertyValidator.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=Multiplicity.One)]
        public virtual global::ConfigurationSectionDesigner.PropertyValidator PropertyValidator
        {
            // Target role with Multiplicity One and PropagatesDelete: each PropertyValidator has
            // exactly one owning PropertyValidators, and deleting this link deletes the validator
            // as well.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Direct cast: a player of another type throws instead of returning null.
                return (global::ConfigurationSectionDesigner.PropertyValidator)DomainRoleInfo.GetRolePlayer(this, PropertyValidatorDomainRoleId);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // This re-points the validator end of this link and needs an open store
                // transaction.
                DomainRoleInfo.SetRolePlayer(this, PropertyValidatorDomainRoleId, value);
            }
        }

    	/// <summary>
        /// Role PropertyValidator domain role Id.
        /// </summary>
        public static readonly global::System.Guid PropertyValidatorDomainRoleId = new global::System.Guid("b66cd1b8-ee71-40b1-828a-dbd4106fb49d");

        /// <summary>
        /// Collection getter for Role Validators.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.PropertyValidator> GetValidators(global::ConfigurationSectionDesigner.PropertyValidators element)
        {
            // The collection is resolved through the source role id, so it lists the validators
            // owned by the given PropertyValidators. Adding to it or removing from it creates or
            // deletes PropertyValidatorsHasValidators links in the store, so changes need an open
            // transaction.
            return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.PropertyValidator>, global::ConfigurationSectionDesigner.PropertyValidator>(element, PropertyValidatorsDomainRoleId);
        }

        #endregion

        #region Collection getters

        /// <summary>Gets PropertyValidatorsHasValidators::PropertyValidators's link.</summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<PropertyValidatorsHasValidators> GetLinksToValidators(global::ConfigurationSectionDesigner.PropertyValidators propertyValidatorsInstance)
        {
            // No assert and no unwrap here, because the Validators side is ZeroMany. The links
            // come back as given, and the collection is empty when there are no validators.
            return DomainRoleInfo.GetElementLinks<PropertyValidatorsHasValidators>(propertyValidatorsInstance, PropertyValidatorsDomainRoleId);
        }
    
        /// <summary>Gets PropertyValidatorsHasValidators::PropertyValidator's link.</summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static PropertyValidatorsHasValidators GetLinkToPropertyValidators(global::ConfigurationSectionDesigner.PropertyValidator propertyValidatorInstance)
        {
            global::System.Collections.Generic.IList<PropertyValidatorsHasValidators> links = DomainRoleInfo.GetElementLinks<PropertyValidatorsHasValidators>(propertyValidatorInstance, PropertyValidatorDomainRoleId);
            // Each PropertyValidator has one owner, so two or more links break the One
            // multiplicity. Only debug builds report this; release builds take the first link.
            global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of PropertyValidator not obeyed.");
            if(links.Count == 0)
            {
                return null;
            }
            return links[0];
        }
        #endregion
        #region Link collection accessors for non-unique relationship
        /// <summary>
        /// Get the collection of PropertyValidatorsHasValidators links, whose source and target role players are Source and Target, respectively.
        /// </summary>
        /// <param name="source">The source role player.</param>
        /// <param name="target">The target role player.</param>
        /// <returns>A  collection of PropertyValidatorsHasValidators links. The collection is empty if there are no links.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<PropertyValidatorsHasValidators> GetLinks(global::ConfigurationSectionDesigner.PropertyValidators source, global::ConfigurationSectionDesigner.PropertyValidator target)
        {
            global::System.Collections.Generic.List<PropertyValidatorsHasValidators> linksList = new global::System.Collections.Generic.List<PropertyValidatorsHasValidators>();
            // Only the source's links are scanned, and each one is filtered by its target player.
            global::System.Collections.Generic.IList<PropertyValidatorsHasValidators> links = DomainRoleInfo.GetElementLinks<PropertyValidatorsHasValidators>(source, PropertyValidatorsDomainRoleId);
            foreach(PropertyValidatorsHasValidators link in links)
            {
                // The same rule applies as in the other GetLinks: target must not be null, because
                // Equals is called on it.
                if(target.Equals(link.PropertyValidator))
                {
                    linksList.Add(link);
                }
            }
            // The result is a read-only snapshot and is empty when source has no link to target.
            // Each validator has one owner, so it holds at most one entry.
            return linksList.AsReadOnly();
        }
    
        /// <summary>
        /// Returns a single PropertyValidatorsHasValidators link, instead of a collection, for non-unique relationships.
        /// </summary>
        /// <param name="source">The source role player.</param>
        /// <param name="target">The target role player.</param>
        /// <returns>PropertyValidatorsHasValidators link if found; otherwise, null.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static PropertyValidatorsHasValidators GetLink(global::ConfigurationSectionDesigner.PropertyValidators source, global::ConfigurationSectionDesigner.PropertyValidator target)
        {
            // Only the source's links are read. A validator owned by some other PropertyValidators
            // is therefore not found.
            global::System.Collections.Generic.IList<PropertyValidatorsHasValidators> links = DomainRoleInfo.GetElementLinks<PropertyValidatorsHasValidators>(source, PropertyValidatorsDomainRoleId);
            foreach(PropertyValidatorsHasValidators link in links)
            {
                if(target.Equals(link.PropertyValidator))
                {
                    // The scan stops at the first match, as in the other GetLink.
                    return link;
                }
            }
            // Null when source does not own target.
            return null;
        }
        #endregion
    }
    #endregion
}
#pragma warning restore 660, 661
