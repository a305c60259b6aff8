using System;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	#region Compartment mappings

	/// <summary>
	/// The element lists shown in compartments: the attribute and element properties of a configuration element,
	/// and the section and section group properties of a section group, the latter shown by the name of the
	/// section or group they contain. The compartment rules use it to find the shapes whose compartments a change
	/// touches.
	/// </summary>
	internal static class CompartmentItemMappings
	{
		/// <summary>
		/// The element whose compartments list the link's target (for an embedding of a compartment item), or show
		/// the link's target as the text of its source (for the section or group a section or section group
		/// property contains); null for other links.
		/// </summary>
		internal static ModelElement OwnerOf(ModelElement element)
		{
			ElementLink link = element as ElementLink;
			if (link == null) return null;
			if (link is global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties
				|| link is global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties
				|| link is global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties
				|| link is global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties)
			{
				return link.LinkedElements[0];
			}
			if (link is global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection
				|| link is global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup)
			{
				return link.LinkedElements[0] != null ? DomainClassInfo.FindEmbeddingElement(link.LinkedElements[0]) : null;
			}
			return null;
		}

		/// <summary>
		/// Whether the link is one whose change the compartments show.
		/// </summary>
		internal static bool IsMapped(ModelElement element)
		{
			return element is global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties
				|| element is global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties
				|| element is global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties
				|| element is global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties
				|| element is global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection
				|| element is global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup;
		}

		/// <summary>
		/// Lists again the compartments of every shape that presents the owner of the items.
		/// </summary>
		internal static void UpdateCompartments(ModelElement owner)
		{
			if (owner == null || owner.IsDeleted) return;
			foreach (CompartmentShape shape in PresentationViewsSubject.GetPresentation(owner).OfType<CompartmentShape>().ToList())
			{
				if (!shape.IsDeleted) shape.UpdateCompartments();
			}
		}

		/// <summary>
		/// Lists again the compartments of every shape in the store. Used when links may not have their role
		/// players (undo, redo, rollback), so the owner of the items cannot be told.
		/// </summary>
		internal static void UpdateAllCompartments(Store store)
		{
			foreach (CompartmentShape shape in store.ElementDirectory.FindElements<CompartmentShape>(true))
			{
				if (!shape.IsDeleted) shape.UpdateCompartments();
			}
		}
	}

	#endregion

	#region CompartmentItemAddRule

	/// <summary>
	/// A new attribute, element, section or section group property is listed in the compartments of its owner's
	/// shapes.
	/// </summary>
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup), FireTime = TimeToFire.TopLevelCommit)]
	internal sealed class CompartmentItemAddRule : AddRule
	{
		/// <summary>
		/// Called by the store when a mapped link is added.
		/// </summary>
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			if (e == null) throw new ArgumentNullException("e");
			ElementAdded(e, !e.ModelElement.Store.InUndoRedoOrRollback);
		}

		/// <summary>
		/// Updates the compartments that list the added link's target.
		/// </summary>
		/// <param name="e">The added element.</param>
		/// <param name="fullyConnected">False while the store undoes, redoes or rolls back.</param>
		public static void ElementAdded(ElementAddedEventArgs e, bool fullyConnected)
		{
			if (e == null) throw new ArgumentNullException("e");
			if (!CompartmentItemMappings.IsMapped(e.ModelElement)) return;
			if (!fullyConnected)
			{
				CompartmentItemMappings.UpdateAllCompartments(e.ModelElement.Store);
				return;
			}
			CompartmentItemMappings.UpdateCompartments(CompartmentItemMappings.OwnerOf(e.ModelElement));
		}
	}

	#endregion

	#region CompartmentItemDeleteRule

	/// <summary>
	/// A deleted attribute, element, section or section group property leaves the compartments of its owner's
	/// shapes.
	/// </summary>
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup), FireTime = TimeToFire.TopLevelCommit)]
	internal sealed class CompartmentItemDeleteRule : DeleteRule
	{
		/// <summary>
		/// Called by the store when a mapped link is deleted.
		/// </summary>
		public override void ElementDeleted(ElementDeletedEventArgs e)
		{
			if (e == null) throw new ArgumentNullException("e");
			ElementDeleted(e, !e.ModelElement.Store.InUndoRedoOrRollback);
		}

		/// <summary>
		/// Updates the compartments that listed the deleted link's target. A deleted link still names its role
		/// players.
		/// </summary>
		/// <param name="e">The deleted element.</param>
		/// <param name="fullyConnected">False while the store undoes, redoes or rolls back.</param>
		public static void ElementDeleted(ElementDeletedEventArgs e, bool fullyConnected)
		{
			if (e == null) throw new ArgumentNullException("e");
			if (!CompartmentItemMappings.IsMapped(e.ModelElement)) return;
			if (!fullyConnected)
			{
				CompartmentItemMappings.UpdateAllCompartments(e.ModelElement.Store);
				return;
			}
			CompartmentItemMappings.UpdateCompartments(CompartmentItemMappings.OwnerOf(e.ModelElement));
		}
	}

	#endregion

	#region CompartmentItemChangeRule

	/// <summary>
	/// A renamed attribute or element property, or a renamed section or section group contained by a section
	/// group, is shown by its new name in the compartments that list it.
	/// </summary>
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationProperty), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSection), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroup), FireTime = TimeToFire.TopLevelCommit)]
	internal sealed class CompartmentItemChangeRule : ChangeRule
	{
		/// <summary>
		/// Called by the store when a property of a compartment item, or of a section or group, changes.
		/// </summary>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			if (e == null) throw new ArgumentNullException("e");
			ElementPropertyChanged(e, !e.ModelElement.Store.InUndoRedoOrRollback);
		}

		/// <summary>
		/// Updates the compartments that show the changed property as an item's text: the compartments of the
		/// item's owner, or, for the name of a contained section or group, those of the group that contains it.
		/// </summary>
		/// <param name="e">The changed element and property.</param>
		/// <param name="fullyConnected">False while the store undoes, redoes or rolls back.</param>
		public static void ElementPropertyChanged(ElementPropertyChangedEventArgs e, bool fullyConnected)
		{
			if (e == null) throw new ArgumentNullException("e");
			ModelElement element = e.ModelElement;
			bool isItem = element is global::ConfigurationSectionDesigner.ConfigurationProperty;
			bool isContained = (element is global::ConfigurationSectionDesigner.ConfigurationSection || element is global::ConfigurationSectionDesigner.ConfigurationSectionGroup)
				&& e.DomainProperty.Id == global::ConfigurationSectionDesigner.TypeBase.NameDomainPropertyId;
			if (!isItem && !isContained) return;
			if (!fullyConnected)
			{
				CompartmentItemMappings.UpdateAllCompartments(element.Store);
				return;
			}
			if (isItem)
			{
				ModelElement owner = DomainClassInfo.FindEmbeddingElement(element);
				if (owner == null) return;
				foreach (CompartmentShape shape in PresentationViewsSubject.GetPresentation(owner).OfType<CompartmentShape>().ToList())
				{
					foreach (ElementListCompartment compartment in shape.Compartments.OfType<ElementListCompartment>())
					{
						ElementListCompartmentDescription description = compartment.Description as ElementListCompartmentDescription;
						if (description != null && description.DisplayPropertyId == e.DomainProperty.Id) compartment.UpdateItems();
					}
				}
			}
			else
			{
				foreach (ElementLink link in DomainRoleInfo.GetElementLinks<ElementLink>(element, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionDomainRoleId)
					.Concat(DomainRoleInfo.GetElementLinks<ElementLink>(element, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupDomainRoleId)).ToList())
				{
					CompartmentItemMappings.UpdateCompartments(CompartmentItemMappings.OwnerOf(link));
				}
			}
		}
	}

	#endregion

	#region CompartmentItemRolePlayerChangeRule

	/// <summary>
	/// A compartment item moved to another owner leaves the compartments of the old owner's shapes and is listed
	/// in those of the new one's.
	/// </summary>
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup), FireTime = TimeToFire.TopLevelCommit)]
	internal sealed class CompartmentItemRolePlayerChangeRule : RolePlayerChangeRule
	{
		/// <summary>
		/// Called by the store when a role player of a mapped link changes.
		/// </summary>
		public override void RolePlayerChanged(RolePlayerChangedEventArgs e)
		{
			if (e == null) throw new ArgumentNullException("e");
			RolePlayerChanged(e, !e.ElementLink.Store.InUndoRedoOrRollback);
		}

		/// <summary>
		/// Updates the compartments of the old and the new owner, or of the owner whose item was replaced.
		/// </summary>
		/// <param name="e">The link and the role player change.</param>
		/// <param name="fullyConnected">False while the store undoes, redoes or rolls back.</param>
		public static void RolePlayerChanged(RolePlayerChangedEventArgs e, bool fullyConnected)
		{
			if (e == null) throw new ArgumentNullException("e");
			if (!CompartmentItemMappings.IsMapped(e.ElementLink)) return;
			if (!fullyConnected)
			{
				CompartmentItemMappings.UpdateAllCompartments(e.ElementLink.Store);
				return;
			}
			if (e.DomainRole.IsSource)
			{
				// The item moved: the owner it left and the one it joined both change.
				bool embedding = e.ElementLink.GetDomainRelationship().IsEmbedding;
				CompartmentItemMappings.UpdateCompartments(embedding ? e.OldRolePlayer : (e.OldRolePlayer != null ? DomainClassInfo.FindEmbeddingElement(e.OldRolePlayer) : null));
				CompartmentItemMappings.UpdateCompartments(embedding ? e.NewRolePlayer : (e.NewRolePlayer != null ? DomainClassInfo.FindEmbeddingElement(e.NewRolePlayer) : null));
			}
			else
			{
				CompartmentItemMappings.UpdateCompartments(CompartmentItemMappings.OwnerOf(e.ElementLink));
			}
		}
	}

	#endregion

	#region CompartmentItemRolePlayerPositionChangeRule

	/// <summary>
	/// A compartment item moved within its owner's list moves in the compartments of the owner's shapes.
	/// </summary>
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties), FireTime = TimeToFire.TopLevelCommit)]
	[RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties), FireTime = TimeToFire.TopLevelCommit)]
	internal sealed class CompartmentItemRolePlayerPositionChangeRule : RolePlayerPositionChangeRule
	{
		/// <summary>
		/// Updates the compartments of the owner whose list was reordered.
		/// </summary>
		/// <param name="e">The link and its old and new position.</param>
		/// <param name="fullyConnected">False while the store undoes, redoes or rolls back.</param>
		public static void RolePlayerPositionChanged(RolePlayerOrderChangedEventArgs e, bool fullyConnected)
		{
			if (e == null) throw new ArgumentNullException("e");
			if (!CompartmentItemMappings.IsMapped(e.Link)) return;
			if (!fullyConnected)
			{
				CompartmentItemMappings.UpdateAllCompartments(e.Link.Store);
				return;
			}
			CompartmentItemMappings.UpdateCompartments(e.Link.LinkedElements[0]);
		}
	}

	#endregion
}
