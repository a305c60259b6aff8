namespace ConfigurationSectionDesigner
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// The rule for the names of model elements. A name becomes an identifier in the generated
	/// code, so it must be usable there as it is.
	/// </summary>
	public static class NamingHelper
	{
		/// <summary>
		/// Tells C# keywords apart from other identifiers.
		/// </summary>
		private static readonly CodeDomProvider csharpProvider = new global::Microsoft.CSharp.CSharpCodeProvider();

		/// <summary>
		/// Whether <paramref name="name"/> is a valid C# identifier that is not a keyword: a letter or an
		/// underscore followed by letters, digits and underscores, as "Section1" or "_item", but not
		/// "1st", "my name", "class" or "@class". Null and "" are not valid; this never throws.
		/// </summary>
		public static bool IsValidName(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return false;
			}
			// The first check refuses the verbatim '@' prefix and any character an identifier cannot
			// hold; the second refuses keywords.
			return CodeGenerator.IsValidLanguageIndependentIdentifier(name) && csharpProvider.IsValidIdentifier(name);
		}
	}
}
