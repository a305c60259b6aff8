#pragma warning disable 1591

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionDesignerSerializationHelper singleton

	/// <summary>
	/// Serialization helper for ConfigurationSectionDesigner models
	/// </summary>
	public sealed class ConfigurationSectionDesignerSerializationHelper : ConfigurationSectionDesignerSerializationHelperBase
	{

		#region Constructor, domain model reflection

		/// <summary>
		/// Private constructor; use <see cref="Instance"/> to get an instance of this class.
		/// </summary>
		private ConfigurationSectionDesignerSerializationHelper() : base()
		{
		}

		#endregion

		#region SerializationHelper Singleton

		/// <summary>
		/// Stays null until Instance is first read.
		/// </summary>
		private static ConfigurationSectionDesignerSerializationHelper instance;

		/// <summary>
		/// Singleton instance
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public static ConfigurationSectionDesignerSerializationHelper Instance
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Created on first read; every later read returns this same object, and the
				// private constructor makes this the only place an instance is made.
				if (instance == null) instance = new ConfigurationSectionDesignerSerializationHelper();
				return instance;
			}
		}

		#endregion
	}

	#endregion
}
#pragma warning restore 1591
