/*
 * Background transition timed by a half-second countdown. TransitionIn pushes the incoming object
 * to z 1, waits out the countdown unless canceled, then returns it to z 0. TransitionOut fades the
 * outgoing object while counting down, then destroys it. Each coroutine ends by decrementing
 * game.ActiveTransitionCount once, and TransitionIn also reports TransitionFinished.
 */
using System.Collections;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using UnityEngine;

namespace Bellalin.Unity.Assets.Backgrounds.Transitions
{
	/// <summary>
	/// Similar to the default FlashCrush fade, but uses a cross-fade approach that
	/// looks more polished and facilites quicker turn around time.
	/// </summary>
	class CrossFade : ITransition
	{
		private const float Duration = 0.5f;

		public bool CancelTransitionIn { get; set; }

		public bool StaggerTransitions { get { return false; } }

		public static void UnloadBackground(GameObjectPlus gameObject)
		{
		}

		public IEnumerator TransitionIn(GameObjectPlus gameObject, IGameState gameState, GameObjectPlus previousBackground, Game game)
		{
			var activePosition = gameObject.GameObject.transform.localPosition;
			activePosition.z = 1;
			gameObject.GameObject.transform.localPosition = activePosition;

			// The countdown runs from Duration until it drops below zero or the transition is
			// canceled.
			var startTime = Duration;

			while (startTime >= 0 && !CancelTransitionIn)
			{
				yield return null;
				startTime -= Time.deltaTime;
			}

			// A cancel leaves z at 1, but TransitionFinished and the count decrement still run.
			if (!CancelTransitionIn)
			{
				var position = gameObject.GameObject.transform.localPosition;
				position.z = 0;
				gameObject.GameObject.transform.localPosition = position;
			}

			gameState.TransitionFinished();
			game.ActiveTransitionCount--;
		}

		public IEnumerator TransitionOut(GameObjectPlus gameObject, System.Action onComplete, GameObjectPlus nextBackground, Game game, IGameState currentState)
		{
			var startTime = Duration;
			while (startTime >= 0)
			{
				// Opacity follows the remaining time, so it reaches about 0 as the countdown ends.
				gameObject.SetOpacity(startTime);
				yield return null;
				startTime -= Time.deltaTime;
			}

			// Destruction is skipped if the object is already gone, but onComplete and the
			// decrement still run.
			if (gameObject.GameObject != null)
			{
				gameObject.GameObject.SendMessage("SoftDestroyChildren", SendMessageOptions.DontRequireReceiver);
				Object.Destroy(gameObject.GameObject);
				UnloadBackground(gameObject);
			}

			if (onComplete != null)
				onComplete();
			game.ActiveTransitionCount--;
		}

	}
}
