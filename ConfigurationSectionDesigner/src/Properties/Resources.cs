namespace ConfigurationSectionDesigner.Properties
{
	/// <summary>
	/// A strongly-typed resource class for the strings of Properties/Resources.resx.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Created on first use.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;

		internal Resources()
		{
		}

		/// <summary>
		/// The resource manager of this class, for the embedded resource
		/// ConfigurationSectionDesigner.Properties.Resources.resources.
		/// </summary>
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("ConfigurationSectionDesigner.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// The message for a name that NamingHelper.IsValidName refuses.
		/// </summary>
		internal static string Error_InvalidName
		{
			get { return ResourceManager.GetString("Error_InvalidName"); }
		}
	}
}
