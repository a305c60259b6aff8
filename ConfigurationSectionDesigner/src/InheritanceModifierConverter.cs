namespace ConfigurationSectionDesigner
{
	using System.ComponentModel;

	/// <summary>
	/// Converts <see cref="InheritanceModifiers"/> values to and from their text ("None", "Abstract",
	/// "Sealed"), for example in the property grid, and lists them as the standard values.
	/// Named by the TypeConverter attribute of InheritanceModifiers.
	/// </summary>
	public class InheritanceModifierConverter : EnumConverter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public InheritanceModifierConverter()
			: base(typeof(global::ConfigurationSectionDesigner.InheritanceModifiers))
		{
		}
	}
}
