/*
 * Transition where the outgoing background grows, fades and drifts. TransitionIn only waits
 * Duration before reporting TransitionFinished. TransitionOut brings the object to the front and,
 * when the current state is Overworld, moves it toward the player avatar's position with x
 * mirrored. The object is destroyed after about half a second. Both coroutines decrement
 * game.ActiveTransitionCount once.
 */
using System.Collections;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using UnityEngine;

namespace Bellalin.Unity.Assets.Backgrounds.Transitions
{
	class Zoom : ITransition
	{
		private const float Duration = 0.5f;

		public bool CancelTransitionIn { get; set; }

		public bool StaggerTransitions { get { return false; } }

		public IEnumerator TransitionIn(GameObjectPlus gameObject, IGameState gameState, GameObjectPlus previousBackground, Game game) {
			yield return new WaitForSeconds(Duration);
			gameState.TransitionFinished();
			game.ActiveTransitionCount--;
		}

		public IEnumerator TransitionOut(GameObjectPlus gameObject, System.Action onComplete, GameObjectPlus nextBackground, Game game, IGameState currentState) {
			var position = gameObject.GameObject.transform.localPosition;
			position.z = -60;
			gameObject.GameObject.transform.localPosition = position;

			var targetPosition = position;
			// Outside Overworld the target equals the start position, so the object only scales
			// and fades.
			if (currentState.GameStateType == GameStateType.Overworld)
			{
				// If we are transitioning into story mode, let's come in from the avatar's position
				var overworld = currentState as Overworld;
				targetPosition = overworld.PlayerAvatar.AvatarPosition.ToUnityVector();
				targetPosition.x *= -1;
			}



			var scale = gameObject.GameObject.transform.localScale;
			// Scale grows by 0.8 on x and y; z is unchanged.
			var targetScale = scale + new Vector3(.8f, .8f);

			var startTime = 0f;
			while(startTime < 1.0f) {
				gameObject.GameObject.transform.localScale = Vector3.Slerp(scale, targetScale, startTime);
				// Opacity falls linearly with the parameter: at 0.25 it is 0.75, and the object is
				// a quarter of the way to its target.
				gameObject.SetOpacity(1 - startTime);
				gameObject.GameObject.transform.localPosition = Vector3.Lerp(position, targetPosition, startTime);
				yield return null;
				// Doubling deltaTime brings the parameter to 1 after about 0.5 s, matching
				// Duration.
				startTime += Time.deltaTime * 2f;
			}

			// Objects can clean themselves by listening for this message
			gameObject.GameObject.SendMessage("SoftDestroyChildren", SendMessageOptions.DontRequireReceiver);

			Object.Destroy(gameObject.GameObject);
			CrossFade.UnloadBackground(gameObject);
			if(onComplete != null)
				onComplete();
			game.ActiveTransitionCount--;
		}
	}
}
