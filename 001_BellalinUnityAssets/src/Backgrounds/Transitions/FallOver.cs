/*
 * Transition where the outgoing background tips over and slides away. TransitionIn only waits
 * Duration before reporting TransitionFinished. TransitionOut brings the object to the front, then
 * moves and rotates it for roughly the same time before destroying it. Both coroutines decrement
 * game.ActiveTransitionCount once at the end.
 */
using System.Collections;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using UnityEngine;

namespace Bellalin.Unity.Assets.Backgrounds.Transitions
{
	class FallOver : ITransition
	{
		private const float Duration = 0.4f;

		public bool CancelTransitionIn { get; set; }

		public bool StaggerTransitions { get { return false; } }

		public IEnumerator TransitionIn(GameObjectPlus gameObject, IGameState gameState, GameObjectPlus previousBackground, Game game) {
			// The wait roughly matches the outgoing animation, whose parameter reaches 1 after
			// about 0.4 s.
			yield return new WaitForSeconds(Duration);
			gameState.TransitionFinished();
			game.ActiveTransitionCount--;
		}

		public IEnumerator TransitionOut(GameObjectPlus gameObject, System.Action onComplete, GameObjectPlus nextBackground, Game game, IGameState currentState) {
			var position = gameObject.GameObject.transform.localPosition;
			position.z = -60; // Always stay a little in front of everything else
			gameObject.GameObject.transform.localPosition = position;

			// delta is fixed at -20, so deltaRotation is always 15: the object moves 20 units left
			// and 2.5 up while turning 15 degrees about z.
			var delta = -20;
			var deltaRotation = delta < 0 ? 15 : -15;

			var target = position + new Vector3(delta, 2.5f);
			var rotation = gameObject.GameObject.transform.localEulerAngles;
			var targetRotation = rotation + new Vector3(0, 0, deltaRotation);

			var startTime = 0f;
			while(startTime < 1.0f) {
				// Slerp treats positions as vectors from the origin, so the path curves instead of
				// running straight.
				gameObject.GameObject.transform.localPosition = Vector3.Slerp(position, target, startTime);
				gameObject.GameObject.transform.localEulerAngles = Vector3.Slerp(rotation, targetRotation, startTime);
				yield return null;
				// Stepping by 2.5 times deltaTime brings the parameter to 1 after about 0.4 s.
				startTime += Time.deltaTime * 2.5f;
			}

			if (gameObject.GameObject != null)
			{
				gameObject.GameObject.SendMessage("SoftDestroyChildren", SendMessageOptions.DontRequireReceiver);
				Object.Destroy(gameObject.GameObject);
				CrossFade.UnloadBackground(gameObject);
			}

			if(onComplete != null)
				onComplete();
			game.ActiveTransitionCount--;
		}
	}
}
