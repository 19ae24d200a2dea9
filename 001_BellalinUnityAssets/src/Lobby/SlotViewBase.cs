/*
 * Base view for a lobby slot. Each frame it eases the slot up 0.2 units while its DataContext is
 * selected, syncs optional arrow children with the slot's flags and rebuilds the title when the
 * slot marks it dirty. OnInitialize looks up the named children that Update and OnUpdate then use.
 * SetPosition places the slot and starts a staggered fade-in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using DG.Tweening;


namespace Bellalin.Unity.Assets.Lobby
{
    using TMPro;
    using UnityEngine;

	using System.Diagnostics;
    using UnityDebug = UnityEngine.Debug;

	public class SlotViewBase<T> : ViewBase<T>, ISlotView where T : ILobbySlot
	{
		private Vector3 selectedPosition;
		private Vector3 normalPosition;
		private float selectedTimer;
		private Transform downArrow;
		private Transform upArrow;
		private TextMeshPro label;

		public virtual void Update()
		{
            Vector3 target = selectedPosition;
			Vector3 normal = normalPosition;

            // The timer moves 5 units per second, clamped to 0..1, so a full select or deselect
            // takes 0.2 seconds, and reversing midway continues from the current blend.
            selectedTimer = DataContext.IsSelected
                ? Math.Min(1f, selectedTimer + Time.deltaTime * 5f)
                : Math.Max(0f, selectedTimer - Time.deltaTime * 5f);

			transform.localPosition = Vector3.Lerp(normal, target, selectedTimer);

			if (downArrow != null)
			{
				if (downArrow.gameObject.activeSelf != DataContext.ShowDownArrow)
				{
					downArrow.gameObject.SetActive(DataContext.ShowDownArrow);
				}
			}

			if (upArrow != null)
			{
				if (upArrow.gameObject.activeSelf != DataContext.ShowUpArrow)
				{
					upArrow.gameObject.SetActive(DataContext.ShowUpArrow);
				}
			}

            OnUpdate();
        }
		
		public void SetPosition(Vector3 position)
		{
			// Without a DataContext the call is ignored and the positions stay unset.
			if (DataContext == null)
			{
				return;
			}
			selectedPosition = position + new Vector3(0, 0.2f, 0);
            normalPosition = position;
            transform.localPosition = DataContext.IsSelected ? selectedPosition : normalPosition;

            if (DataContext.IsSelected)
            {
                // Starting the timer at 1 keeps Update from animating an already selected slot up
                // from its normal position.
                selectedTimer = 1f;
            }

            if (DataContext.Slot > 0)
            {
                // Staggers the entrance by slot: slot 4 waits 0.2 seconds, and slot 0 gets no
                // entrance animation.
                StartCoroutine(AnimateIn(DataContext.Slot * 0.05f));
            }
		}

		protected virtual void UpdateTitle(TextMeshPro label)
		{
			StringBuilder labelBuilder = new StringBuilder();
			// The title goes on its own line, then the subtitle in TextMeshPro size 2 rich text.
			// With neither set, the label becomes empty.
			if (DataContext.Title != Common.Models.Resources.StringId.Null)
			{
				labelBuilder = new StringBuilder();
				labelBuilder.AppendLine(Unity.Assets.Resources.Strings.Localize(DataContext.Title));
			}
			if (DataContext.Subtitle != Common.Models.Resources.StringId.Null)
			{
				labelBuilder.AppendFormat("<size=2>{0}</size>", Unity.Assets.Resources.Strings.Localize(DataContext.Subtitle));
			}
			this.label.text = labelBuilder.ToString();
		}

		protected override void OnInitialize()
		{
			Transform common = transform.FindChild("Common");
			Transform title = transform.FindChild("Title");

			if (common != null)
			{
				common.gameObject.SetActive(DataContext.SlotType == LobbySlotType.Simulation);
			}

			if (title != null)
			{
				title.gameObject.SetActive(DataContext.Title != Common.Models.Resources.StringId.Null);
			}

			TextMeshPro titleText = null;
			// A Title child is required whenever a title is set, because its component is read
			// without a null check.
			if (DataContext.Title != Common.Models.Resources.StringId.Null)
			{
				 titleText = title.GetComponent<TextMeshPro>();
			}
			
			if (titleText != null)
			{
				label = titleText;
				UpdateTitle(label);
				T slot = DataContext;
				// Clearing the dirty flag after the first build stops OnUpdate from rebuilding the
				// same text.
				slot.IsTitleDirty = false;
			}
			
			downArrow = transform.FindChild("DownArrow");
			if (downArrow != null)
			{
				downArrow.gameObject.SetActive(DataContext.ShowDownArrow);
			}

			upArrow = transform.FindChild("UpArrow");
			if (upArrow != null)
			{
				upArrow.gameObject.SetActive(DataContext.ShowUpArrow);
			}
		}

		protected virtual void OnUpdate()
		{
            // Slots without a Title text never rebuild, even when IsTitleDirty is set.
            if (label != null)
            {
                if (DataContext.IsTitleDirty)
                {
                    UpdateTitle(label);
                    T slot = DataContext;
                    slot.IsTitleDirty = false;
                }
            }
        }

        private IEnumerator AnimateIn(float delay)
        {
            GameObjectPlus panel = new GameObjectPlus(gameObject);
            // Opacity is zeroed before the wait, so the slot stays invisible for the whole stagger
            // delay.
            panel.SetOpacity(0f);
            yield return new WaitForSeconds(delay);

            Vector3 targetPosition = panel.GameObject.transform.localPosition;
            // Slides in from 0.1 units to the right over about 0.2 seconds, with t rising 5 per
            // second, while fading in.
            Vector3 startPosition = targetPosition + new Vector3(0.1f, 0f, 0f);
            panel.GameObject.transform.localPosition = startPosition;

            float opacity = 0f;
            float t = 0f;

            while (t < 1f)
            {
                opacity = t;
                panel.SetOpacity(opacity);
                panel.GameObject.transform.localPosition = Vector3.Lerp(startPosition, targetPosition, t);
                yield return null;
                t += Time.deltaTime * 5f;
            }

            // The loop exits before t reaches exactly 1, so the final opacity and position are set
            // explicitly.
            panel.SetOpacity(1f);
            panel.GameObject.transform.localPosition = targetPosition;
        }
	}
}
