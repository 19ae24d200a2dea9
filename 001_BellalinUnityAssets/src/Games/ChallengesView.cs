/*
 * Builds one view per lobby slot of the bound Challenges model and switches between them as the
 * model's SelectedIndex changes. Start creates each slot's view from the prefab chosen for its
 * slot type and keeps its transform in positions, indexed like the model's Slots. In the Stats or
 * Quests lobby state, Start hides every view but the first. Update then plays an out animation,
 * swaps the active view and plays an in animation. Static helpers wire arrow and action buttons to
 * TouchController input.
 */
using System;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Leaderboards;
using Bellalin.Unity.Assets.Lobby;
using Bellalin.Unity.Assets.UI.ModernUI;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Games
{
	public class ChallengesView : ViewBase<Challenges>
	{
		/// <summary>
		/// Places the new view at x = 4.217 * i along a horizontal row (i = 2 gives 8.434). Only
		/// the Challenges, EarnedMedals, Stats and Leaderboard types are handled here, so
		/// AvatarSelection and Options throw even though GetPrefabFor has prefabs for them.
		/// </summary>
		public static GameObject CreateSlotView(ILobbySlot slot, GameObject slotPrefab, int i, Transform parent)
		{
			ISlotView slotView;
			GameObject result;
			switch (slot.SlotType)
			{
			case LobbySlotType.Challenges:
				result = ViewFactory.Create<ChallengesSlot, ChallengesSlotView>((ChallengesSlot)slot, slotPrefab, parent);
				slotView = result.GetComponent<ChallengesSlotView>();
				break;
			case LobbySlotType.EarnedMedals:
				result = ViewFactory.Create<EarnedMedalsSlot, EarnedMedalsSlotView>((EarnedMedalsSlot)slot, slotPrefab, parent);
				slotView = result.GetComponent<EarnedMedalsSlotView>();
				break;
			case LobbySlotType.Stats:
				result = ViewFactory.Create<StatsSlot, StatsSlotView>((StatsSlot)slot, slotPrefab, parent);
				slotView = result.GetComponent<StatsSlotView>();
				break;
			case LobbySlotType.Leaderboard:
				result = ViewFactory.Create<Scoreboard, LeaderboardSlotView>((Scoreboard)slot, slotPrefab, parent);
				slotView = result.GetComponent<LeaderboardSlotView>();
				break;
			default:
				throw new ArgumentOutOfRangeException(slot.SlotType.ToString());
			}
			slotView.SetPosition(new Vector3(4.217f * i, 0f, 0f));
			return result;
		}

		public void Update()
		{
			if (this.previousSelectedIndex != base.DataContext.SelectedIndex)
			{
				int previousIndex = this.previousSelectedIndex;
				int currentIndex = base.DataContext.SelectedIndex;
				// Reverse is true when the selection wraps from 0 to the last index, or steps down
				// by exactly one (3 to 2). Wrapping from last to 0, or jumping down by two, plays
				// forward.
				bool reverse = this.previousSelectedIndex == 0 && base.DataContext.SelectedIndex == this.positions.Length - 1 || this.previousSelectedIndex - base.DataContext.SelectedIndex == 1;
				// The indices are copied to locals so the callback hides and shows the views that
				// were current when the change was seen. The field below is updated at once, so a
				// later change is not detected twice.
				this.TransitionAnimation.AnimateOut(reverse, CHALLENGES_ANIMATION_TRANSITIONS, delegate()
				{
					this.positions[previousIndex].gameObject.SetActive(false);
					this.positions[currentIndex].gameObject.SetActive(true);
					this.TransitionAnimation.AnimateIn(reverse, CHALLENGES_ANIMATION_TRANSITIONS);
				});
				this.previousSelectedIndex = base.DataContext.SelectedIndex;
			}
		}

		public void OnDisable()
		{
			base.transform.DOKill(false);
		}

		protected override void OnInitialize()
		{
		}

		public void Start()
		{
			// positions[i] always matches Slots[i]. Update and the hiding loop below rely on that
			// when they index it.
			this.positions = new Transform[base.DataContext.Slots.Count];
			for (int i = 0; i < base.DataContext.Slots.Count; i++)
			{
				ILobbySlot iLobbySlot = base.DataContext.Slots[i];
				// The parent is this transform only if slotBasedView is already true when Start
				// runs. Otherwise views go under nonSlotParent.
				GameObject gameObject = ChallengesView.CreateSlotView(iLobbySlot, this.GetPrefabFor(iLobbySlot.SlotType), i, (!this.slotBasedView) ? this.nonSlotParent : base.transform);
				this.positions[i] = gameObject.transform;
			}
			// With no slots, nothing is hidden or animated. In Stats or Quests, only index 0 stays
			// visible, and the others are stacked at the origin so the view shown by Update
			// appears in the same place.
			if (base.DataContext.Slots.Count > 0 && (base.DataContext.CurrentLobbyState == LobbyState.Stats || base.DataContext.CurrentLobbyState == LobbyState.Quests))
			{
				this.slotBasedView = false;
				this.previousSelectedIndex = 0;
				for (int j = 1; j < this.positions.Length; j++)
				{
					this.positions[j].localPosition = Vector3.zero;
					this.positions[j].gameObject.SetActive(false);
				}
				this.TransitionAnimation.AnimateIn(false, CHALLENGES_ANIMATION_TRANSITIONS);
			}
		}

		public override void SoftDestroyChildren()
		{
			base.SoftDestroyChildren();
			// Kills running tweens and panel animations so none of them calls back into children
			// that are being removed.
			base.transform.DOKill(false);
			this.TransitionAnimation.KillAnimations();
		}

		private GameObject GetPrefabFor(LobbySlotType lobbySlotType)
		{
			switch (lobbySlotType)
			{
			case LobbySlotType.AvatarSelection:
				return this.AvatarSelectPrefab;
			case LobbySlotType.Challenges:
				return this.ActiveChallengesPrefab;
			case LobbySlotType.EarnedMedals:
				return this.EarnedMedalsPrefab;
			case LobbySlotType.Stats:
				return this.StatsPrefab;
			case LobbySlotType.Leaderboard:
				return this.LeaderboardPrefab;
			case LobbySlotType.Options:
				return this.OptionsPrefab;
			default:
				throw new ArgumentException("Cannot convert lobby slot type to prefab:" + lobbySlotType);
			}
		}

		private void GoBack()
		{
			base.DataContext.OnInput(TouchController.Instance, ActionType.CloseMenu);
		}

		/// <summary>
		/// Parameters come in the order up, down, right, left, and null arrows are skipped.
		/// </summary>
		public static void RegisterArrows(GameObject upArrow, GameObject downArrow, GameObject rightArrow, GameObject leftArrow)
		{
			if (upArrow != null)
			{
				upArrow.GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(ChallengesView.OnUpClicked));
			}
			if (downArrow != null)
			{
				downArrow.GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(ChallengesView.OnDownClicked));
			}
			if (leftArrow != null)
			{
				leftArrow.GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(ChallengesView.OnLeftArrowClicked));
			}
			if (rightArrow != null)
			{
				rightArrow.GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(ChallengesView.OnRightArrowClicked));
			}
		}

		/// <summary>
		/// Each new delegate for the same static method compares equal to the one added in
		/// RegisterArrows, so this removes only those listeners.
		/// </summary>
		public static void UnregisterArrows(GameObject upArrow, GameObject downArrow, GameObject rightArrow, GameObject leftArrow)
		{
			if (upArrow != null)
			{
				upArrow.GetComponent<Button>().onClick.RemoveListener(new UnityEngine.Events.UnityAction(ChallengesView.OnUpClicked));
			}
			if (downArrow != null)
			{
				downArrow.GetComponent<Button>().onClick.RemoveListener(new UnityEngine.Events.UnityAction(ChallengesView.OnDownClicked));
			}
			if (leftArrow != null)
			{
				leftArrow.GetComponent<Button>().onClick.RemoveListener(new UnityEngine.Events.UnityAction(ChallengesView.OnLeftArrowClicked));
			}
			if (rightArrow != null)
			{
				rightArrow.GetComponent<Button>().onClick.RemoveListener(new UnityEngine.Events.UnityAction(ChallengesView.OnRightArrowClicked));
			}
		}

		/// <summary>
		/// actions is paired with buttons by index, so it must have at least as many entries as
		/// buttons. A null button still uses up its action slot.
		/// </summary>
		public static void RegisterButtons(GameObject[] buttons, params ActionType[] actions)
		{
			for (int i = 0; i < buttons.Length; i++)
			{
				if (buttons[i] != null)
				{
					// Copied into a per-iteration local so each listener sends its own action and
					// not the last one.
					ActionType action = actions[i];
					buttons[i].GetComponent<Button>().onClick.AddListener(delegate()
					{
						TouchController.Instance.AddInput(action);
					});
				}
			}
		}

		public static void UnregisterButtons(params GameObject[] buttons)
		{
			for (int i = 0; i < buttons.Length; i++)
			{
				if (buttons[i] != null)
				{
					// Removes every runtime listener on the button, not only those added by
					// RegisterButtons.
					buttons[i].GetComponent<Button>().onClick.RemoveAllListeners();
				}
			}
		}

		private static void OnDownClicked()
		{
			TouchController.Instance.AddInput(ActionType.MenuDown);
		}

		private static void OnUpClicked()
		{
			TouchController.Instance.AddInput(ActionType.MenuUp);
		}

		private static void OnRightArrowClicked()
		{
			TouchController.Instance.AddInput(ActionType.MenuRight);
		}

		private static void OnLeftArrowClicked()
		{
			TouchController.Instance.AddInput(ActionType.MenuLeft);
		}

		private static void OnBackClicked()
		{
			TouchController.Instance.AddInput(ActionType.CloseMenu);
		}

		/// <summary>
		/// Value passed to every AnimateOut and AnimateIn call in this class.
		/// </summary>
		public const float CHALLENGES_ANIMATION_TRANSITIONS = 0.1f;

		public GameObject AvatarSelectPrefab;

		public GameObject ActiveChallengesPrefab;

		public GameObject EarnedMedalsPrefab;

		public GameObject StatsPrefab;

		public GameObject OptionsPrefab;

		public GameObject LeaderboardPrefab;

		[Header("Non Slot Based")]
		public UIPanelAnimation TransitionAnimation;

		public Transform nonSlotParent;

		private float snapBackTimer;

		private int selectedIndex;

		private Transform[] positions;

		private Vector3 cameraTarget;

		private Vector3 cameraPosition;

		private float leftBound;

		private float rightBound;

		private float bottomBound;

		private float topBound;

		private bool slotBasedView;

		/// <summary>
		/// Selection index last acted on by Update. It starts at 0, so the first view shown matches
		/// a model that starts at index 0.
		/// </summary>
		private int previousSelectedIndex;
	}
}
