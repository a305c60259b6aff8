namespace ConfigurationSectionDesigner
{
	#region ConfigurationElementCollectionHasItemType rule helpers

	/// <summary>
	/// The XML name of a collection's items follows its item type, as the generated collections show it: the
	/// item type's name with its first letter in lower case (item type SomeElement, items someElement). A
	/// collection whose XmlItemName is empty, or still the name taken from its item type, follows the item type;
	/// a name set otherwise is kept.
	/// </summary>
	internal static class ConfigurationElementCollectionHasItemTypeRuleHelper
	{
		/// <summary>
		/// The XML item name that the item type gives: its name with the first letter in lower case.
		/// </summary>
		internal static string XmlItemNameFor(global::ConfigurationSectionDesigner.ConfigurationElement itemType)
		{
			if (itemType == null || string.IsNullOrEmpty(itemType.Name)) return string.Empty;
			return char.ToLowerInvariant(itemType.Name[0]) + itemType.Name.Substring(1);
		}

		/// <summary>
		/// Whether the rules leave the store alone: while a file is read (the file has the names) and while a
		/// change is undone or rolled back.
		/// </summary>
		internal static bool IsSuspended(global::Microsoft.VisualStudio.Modeling.Store store)
		{
			return store.InSerializationTransaction || store.InUndoRedoOrRollback;
		}

		/// <summary>
		/// Gives the collection the XML item name of its new item type, unless it has a name of its own.
		/// </summary>
		internal static void ItemTypeSet(global::ConfigurationSectionDesigner.ConfigurationElementCollection collection, global::ConfigurationSectionDesigner.ConfigurationElement oldItemType, global::ConfigurationSectionDesigner.ConfigurationElement newItemType)
		{
			if (collection == null || collection.IsDeleted || collection.IsDeleting) return;
			if (string.IsNullOrEmpty(collection.XmlItemName) || (oldItemType != null && collection.XmlItemName == XmlItemNameFor(oldItemType)))
			{
				collection.XmlItemName = XmlItemNameFor(newItemType);
			}
		}
	}

	#endregion

	#region ConfigurationElementCollectionHasItemTypeAddRule

	/// <summary>
	/// A collection given an item type takes its XML item name from it, unless it has one.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType), FireTime = global::Microsoft.VisualStudio.Modeling.TimeToFire.LocalCommit)]
	internal sealed class ConfigurationElementCollectionHasItemTypeAddRule : global::Microsoft.VisualStudio.Modeling.AddRule
	{
		/// <summary>
		/// Called when an item type link is added.
		/// </summary>
		public override void ElementAdded(global::Microsoft.VisualStudio.Modeling.ElementAddedEventArgs e)
		{
			if (e == null) throw new global::System.ArgumentNullException("e");
			global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType link = e.ModelElement as global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType;
			if (link == null || link.IsDeleted || ConfigurationElementCollectionHasItemTypeRuleHelper.IsSuspended(link.Store)) return;
			if (link.ConfigurationElement == null) return;
			ConfigurationElementCollectionHasItemTypeRuleHelper.ItemTypeSet(link.ConfigurationElementCollection, null, link.ConfigurationElement);
		}
	}

	#endregion

	#region ConfigurationElementCollectionHasItemTypeDeleteRule

	/// <summary>
	/// A collection that loses its item type loses the XML item name taken from it, or takes that of the item type
	/// that replaced it; a name of its own is kept.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType), FireTime = global::Microsoft.VisualStudio.Modeling.TimeToFire.LocalCommit)]
	internal sealed class ConfigurationElementCollectionHasItemTypeDeleteRule : global::Microsoft.VisualStudio.Modeling.DeleteRule
	{
		/// <summary>
		/// Called when an item type link is deleted; the deleted link still names its role players.
		/// </summary>
		public override void ElementDeleted(global::Microsoft.VisualStudio.Modeling.ElementDeletedEventArgs e)
		{
			if (e == null) throw new global::System.ArgumentNullException("e");
			global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType link = e.ModelElement as global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType;
			if (link == null || ConfigurationElementCollectionHasItemTypeRuleHelper.IsSuspended(link.Store)) return;
			global::ConfigurationSectionDesigner.ConfigurationElementCollection collection = link.ConfigurationElementCollection;
			if (collection == null || collection.IsDeleted || collection.IsDeleting) return;
			if (collection.XmlItemName == ConfigurationElementCollectionHasItemTypeRuleHelper.XmlItemNameFor(link.ConfigurationElement))
			{
				collection.XmlItemName = ConfigurationElementCollectionHasItemTypeRuleHelper.XmlItemNameFor(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.GetItemType(collection));
			}
		}
	}

	#endregion

	#region ConfigurationElementCollectionHasItemTypeRolePlayerChangeRule

	/// <summary>
	/// A collection whose item type is replaced takes the XML item name of the new one, unless it has a name of
	/// its own; a link moved to another collection moves the name with it.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.RuleOn(typeof(global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType), FireTime = global::Microsoft.VisualStudio.Modeling.TimeToFire.LocalCommit)]
	internal sealed class ConfigurationElementCollectionHasItemTypeRolePlayerChangeRule : global::Microsoft.VisualStudio.Modeling.RolePlayerChangeRule
	{
		/// <summary>
		/// Called when a role player of an item type link changes.
		/// </summary>
		public override void RolePlayerChanged(global::Microsoft.VisualStudio.Modeling.RolePlayerChangedEventArgs e)
		{
			if (e == null) throw new global::System.ArgumentNullException("e");
			global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType link = e.ElementLink as global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType;
			if (link == null || link.IsDeleted || ConfigurationElementCollectionHasItemTypeRuleHelper.IsSuspended(link.Store)) return;
			if (e.DomainRoleId == global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.ConfigurationElementDomainRoleId)
			{
				ConfigurationElementCollectionHasItemTypeRuleHelper.ItemTypeSet(link.ConfigurationElementCollection, e.OldRolePlayer as global::ConfigurationSectionDesigner.ConfigurationElement, link.ConfigurationElement);
			}
			else
			{
				global::ConfigurationSectionDesigner.ConfigurationElementCollection oldCollection = e.OldRolePlayer as global::ConfigurationSectionDesigner.ConfigurationElementCollection;
				if (oldCollection != null && !oldCollection.IsDeleted && !oldCollection.IsDeleting
					&& oldCollection.XmlItemName == ConfigurationElementCollectionHasItemTypeRuleHelper.XmlItemNameFor(link.ConfigurationElement))
				{
					oldCollection.XmlItemName = string.Empty;
				}
				ConfigurationElementCollectionHasItemTypeRuleHelper.ItemTypeSet(link.ConfigurationElementCollection, null, link.ConfigurationElement);
			}
		}
	}

	#endregion
}
