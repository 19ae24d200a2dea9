/*
 * Scrolls a list of credits up the screen, spawning one view per credit and closing on touch.
 * Update drives everything each frame: it moves and culls the live views through
 * UpdateActiveCredits, then counts down a spacing budget and, once that runs out, builds the next
 * credit from Credits.CreditsList at DataContext.CurrentCredit. Single headers, logos and entries
 * go through CreateViewFor, while runs of EntryRow2/EntryRow3 items are merged into one row object
 * inline. OnInitialize must run first so screenBottom gives spawned views a start position below
 * the visible area.
 */
using Bellalin.Common.Models.Credits;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Utilities;
using Bellalin.Unity.Assets;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

namespace Bellalin.Unity.Assets.Games.States
{
	public class CreditsView : ViewBase<Credits>
	{
		public GameObject HeaderPrefab;

		public GameObject EntryPrefab;

		public GameObject LogoPrefab;

		public GameObject EntryRowPrefab;

		/// <summary>
		/// Views currently on screen, in spawn order; UpdateActiveCredits moves them and removes
		/// each one that scrolls past the top.
		/// </summary>
		private List<GameObject> activeCredits = new List<GameObject>();

		/// <summary>
		/// Measured in scroll distance, not seconds: a delay of 0.75 at the 0.75 units-per-second
		/// scroll rate is one second of gap.
		/// </summary>
		private float timeTillNextCredit;

		private float screenBottom;

		/// <summary>
		/// Starts true so a touch still held when the credits open does not close them at once.
		/// </summary>
		private bool ignoreTouchUntilReleased = true;

		public void Update()
		{
			bool isTouching = TouchController.Instance.PointsOfLastContact.Count > 0;
			// After the first release, any touch queues CloseMenu on every frame it is held.
			if (isTouching && !ignoreTouchUntilReleased)
			{
				TouchController.Instance.AddInput(TouchController.Instance, ActionType.CloseMenu);
			}
			else if (!isTouching && ignoreTouchUntilReleased)
			{
				ignoreTouchUntilReleased = false;
			}
			// Credits rise 0.75 world units per second; the same distance is subtracted from the
			// spacing budget, so gaps are distances on screen.
			float scrollDistance = Time.deltaTime * 0.75f;
			UpdateActiveCredits(scrollDistance);
			// Once every credit has been spawned, existing views keep scrolling but nothing new is
			// created.
			if (DataContext.CurrentCredit >= Credits.CreditsList.Count)
			{
				return;
			}
			timeTillNextCredit -= scrollDistance;
			// Zero or below means the previous credit has moved far enough to make room for the
			// next.
			if (!(timeTillNextCredit > 0f))
			{
				Tuple<CreditType, StringId> credit = Credits.CreditsList[DataContext.CurrentCredit];
				if (credit.One != CreditType.EntryRow2 && credit.One != CreditType.EntryRow3)
				{
					float delay = 0f;
					GameObject creditView = CreateViewFor(credit.One, credit.Two, out delay);
					activeCredits.Add(creditView);
					// Adding instead of assigning carries any overshoot forward, so spacing does
					// not drift with frame rate.
					timeTillNextCredit += delay;
					DataContext.CurrentCredit++;
				}
				else
				{
					// Merges up to three consecutive row items into one object: the first goes in
					// Left, a following EntryRow2 goes in Right or an EntryRow3 in Center, and a
					// further EntryRow3 goes in Right.
					GameObject entryRow = UnityEngine.Object.Instantiate(EntryRowPrefab);
					DataContext.CurrentCredit++;
					entryRow.transform.FindChild("Left").GetComponent<TextMeshPro>().text = Strings.Localize(credit.Two);
					if (Credits.CreditsList[DataContext.CurrentCredit].One == CreditType.EntryRow2 || Credits.CreditsList[DataContext.CurrentCredit].One == CreditType.EntryRow3)
					{
						Tuple<CreditType, StringId> secondEntry = Credits.CreditsList[DataContext.CurrentCredit];
						DataContext.CurrentCredit++;
						string name = (secondEntry.One != CreditType.EntryRow2) ? "Center" : "Right";
						entryRow.transform.FindChild(name).GetComponent<TextMeshPro>().text = Strings.Localize(secondEntry.Two);
					}
					if (Credits.CreditsList[DataContext.CurrentCredit].One == CreditType.EntryRow3)
					{
						Tuple<CreditType, StringId> thirdEntry = Credits.CreditsList[DataContext.CurrentCredit];
						DataContext.CurrentCredit++;
						entryRow.transform.FindChild("Right").GetComponent<TextMeshPro>().text = Strings.Localize(thirdEntry.Two);
					}
					// Rows in a run sit 0.5 apart; the last row before a different credit type
					// gets 1.5, unless it is at or past the final list item.
					float rowGap = 0.5f;
					if (DataContext.CurrentCredit < Credits.CreditsList.Count - 1 && Credits.CreditsList[DataContext.CurrentCredit].One != CreditType.EntryRow2 && Credits.CreditsList[DataContext.CurrentCredit].One != CreditType.EntryRow3)
					{
						rowGap = 1.5f;
					}
					timeTillNextCredit += rowGap;
					entryRow.transform.SetParent(base.transform, false);
					// Spawned 1.5 below the screen bottom so it scrolls into view instead of
					// appearing.
					entryRow.transform.localPosition = new Vector3(0f, screenBottom - 1.5f);
					activeCredits.Add(entryRow);
				}
			}
		}

		protected override void OnInitialize()
		{
			// World-space y of the bottom screen edge; spawn and cull positions are both based on
			// it.
			screenBottom = UnityEngine.Camera.main.ScreenToWorldPoint(new Vector2(LayoutManager.Instance.Width, 0f)).y;
		}

		/// <summary>
		/// Iterates by index and steps back after RemoveAt so the element that shifts into slot i
		/// is not skipped.
		/// </summary>
		private void UpdateActiveCredits(float elapsedTime)
		{
			for (int i = 0; i < activeCredits.Count; i++)
			{
				Vector3 localPosition = activeCredits[i].transform.localPosition;
				localPosition.y += elapsedTime;
				// Culls at the mirror of screenBottom, the top edge when the camera is centred
				// vertically.
				if (localPosition.y > (0f - screenBottom))
				{
					UnityEngine.Object.Destroy(activeCredits[i]);
					activeCredits.RemoveAt(i);
					i--;
				}
				else
				{
					activeCredits[i].transform.localPosition = localPosition;
				}
			}
		}

		/// <summary>
		/// Builds one non-row credit, parents it under this view below the screen, and returns
		/// through delay the scroll distance to wait before the next credit.
		/// </summary>
		private GameObject CreateViewFor(CreditType creditType, StringId stringId, out float delay)
		{
			GameObject gameObject;
			switch (creditType)
			{
			case CreditType.Header:
			case CreditType.ManyThanks:
			{
				gameObject = UnityEngine.Object.Instantiate(HeaderPrefab);
				gameObject.GetComponent<TextMeshPro>().text = Strings.Localize(stringId);
				// Header rows get 0.75 and ManyThanks gets 2.
				delay = (creditType != CreditType.Header) ? 2f : 0.75f;
				break;
			}
			case CreditType.GameLogo:
			case CreditType.PrismaticLogo:
			case CreditType.LordaTorLogo:
			case CreditType.UnityLogo:
			{
				IconId icon = IconId.PrismaticLogo;
				switch (creditType)
				{
				case CreditType.LordaTorLogo:
					icon = IconId.TELVOLINLogo;
					break;
				case CreditType.PrismaticLogo:
					icon = IconId.PrismaticLogo;
					break;
				case CreditType.GameLogo:
					icon = IconId.TumblestoneLogo;
					break;
				case CreditType.UnityLogo:
					icon = IconId.PoweredByUnity;
					break;
				}
				gameObject = UnityEngine.Object.Instantiate(LogoPrefab);
				StartCoroutine(LoadIcon(gameObject.GetComponent<SpriteRenderer>(), icon));
				// A logo followed by another logo waits 2; the last logo before other content
				// waits 4. The last list item also gets 2.
				if (DataContext.CurrentCredit < Credits.CreditsList.Count - 1 && Credits.CreditsList[DataContext.CurrentCredit + 1].One != CreditType.GameLogo && Credits.CreditsList[DataContext.CurrentCredit + 1].One != CreditType.PrismaticLogo && Credits.CreditsList[DataContext.CurrentCredit + 1].One != CreditType.LordaTorLogo && Credits.CreditsList[DataContext.CurrentCredit + 1].One != CreditType.UnityLogo)
				{
					delay = 4f;
				}
				else
				{
					delay = 2f;
				}
				break;
			}
			case CreditType.Entry:
			case CreditType.FooterEntry:
				gameObject = UnityEngine.Object.Instantiate(EntryPrefab);
				gameObject.GetComponent<TextMeshPro>().text = Strings.Localize(stringId);
				// Entry gets 0.5 and FooterEntry gets 1. Either one gets 1.5 when the next entry is
				// not an Entry.
				delay = ((creditType != CreditType.Entry) ? 1f : 0.5f);
				if (DataContext.CurrentCredit < Credits.CreditsList.Count - 1 && Credits.CreditsList[DataContext.CurrentCredit + 1].One != CreditType.Entry)
				{
					delay = 1.5f;
				}
				break;
			default:
				throw new System.ArgumentException("Unable to create view for " + creditType);
			}
			gameObject.transform.SetParent(base.transform, false);
			gameObject.transform.localPosition = new Vector3(0f, screenBottom - 1.5f);
			return gameObject;
		}

		/// <summary>
		/// Requests the icon with false first and, only if that yields no asset, repeats the
		/// request with true; the sprite is assigned whenever loading finishes.
		/// </summary>
		private IEnumerator LoadIcon(SpriteRenderer renderer, IconId icon)
		{
			ResourceRequest resourceLoader = Resources.Icons.LocalizeAsync(icon, false);
			yield return resourceLoader;
			if (resourceLoader.asset == null)
			{
				resourceLoader = Resources.Icons.LocalizeAsync(icon, true);
				yield return resourceLoader;
			}
			renderer.sprite = (Sprite)resourceLoader.asset;
		}
	}
}
