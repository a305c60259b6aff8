namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// DomainRelationship ConfigurationPropertyHasAttributes.
	/// </summary>
	[System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("e49ba3bf-c523-4e21-85d1-4880fcb17f1f")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding=true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationPropertyHasAttributes : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties
		/// <summary>
		/// ConfigurationPropertyHasAttributes domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid("e49ba3bf-c523-4e21-85d1-4880fcb17f1f");
		
		/// <summary>
		/// ConfigurationPropertyHasAttributes.ConfigurationProperty domain role Id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationPropertyDomainRoleId = new global::System.Guid("6b1b4fb9-e6d5-4c65-af2e-c9b5e74233e2");
		
		/// <summary>
		/// ConfigurationPropertyHasAttributes.Attribute domain role Id.
		/// </summary>
		public static readonly global::System.Guid AttributeDomainRoleId = new global::System.Guid("890cf041-32e8-4db9-8602-bcfc98beab11");
		
		/// <summary>
		/// ConfigurationPropertyHasAttributes domain relationship constructor.
		/// </summary>
		/// <param name="source">Source ModelElement for the relationship.</param>
		/// <param name="target">Target ModelElement for the relationship.</param>
		public ConfigurationPropertyHasAttributes(global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.Attribute target) : 
				base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] {
								new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId, source),
								new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.AttributeDomainRoleId, target)}, null)
		{
		}
		/// <summary>
		/// ConfigurationPropertyHasAttributes domain relationship constructor (used during deserialization).
		/// </summary>
		/// <param name="store">Store in which this instance is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments for the new link.</param>
		public ConfigurationPropertyHasAttributes(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base((store != null ? store.DefaultPartitionForClass(global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.DomainClassId) : null), roleAssignments, null)
		{
		}
		/// <summary>
		/// ConfigurationPropertyHasAttributes domain relationship constructor (used during deserialization).
		/// </summary>
		/// <param name="store">Store in which this instance is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">A list of properties assignments for the new link.</param>
		public ConfigurationPropertyHasAttributes(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base((store != null ? store.DefaultPartitionForClass(global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// ConfigurationPropertyHasAttributes domain relationship constructor (used during merge).
		/// </summary>
		/// <param name="partition">Partition in which this instance is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments for the new link.</param>
		public ConfigurationPropertyHasAttributes(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// ConfigurationPropertyHasAttributes domain relationship constructor (used during merge).
		/// </summary>
		/// <param name="partition">Partition in which this instance is to be created.</param>
		/// <param name="roleAssignments">A list of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">A list of properties assignments for the new link.</param>
		public ConfigurationPropertyHasAttributes(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		
		#region Domain Role ConfigurationProperty Attributes
		/// <summary>
		/// Gets or sets the value of embedding relationship ConfigurationProperty.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.First, PropertyName="Attributes", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes/ConfigurationProper" +
			"ty.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6b1b4fb9-e6d5-4c65-af2e-c9b5e74233e2")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes/ConfigurationPro" +
			"perty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes/ConfigurationPro" +
			"perty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes/ConfigurationProp" +
			"erty.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.ConfigurationProperty ConfigurationProperty
		{
			// DebuggerStepThrough makes the debugger step over these accessors instead of into
			// them.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// The role Guid must equal the DomainObjectId on this property; if the two drift
				// apart, the lookup resolves the wrong end or none. The cast is direct, so a role
				// player of another type throws InvalidCastException.
				return ((global::ConfigurationSectionDesigner.ConfigurationProperty)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Re-points the ConfigurationProperty end of this existing link. The Attribute end
				// and the link's identity stay unchanged.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId, value);
			}
		}
		#endregion
		
		#region Domain Role Attribute Attributes
		/// <summary>
		/// Gets the link from the Attribute instance to its ConfigurationProperty.
		/// </summary>
		/// <param name="element">Element at the opposite end of the link.</param>
		/// <returns>Linked ConfigurationProperty instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.ConfigurationProperty GetConfigurationProperty(global::ConfigurationSectionDesigner.Attribute element)
		{
			// Queried from the attribute end. The result is null both when the attribute has no
			// owning link and, because of the 'as' cast, when the linked element is not a
			// ConfigurationProperty.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.AttributeDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationProperty;
		}
		
		/// <summary>
		/// Sets the instance of ConfigurationProperty linked to the supplied element instance.
		/// </summary>
		/// <param name="element">Element at the opposite end of the link.</param>
		/// <param name="newConfigurationProperty">New linked instance of ConfigurationProperty.</param>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetConfigurationProperty(global::ConfigurationSectionDesigner.Attribute element, global::ConfigurationSectionDesigner.ConfigurationProperty newConfigurationProperty)
		{
			// Works from the attribute end. Because the Attribute role is ZeroOne, the attribute
			// ends up with at most one owning ConfigurationProperty through this relationship.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.AttributeDomainRoleId, newConfigurationProperty);
		}
		/// <summary>
		/// Gets or sets the value of embedding relationship Attribute.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Second, PropertyName="ConfigurationProperty", PropertyDisplayNameKey="ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes/Attribute.Propert" +
			"yDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, PropagatesDelete=true, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("890cf041-32e8-4db9-8602-bcfc98beab11")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes/Attribute.Display" +
			"Name", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes/Attribute.Desc" +
			"ription", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		public virtual global::ConfigurationSectionDesigner.Attribute Attribute
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// The cast is direct, so a role player of another type throws
				// InvalidCastException. With PropagatesDelete on this role, deleting the link also
				// deletes the attribute it embeds.
				return ((global::ConfigurationSectionDesigner.Attribute)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.AttributeDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Re-points the Attribute end of this existing link. The ConfigurationProperty end
				// and the link's identity stay unchanged.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.AttributeDomainRoleId, value);
			}
		}
		#endregion
		
		#region ElementLinkGets/HasLinkType methods
		/// <summary>
		/// Returns collection of linked Attributes.
		/// </summary>
		/// <param name='element'>ConfigurationProperty instance where the link originates.</param>
		/// <returns>LinkedElementCollection instance with the opposite elements of matching links.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.Attribute> GetAttributes(global::ConfigurationSectionDesigner.ConfigurationProperty element)
		{
			// The ConfigurationProperty role is ZeroMany, so the collection may hold any number of
			// attributes, including none. It lists the attributes themselves, not the links.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.Attribute>, global::ConfigurationSectionDesigner.Attribute>(element, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId);
		}
		
		/// <summary>
		/// Returns the readonly collection of links.
		/// </summary>
		/// <param name='configurationPropertyInstance'>ConfigurationProperty instance.</param>
		/// <returns>ReadOnlyCollection of ConfigurationPropertyHasAttributes instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes> GetLinksToAttributes(global::ConfigurationSectionDesigner.ConfigurationProperty configurationPropertyInstance)
		{
			// Returns the link objects rather than the attributes, for callers that need the link
			// itself, for example to delete it. The collection cannot be modified.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes>(configurationPropertyInstance, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId);
		}
		
		/// <summary>
		/// Returns the link.
		/// </summary>
		/// <param name='attributeInstance'>Attribute instance.</param>
		/// <returns>ConfigurationPropertyHasAttributes instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes GetLinkToConfigurationProperty(global::ConfigurationSectionDesigner.Attribute attributeInstance)
		{
			// Links are read from the attribute end, so the list length is bounded by the ZeroOne
			// multiplicity of that role.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes> linksCollection = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes>(attributeInstance, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.AttributeDomainRoleId);
			// The Attribute role is declared ZeroOne, so an attribute should have at most one
			// owning ConfigurationProperty through this relationship. The assert checks this only
			// in debug builds; in other builds a second link goes unreported and only the first is
			// returned.
			global::System.Diagnostics.Debug.Assert(linksCollection.Count <= 1, "Multiplicity of Attribute not obeyed.");
			// An attribute not embedded in any ConfigurationProperty has no link, and the result
			// is null rather than an exception.
			if ((linksCollection.Count == 0))
			{
				// Callers must handle null for an attribute without an owner.
				return null;
			}
			else
			{
				// Index 0 is the only entry when the multiplicity holds.
				return linksCollection[0];
			}
		}
		#endregion
		
		#region ElementLinkGets/HasLink methods
		/// <summary>
		/// Returns collection of links matching opposite element instances.
		/// </summary>
		/// <param name='source'>ConfigurationProperty instance where the link origins.</param>
		/// <param name='target'>Attribute instance where the link terminates.</param>
		/// <returns>ReadOnlyCollection of ConfigurationPropertyHasAttributes instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes> GetLinks(global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.Attribute target)
		{
			// A new list is built on every call, so callers never share or alter the result. It is
			// empty when nothing matches.
			global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes> foundLinks = new global::System.Collections.Generic.List<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes>();
			// Links are enumerated from the ConfigurationProperty end, so the cost grows with the
			// number of attributes that property owns.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes> linksCollection = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes>(source, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId);
			// Every link owned by source is visited, so all links to the same target are
			// collected.
			foreach (global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes link in linksCollection)
			{
				// Equals is called on target, so target must not be null. Matching is by Attribute
				// equality, not by link identity.
				if ((target.Equals(link.Attribute) == true))
				{
					// Multiple links to one target would all be added here, in role order.
					foundLinks.Add(link);
				}
			}
			// The read-only wrapper prevents callers from adding links to the result. With the
			// Attribute role ZeroOne, at most one entry is expected.
			return foundLinks.AsReadOnly();
		}
		
		/// <summary>
		/// Returns the link.
		/// </summary>
		/// <param name='source'>ConfigurationProperty instance where the link origins.</param>
		/// <param name='target'>Attribute instance where the link terminates.</param>
		/// <returns>ConfigurationPropertyHasAttributes instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes GetLink(global::ConfigurationSectionDesigner.ConfigurationProperty source, global::ConfigurationSectionDesigner.Attribute target)
		{
			// Same scan as GetLinks, but it stops at the first match instead of collecting them
			// all.
			global::System.Collections.Generic.IList<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes> linksCollection = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes>(source, global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes.ConfigurationPropertyDomainRoleId);
			// A linear scan over the source's links; no index by target exists here.
			foreach (global::ConfigurationSectionDesigner.ConfigurationPropertyHasAttributes link in linksCollection)
			{
				if ((target.Equals(link.Attribute) == true))
				{
					// The first matching link in role order wins. Any further link to the same
					// attribute is not examined.
					return link;
				}
			}
			// Null means source does not embed target through this relationship.
			return null;
		}
		#endregion
	}
}
