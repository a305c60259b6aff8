namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionDesignerCopyClosure

	/// <summary>
	/// Copy closure of the designer's relationships: a copy takes along the links whose source role propagates
	/// copy, and the opposite role players of the roles that propagate copy to them (the elements a copied
	/// element embeds). Relationships of other domain models are left to their own closures.
	/// </summary>
	internal sealed class ConfigurationSectionDesignerCopyClosure : global::Microsoft.VisualStudio.Modeling.IElementVisitorFilter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationSectionDesignerCopyClosure()
		{
		}

		/// <summary>
		/// Whether the walk copies a link: yes for a designer relationship whose role played by the source element
		/// propagates copy.
		/// </summary>
		public global::Microsoft.VisualStudio.Modeling.VisitorFilterResult ShouldVisitRelationship(global::Microsoft.VisualStudio.Modeling.ElementWalker walker, global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.DomainRoleInfo sourceRoleInfo, global::Microsoft.VisualStudio.Modeling.DomainRelationshipInfo domainRelationshipInfo, global::Microsoft.VisualStudio.Modeling.ElementLink targetRelationship)
		{
			if (sourceRoleInfo != null && IsDesignerRole(sourceRoleInfo) && sourceRoleInfo.PropagatesCopy != global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)
			{
				return global::Microsoft.VisualStudio.Modeling.VisitorFilterResult.Yes;
			}
			return global::Microsoft.VisualStudio.Modeling.VisitorFilterResult.DoNotCare;
		}

		/// <summary>
		/// Whether the walk copies the element at the other end of a copied link: yes when the role it was reached
		/// from propagates copy to the opposite role player.
		/// </summary>
		public global::Microsoft.VisualStudio.Modeling.VisitorFilterResult ShouldVisitRolePlayer(global::Microsoft.VisualStudio.Modeling.ElementWalker walker, global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementLink elementLink, global::Microsoft.VisualStudio.Modeling.DomainRoleInfo targetDomainRole, global::Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer)
		{
			if (targetDomainRole != null && IsDesignerRole(targetDomainRole) && targetDomainRole.OppositeDomainRole != null
				&& targetDomainRole.OppositeDomainRole.PropagatesCopy == global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)
			{
				return global::Microsoft.VisualStudio.Modeling.VisitorFilterResult.Yes;
			}
			return global::Microsoft.VisualStudio.Modeling.VisitorFilterResult.DoNotCare;
		}

		/// <summary>
		/// Whether the role belongs to a relationship of this domain model.
		/// </summary>
		internal static bool IsDesignerRole(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo role)
		{
			return role.DomainRelationship != null && role.DomainRelationship.DomainModel != null
				&& role.DomainRelationship.DomainModel.Id == global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel.DomainModelId;
		}
	}

	#endregion

	#region ConfigurationSectionDesignerDeleteClosure

	/// <summary>
	/// Delete closure of the designer's relationships: deleting an element deletes its links, and the opposite
	/// role players of the roles that propagate delete (the elements it embeds, among others).
	/// </summary>
	internal sealed class ConfigurationSectionDesignerDeleteClosure : global::Microsoft.VisualStudio.Modeling.IElementVisitorFilter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConfigurationSectionDesignerDeleteClosure()
		{
		}

		/// <summary>
		/// Whether the walk deletes a link: every link of the designer's relationships that a deleted element plays in.
		/// </summary>
		public global::Microsoft.VisualStudio.Modeling.VisitorFilterResult ShouldVisitRelationship(global::Microsoft.VisualStudio.Modeling.ElementWalker walker, global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.DomainRoleInfo sourceRoleInfo, global::Microsoft.VisualStudio.Modeling.DomainRelationshipInfo domainRelationshipInfo, global::Microsoft.VisualStudio.Modeling.ElementLink targetRelationship)
		{
			if (sourceRoleInfo != null && global::ConfigurationSectionDesigner.ConfigurationSectionDesignerCopyClosure.IsDesignerRole(sourceRoleInfo))
			{
				return global::Microsoft.VisualStudio.Modeling.VisitorFilterResult.Yes;
			}
			return global::Microsoft.VisualStudio.Modeling.VisitorFilterResult.DoNotCare;
		}

		/// <summary>
		/// Whether the walk deletes the element at the other end of a deleted link: yes when its role propagates delete.
		/// </summary>
		public global::Microsoft.VisualStudio.Modeling.VisitorFilterResult ShouldVisitRolePlayer(global::Microsoft.VisualStudio.Modeling.ElementWalker walker, global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementLink elementLink, global::Microsoft.VisualStudio.Modeling.DomainRoleInfo targetDomainRole, global::Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer)
		{
			if (targetDomainRole != null && global::ConfigurationSectionDesigner.ConfigurationSectionDesignerCopyClosure.IsDesignerRole(targetDomainRole) && targetDomainRole.PropagatesDelete)
			{
				return global::Microsoft.VisualStudio.Modeling.VisitorFilterResult.Yes;
			}
			return global::Microsoft.VisualStudio.Modeling.VisitorFilterResult.DoNotCare;
		}
	}

	#endregion
}
