/*
 * Shows a long vertical list through a small pool of recycled entry objects. OnInitialize sizes
 * the pool from the root canvas height and binds the pool to data indices starting at 0. When the
 * subclass's entry index changes, Update tweens the container one entry height per index and may
 * move one pooled entry from one end to the other, rebinding its data and adjusting top padding.
 * pooledIndex holds the data index of the first pooled entry.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Unity.Assets.Games;

namespace Bellalin.Unity.Assets.Lobby
{
	using UnityEngine;
	using UnityEngine.UI;

	public abstract class ScrollableSlotView<T> : SlotViewBase<T> where T : ILobbySlot
	{
		/// <summary>
		/// Container height is rounded up to a multiple of this: 500 plus 20 entries of 100 gives
		/// 2500, which rounds up to 2550.
		/// </summary>
		private const int SCROLLABLE_MULTIPLIER = 150;
		private const int NUM_OF_PADDED_ENTRIES = 4;

		[HeaderAttribute("Scrollable")]
		public int startPoolIndex;
		/// <summary>
		/// The down arrow hides once the entry index reaches the entry count minus this value, so
		/// with 10 entries and 3 it shows for indices 0 to 6.
		/// </summary>
		public int stopDownFrom;
		public float OffsetChangeDuration;
		public Ease OffsetChangeEase;
		public RectTransform ScrollableContainer;
		public RectTransform EntryParent;
		public GameObject UpArrow;
		public GameObject DownArrow;
		public GameObject LeftArrow;
		public GameObject RightArrow;

		private int previousOffset;

		private Tween offsetChangeTween;
		private float startY;

		private float itemHeight;
		private int maxShownOnScreen;
		private int pooledIndex;
		private Canvas rootCanvas;
		
		private LinkedList<GameObject> pooledEntries;
		private VerticalLayoutGroup entryLayoutGroup;

		protected abstract bool ShouldShowUpArrow();
		protected abstract bool ShouldShowDownArrow();
		protected abstract float GetEntryHeight();
		protected abstract int GetNumberOfEntries();
		protected abstract int GetEntryIndex();
		protected abstract GameObject GetEntryPrefab();
		protected abstract void SetEntryData(GameObject entry, int entryNumber);

		protected override void OnInitialize ()
		{
			// Walks up through nested canvases to the root one, so a Canvas ancestor is required.
			rootCanvas = GetComponentInParent<Canvas>();
			while (!rootCanvas.isRootCanvas)
			{
				rootCanvas = rootCanvas.transform.parent.GetComponentInParent<Canvas>();
			}
			float height = rootCanvas.transform.GetComponent<RectTransform>().sizeDelta.y;

			// Root canvas height divided by entry height, rounded up: 1080 / 100 gives 11 visible
			// rows, so 15 are pooled, or fewer if the list is shorter.
			maxShownOnScreen = Mathf.CeilToInt(height / GetEntryHeight());
			int pooledCount = Mathf.Min(GetNumberOfEntries(), maxShownOnScreen + NUM_OF_PADDED_ENTRIES);

			pooledEntries = new LinkedList<GameObject>();
			for (int i = 0; i < pooledCount; ++i)
			{
				GameObject newEntry = Instantiate(GetEntryPrefab());
				newEntry.transform.SetParent(EntryParent, false);
				newEntry.transform.localPosition = Vector3.zero;
				newEntry.transform.localRotation = Quaternion.identity;
				newEntry.transform.localScale = Vector3.one;//Otherwise we get a tiny render
				SetEntryData(newEntry, i);
				pooledEntries.AddLast(newEntry);
			}

			entryLayoutGroup = ScrollableContainer.GetComponent<VerticalLayoutGroup>();
			startY = ScrollableContainer.transform.localPosition.y;
			previousOffset = GetEntryIndex();
			itemHeight = GetEntryHeight();
			pooledIndex = 0;

			float desiredHeight = ScrollableContainer.rect.height + (itemHeight * GetNumberOfEntries());
			desiredHeight = Mathf.Ceil(desiredHeight / SCROLLABLE_MULTIPLIER) * SCROLLABLE_MULTIPLIER;

			ScrollableContainer.sizeDelta = new Vector2(ScrollableContainer.sizeDelta.x, desiredHeight);

            SetArrowStates();

			ChallengesView.RegisterArrows(UpArrow, DownArrow, RightArrow, LeftArrow);
		}

		/// <summary>
		/// Replaces the base Update without calling it, so the base selection lerp and OnUpdate do
		/// not run for these views. Work happens only on frames where GetEntryIndex differs from
		/// the last handled value.
		/// </summary>
		public override void Update ()
		{
			if (previousOffset != GetEntryIndex())
			{
				if (offsetChangeTween != null && offsetChangeTween.IsPlaying())
				{
					offsetChangeTween.Complete();
				}
                bool valueMovedDown = GetEntryIndex() > previousOffset;
				// The second and second-to-last entries are tested so that one spare row stays
				// beyond each screen edge. Recycling needs both of them off screen, and it moves
				// at most one entry per index change.
				if (pooledEntries.Count >= 2)
				{
					
					Vector2 firstItemScreenPos = RectTransformUtility.WorldToScreenPoint(rootCanvas.worldCamera, pooledEntries.First.Next.Value.transform.position);
					Vector2 lastItemScreenPos = RectTransformUtility.WorldToScreenPoint(rootCanvas.worldCamera, pooledEntries.Last.Previous.Value.transform.position);
                    if (firstItemScreenPos.y > Screen.height && lastItemScreenPos.y < 0)
                    {
                        if (valueMovedDown)
                        {
                            // Allows the move only while the new last entry's data index,
                            // pooledIndex + Count, stays in range: with 10 entries and a pool of
                            // 6, pooledIndex stops at 4, with the last entry showing 9.
                            if (pooledIndex + 1 + (pooledEntries.Count - 1) < GetNumberOfEntries())
                            {
                                ++pooledIndex;
                                LinkedListNode<GameObject> first = pooledEntries.First;
                                pooledEntries.RemoveFirst();
                                pooledEntries.AddLast(first);
                                first.Value.transform.SetAsLastSibling();
                                SetEntryData(first.Value, pooledIndex + pooledEntries.Count - 1);

                                // The removed row's height is added to top padding so the
                                // remaining rows keep their places after the first row moves to
                                // the bottom.
                                entryLayoutGroup.padding.top += Mathf.RoundToInt(GetEntryHeight());
                            }
                        }
                        else
                        {
                            if (pooledIndex > 0)
                            {
                                --pooledIndex;
                                LinkedListNode<GameObject> last = pooledEntries.Last;
                                pooledEntries.RemoveLast();
                                pooledEntries.AddFirst(last);
                                last.Value.transform.SetAsFirstSibling();
                                SetEntryData(last.Value, pooledIndex);

                                // Mirrors the down case: the row moved to the top takes back the
                                // height earlier added as padding.
                                entryLayoutGroup.padding.top -= Mathf.RoundToInt(GetEntryHeight());
                            }
                        }
                        entryLayoutGroup.SetLayoutVertical();
					}
				}
				offsetChangeTween = ScrollableContainer.DOLocalMoveY(startY + GetEntryIndex() * itemHeight, OffsetChangeDuration)
					.SetEase(OffsetChangeEase);
				SetArrowStates();
				previousOffset = GetEntryIndex();
			}
		}

		public override void SoftDestroy ()
		{
			ChallengesView.UnregisterArrows(UpArrow, DownArrow, RightArrow, LeftArrow);
		}


        protected virtual void OnDisable()
        {
			if (offsetChangeTween != null)
			{
				// Kill(true) completes the offset tween so the container lands on its target.
				// DOKill(false) then drops other tweens on the container and on the arrows without
				// completing them.
				offsetChangeTween.Kill(true);
			}
			ScrollableContainer.transform.DOKill(false);

			if (LeftArrow != null)
			{
				LeftArrow.transform.DOKill(false);
			}
			
			if (RightArrow != null)
			{
				RightArrow.transform.DOKill(false);
			}
			
			if (UpArrow != null)
			{
				UpArrow.transform.DOKill(false);
			}

			if (DownArrow != null)
			{
				DownArrow.transform.DOKill(false);
			}
        }

        private void SetArrowStates()
        {
            DownArrow.SetActive(ShouldShowDownArrow() && GetEntryIndex() < GetNumberOfEntries() - stopDownFrom);
            UpArrow.SetActive(ShouldShowUpArrow());
        }
	}
}
