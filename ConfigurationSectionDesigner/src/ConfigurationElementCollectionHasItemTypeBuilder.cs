namespace ConfigurationSectionDesigner
{
	#region Connect actions

	/// <summary>
	/// Builder class for 'ConfigurationElementCollectionHasItemType' connections.
	/// </summary>
	/// <remarks>
	/// Used by CollectionItemTypeConnectAction to link a collection to the element type of its items.
	/// </remarks>
	public static class ConfigurationElementCollectionHasItemTypeBuilder
	{
		/// <summary>
		/// A method to determine whether the provided ModelElement can be accepted as the source of a new connection
		/// </summary>
		/// <param name="candidate">ModelElement under consideration</param>
		/// <returns>true if the ModelElement can be accepted as Source</returns>
		public static bool CanAcceptSource(Microsoft.VisualStudio.Modeling.ModelElement candidate)
		{
			if (candidate == null)
				return false;
			if (candidate is ConfigurationSectionDesigner.ConfigurationElementCollection)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// A method to determine whether the provided ModelElements can be accepted as the source and target of a new connection
		/// </summary>
		/// <param name="candidateSource">ModelElement to be accepted as source</param>
		/// <param name="candidateTarget">ModelElement to be accepted as target</param>
		/// <returns>true if the ModelElement can be accepted as Source</returns>
		public static bool CanAcceptSourceAndTarget(Microsoft.VisualStudio.Modeling.ModelElement candidateSource, Microsoft.VisualStudio.Modeling.ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null)
					throw new System.ArgumentNullException("candidateSource");
				return false;
			}
			bool sourceAccepted = CanAcceptSource(candidateSource);
			if(!sourceAccepted || candidateTarget == null)
			{
				return sourceAccepted;
			}
			if (candidateSource is ConfigurationSectionDesigner.ConfigurationElementCollection)
			{
				if (candidateTarget is ConfigurationSectionDesigner.ConfigurationElement)
				{
					ConfigurationSectionDesigner.ConfigurationElementCollection testSourceElement = (ConfigurationSectionDesigner.ConfigurationElementCollection)candidateSource;
					ConfigurationSectionDesigner.ConfigurationElement testTargetElement = (ConfigurationSectionDesigner.ConfigurationElement)candidateTarget;
					// A collection has at most one item type, so a collection that already has one
					// is refused whatever the target is.
					if (testSourceElement == null || ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.GetLinkToItemType(testSourceElement) != null)
						return false;
					// The same collection and element pair is never linked twice.
					if (testTargetElement == null || testSourceElement == null || ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType.GetLinks(testSourceElement, testTargetElement).Count > 0)
						return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a connection from the source to the target
		/// </summary>
		/// <param name="source">Source ModelElement</param>
		/// <param name="target">Target ModelElement</param>
		/// <returns>ElementLink for the newly created relationship</returns>
		public static Microsoft.VisualStudio.Modeling.ElementLink Connect(Microsoft.VisualStudio.Modeling.ModelElement source, Microsoft.VisualStudio.Modeling.ModelElement target)
		{
			if (source == null)
			{
				throw new System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new System.ArgumentNullException("target");
			}
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is ConfigurationSectionDesigner.ConfigurationElementCollection)
				{
					if (target is ConfigurationSectionDesigner.ConfigurationElement)
					{
						ConfigurationSectionDesigner.ConfigurationElementCollection convertedSource = (ConfigurationSectionDesigner.ConfigurationElementCollection)source;
						ConfigurationSectionDesigner.ConfigurationElement convertedTarget = (ConfigurationSectionDesigner.ConfigurationElement)target;
						Microsoft.VisualStudio.Modeling.ElementLink link = new ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType(convertedSource, convertedTarget);
						if(Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(link))
						{
							Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Reached only when the pair was refused: the connect action relies on this throw.
			System.Diagnostics.Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	}
	#endregion
}
