using System.Collections;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;

namespace Bellalin.Unity.Assets.Backgrounds.Transitions
{
	/// <summary>
	/// Moves one backdrop out and the next one in; each step runs as a coroutine.
	/// </summary>
	interface ITransition
	{
		bool CancelTransitionIn { get; set; }

		bool StaggerTransitions { get; }

		IEnumerator TransitionIn(GameObjectPlus gameObject, IGameState gameState, GameObjectPlus previousBackground, Game game);

		IEnumerator TransitionOut(GameObjectPlus gameObject, System.Action onComplete, GameObjectPlus nextBackground, Game game, IGameState currentState);
	}
}
