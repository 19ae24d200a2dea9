/*
 * Two-second linear slide in one of four directions, chosen by the constructor. TransitionIn moves
 * the incoming object from an offset start to the previous background's position, mirrored in x
 * for horizontal slides. TransitionOut moves the outgoing object by the exit offset, then destroys
 * it and invokes onComplete. Both coroutines decrement game.ActiveTransitionCount once at the end.
 */
using System;
using System.Collections;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Boards;
using DG.Tweening;
using UnityEngine;

namespace Bellalin.Unity.Assets.Backgrounds.Transitions
{
	class Slide : ITransition
	{
		public const float Duration = 2f; // Seconds

		/// <summary>
		/// Slide distances in local units for horizontal and vertical moves.
		/// </summary>
		private const float Width = 19.2f;
		private const float Height = 10.8f;
		private readonly Vector3 inStart;
		private readonly Vector3 inEnd;
		private readonly Vector3 outStart;
		private readonly Vector3 outEnd;
		private TransitionType transitionType;

		public bool CancelTransitionIn { get; set; }

		public bool StaggerTransitions { get { return false; } }

		/// <summary>
		/// Each slide type sets matching entry and exit offsets; any other TransitionType throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public Slide(TransitionType transitionType)
		{
			this.transitionType = transitionType;
			switch (transitionType)
			{
				case TransitionType.SlideDown:
					inStart = new Vector3(0, Height);
					inEnd = Vector3.zero;
					outStart = Vector3.zero;
					outEnd = new Vector3(0, -Height);
					break;
				case TransitionType.SlideUp:
					inStart = new Vector3(0, -Height);
					inEnd = Vector3.zero;
					outStart = Vector3.zero;
					outEnd = new Vector3(0, Height);
					break;
				case TransitionType.SlideLeft:
					inStart = new Vector3(Width, 0);
					inEnd = Vector3.zero;
					outStart = Vector3.zero;
					outEnd = new Vector3(-Width, 0);
					break;
				case TransitionType.SlideRight:
					inStart = new Vector3(-Width, 0);
					inEnd = Vector3.zero;
					outStart = Vector3.zero;
					outEnd = new Vector3(Width, 0);
					break;
				default:
					throw new ArgumentOutOfRangeException("transitionType");
			}
		}

		public IEnumerator TransitionIn(GameObjectPlus gameObject, IGameState gameState, GameObjectPlus previousGameObject, Game game) {
			// The start is the previous background's position plus the entry offset. Example:
			// SlideLeft with the previous background at x 3 starts at x 22.2.
			var initialPosition = previousGameObject.GameObject.transform.localPosition + inStart;
			var targetPosition = previousGameObject.GameObject.transform.localPosition;

			// For horizontal slides the target x is negated; continuing the example, the target is
			// x -3.
			switch (transitionType)
			{
				case TransitionType.SlideLeft:
				case TransitionType.SlideRight:
					targetPosition.x *= -1; // Slide to left of right gameObject if we are going to the right
					break;
			}

			gameObject.GameObject.transform.localPosition = initialPosition;

			// Position moves linearly: after 1 s, percent is 0.5, so the object is halfway along
			// delta.
			var delta = targetPosition - initialPosition;
			var startTime = 0f;
			while (startTime < Duration && !CancelTransitionIn) {
				var percent = startTime / Duration;
				var position = initialPosition + percent * delta;
				gameObject.GameObject.transform.localPosition = position;
				yield return null;
				startTime += Time.deltaTime;
			}

			// A cancel leaves the object wherever it stopped, but completion is still reported.
			if (!CancelTransitionIn)
			{
				gameObject.GameObject.transform.localPosition = targetPosition;
			}

			gameState.TransitionFinished();
			game.ActiveTransitionCount--;
		}

		public IEnumerator TransitionOut(GameObjectPlus gameObject, System.Action onComplete, GameObjectPlus nextBackground, Game game, IGameState currentState) {
			var initialPosition = gameObject.GameObject.transform.localPosition;
			var targetPosition = gameObject.GameObject.transform.localPosition;

			switch (transitionType)
			{
				case TransitionType.SlideLeft:
				case TransitionType.SlideRight:
					targetPosition.x *= -1; // Slide to left of right gameObject if we are going to the right
					break;
			}

			// Example: SlideRight with the object at x 0 ends at x 19.2, off the right side.
			targetPosition += outEnd;

			gameObject.GameObject.transform.localPosition = initialPosition;

			var delta = targetPosition - initialPosition;
			var startTime = 0f;
			while (startTime < Duration) {
				var percent = startTime / Duration;
				var position = initialPosition + percent * delta;
				gameObject.GameObject.transform.localPosition = position;
				yield return null;
				startTime += Time.deltaTime;
			}

			// Objects can clean themselves by listening for this message
			gameObject.GameObject.SendMessage("SoftDestroyChildren");

			// Destroys the object before onComplete and the count decrement run.
			UnityEngine.Object.Destroy(gameObject.GameObject);
			CrossFade.UnloadBackground(gameObject);
			if (onComplete != null)
				onComplete();
			game.ActiveTransitionCount--;
		}
	}
}
