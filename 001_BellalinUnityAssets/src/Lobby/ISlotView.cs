using UnityEngine;

namespace Bellalin.Unity.Assets.Lobby
{
	/// <summary>
	/// A lobby slot's panel, placed by its owner.
	/// </summary>
	public interface ISlotView
	{
		void SetPosition(Vector3 position);
	}
}
