namespace Bellalin.Unity.Assets.UI.ModernUI
{
	/// <summary>
	/// Sorting depths of the pieces a menu control adds to itself.
	/// </summary>
	internal enum Depth
	{
		MenuControl
	}
}
