/*
 * Declares an internal enum with exactly two values, Up and Down.
 */
namespace ConfigurationSectionDesigner
{
	internal enum MoveDirection
	{
		Up,
		Down
	}
}
