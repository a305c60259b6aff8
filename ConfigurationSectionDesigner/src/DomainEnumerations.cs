namespace ConfigurationSectionDesigner
{
	using Microsoft.VisualStudio.Modeling.Design;

	/// <summary>
	/// The access modifier of the class generated for a configuration type. These are single
	/// choices, not flags. Public, being 0, is also the default value.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public enum AccessModifiers
	{
		[DescriptionResource("ConfigurationSectionDesigner.AccessModifiers/Public.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		Public = 0,

		[DescriptionResource("ConfigurationSectionDesigner.AccessModifiers/Internal.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		Internal = 1,
	}

	/// <summary>
	/// The kind of a configuration element collection. The names and values are those of
	/// System.Configuration.ConfigurationElementCollectionType, which the generated collection
	/// class returns from its CollectionType override. These are single choices, not flags.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public enum CollectionTypes
	{
		[DescriptionResource("ConfigurationSectionDesigner.CollectionTypes/BasicMap.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		BasicMap = 0,

		/// <summary>
		/// The default of a new collection, as for System.Configuration collections: items in
		/// add elements, with remove and clear elements (see AddItemName, RemoveItemName and
		/// ClearItemsName).
		/// </summary>
		[DescriptionResource("ConfigurationSectionDesigner.CollectionTypes/AddRemoveClearMap.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		AddRemoveClearMap = 1,

		[DescriptionResource("ConfigurationSectionDesigner.CollectionTypes/BasicMapAlternate.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		BasicMapAlternate = 2,

		[DescriptionResource("ConfigurationSectionDesigner.CollectionTypes/AddRemoveClearMapAlternate.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		AddRemoveClearMapAlternate = 3,
	}
}
