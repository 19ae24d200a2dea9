namespace Bellalin.Unity.Assets.UI.ModernUI
{
	/// <summary>
	/// Sides of a menu label, used as indexes of its two cursors; Width is their count.
	/// </summary>
	internal enum MenuDirection
	{
		Left,
		Right,
		Width
	}
}
