/*
 * Builds a TextMeshPro text child for one menu entry and animates it each frame from IsSelected.
 * Setup must run before Update, SetDimensions or Refresh, because all of them use the label it
 * creates. For title commands Setup also creates two dot-shaped cursor images. SetDimensions
 * places them beside the text's preferred width, and Update fades, tilts and slides them in with
 * an elastic ease. For other commands Update instead blends the font color between the
 * unhighlighted and highlighted colors, and Opacity is copied to the label alpha on every Update.
 */
using System;
using Bellalin.Common.Models;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.Title;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
	// Label for a menu element.
	internal class LabelMenuOption : MonoBehaviour
	{
		private TextMeshProUGUI label;
		/// <summary>
		/// Both arrays are indexed by MenuDirection.Left and Right; the cursor entries are filled
		/// only when Setup receives a title command, and Update reads them only in that case.
		/// </summary>
		private Image[] cursor = new Image[(int)MenuDirection.Width];
		private Vector3[] cursorPositions = new Vector3[(int)MenuDirection.Width];
		/// <summary>
		/// Set from isTitleCommand in Setup; it chooses between the cursor animation and the font
		/// color blend.
		/// </summary>
		private bool showTumbleblockCursor;

		public bool IsSelected { get; set; }
		public float Opacity { get; set; }
		/// <summary>
		/// Animation progress values clamped to 0..1; they rise while selected and fall otherwise.
		/// </summary>
		private float alphaTimer;
		private float thetaTimer;
		private float positionTimer;
		private float colorTimer;

		public void Update()
		{
			// One signed step drives every timer, so deselection plays each animation backward at
			// the same rate it played forward.
			float delta = IsSelected ? Time.deltaTime : -Time.deltaTime;

			// Rates: alpha reaches 1 in 0.1 s (1/10), tilt in 0.5 s (1/2), slide in 2 s (1/0.5).
			alphaTimer = Mathf.Max(0.0f, Mathf.Min(1.0f, alphaTimer + delta * 10.0f));
			thetaTimer = Mathf.Max(0.0f, Mathf.Min(1.0f, thetaTimer + delta * 2.0f));
			positionTimer = Mathf.Max(0.0f, Mathf.Min(1.0f, positionTimer + delta * 0.5f));
			// Once fully faded out, tilt and slide reset so the next selection replays them from
			// the start rather than resuming midway.
			if(alphaTimer == 0.0f)
			{
				thetaTimer = 0.0f;
				positionTimer = 0.0f;
			}
			

			if (showTumbleblockCursor == false)
			{
				int sign = IsSelected ? 1 : -1;
				// Reaches the full highlight color in 1/8 s of selection.
				colorTimer = Math.Min(1.0f, Math.Max(0.0f, colorTimer + Time.deltaTime * sign * 8.0f));
				label.color = Color.Lerp(MenuControlBase.UNHIGHLIGHTED_FONT_COLOR, MenuControlBase.HIGHLIGHTED_FONT_COLOR, colorTimer);
			}
			else
			{
				for (int i = 0; i < cursor.Length; ++i)
				{
					// Cursors start inactive from Setup; this activates each one on the first
					// frame with visible alpha, and it is not deactivated here afterwards.
					if(cursor[i].gameObject.activeSelf == false && alphaTimer > 0.0f)
					{
						cursor[i].gameObject.SetActive(true);
					}
					// Zero duration applies the alpha at once; the timer itself provides the fade.
					cursor[i].CrossFadeAlpha(alphaTimer, 0.0f, false);

					Vector3 localEulerAngles = cursor[i].transform.localEulerAngles;
					// As thetaTimer goes 0 to 1, the left cursor tilts to 15 degrees and the right
					// to -15.
					localEulerAngles.z = Mathf.Lerp(0.0f, i == (int)MenuDirection.Left ? 15 : -15, thetaTimer);
					cursor[i].transform.localEulerAngles = localEulerAngles;

					// Each cursor starts 20 units toward the text and eases outward to its resting
					// position; e.g. a left rest x of -140 starts at -120. Only x is eased.
					Vector3 startValue = (cursorPositions[i] + new Vector3(i == (int)MenuDirection.Left ? 20.0f : -20.0f, 0.0f, 0.0f));
					Vector3 endValue = cursorPositions[i];
					Vector3 localPosition = endValue;
					localPosition.x = Bellalin.Common.Models.Tweens.Easings.ElasticEasing.Ease(startValue.x, endValue.x, 1, positionTimer);
					cursor[i].transform.localPosition = localPosition;
				}
			}
			label.alpha = Opacity;
		}

		/// <summary>
		/// Title commands get the title font, a fixed size and centered text; others are centered
		/// only in portrait mode. The label stretches over the whole parent through 0..1 anchors
		/// with zero offsets.
		/// </summary>
		public void Setup(int depth, bool isTitleCommand, ICommand command, PlatformType platformInputType, PlatformServicesType platformSystemType)
		{
			showTumbleblockCursor = isTitleCommand;
            
			var obj = new GameObject();
			obj.transform.SetParent(transform, false);
			TextMeshProUGUI component = obj.AddComponent<TextMeshProUGUI>();
			component.name = "Label";
			
			component.font = isTitleCommand ? Fonts.Instance.TitleTMPFont : Fonts.Instance.MainTMPFont;
			component.fontSize = isTitleCommand ? Constants.FontSize : MenuControlBase.FONT_SIZE;
			component.fontSizeMax = isTitleCommand ? Constants.FontSize : MenuControlBase.FONT_SIZE;
			// Auto sizing lets the text shrink from the max size down to 8 to fit.
			component.fontSizeMin = 8.0f;
			component.enableAutoSizing = true;
			component.color = isTitleCommand ? MenuOption.NormalFontColor : MenuControlBase.UNHIGHLIGHTED_FONT_COLOR;
			component.alignment = isTitleCommand || LayoutManager.Instance.IsInPortraitMode() ? TextAlignmentOptions.Center : TextAlignmentOptions.Left;
			component.transform.localScale = Vector3.one;
			component.enableWordWrapping = false;
			component.overflowMode = TextOverflowModes.Overflow;
			label = component;
			RectTransform rectTransform = label.GetComponent<RectTransform>();
			rectTransform.pivot = new Vector2(0.5f, 0.5f);
			rectTransform.anchorMin = new Vector2(0, 0);
			rectTransform.anchorMax = new Vector2(1, 1);
			rectTransform.offsetMin = new Vector2(0, 0);
			rectTransform.offsetMax = new Vector2(0, 0);

			// Localization arguments are the input platform type and the services type, followed
			// by the command's own string arguments shifted by two; e.g. three arguments give a
			// five-element array, and null gives just the two platform values.
			object[] stringArgs = command.GetStringArg;
			object[] newArgs = new object[(stringArgs?.Length ?? 0) + 2];
			newArgs[0] = platformInputType;
			newArgs[1] = platformSystemType;

			for (int i = 2; i < newArgs.Length; ++i)
			{
				newArgs[i] = stringArgs[i - 2];
			}
			component.text = Strings.LocalizeDirect(command.Id, newArgs);

			if (showTumbleblockCursor)
			{
				var child = new GameObject();
				child.transform.SetParent(transform, false);
				Image leftOverlayCursorImage = child.AddComponent<Image>();
				leftOverlayCursorImage.name = "LeftCursor";
				leftOverlayCursorImage.color = MenuOption.NormalFontColor;
				leftOverlayCursorImage.transform.localScale = Vector3.one;
				NGUIBlockView leftOverlayCursorPiece = child.AddComponent<NGUIBlockView>();
				leftOverlayCursorPiece.BlockType = BlockType.TitleDot;
				cursor[(int)MenuDirection.Left] = leftOverlayCursorImage;

				child = new GameObject();
				child.transform.SetParent(transform, false);
				Image rightOverlayCursor = child.AddComponent<Image>();
				rightOverlayCursor.name = "RightCursor";
				rightOverlayCursor.color = MenuOption.NormalFontColor;
				rightOverlayCursor.transform.localScale = Vector3.one;
				NGUIBlockView rightOverlayCursorPiece = child.AddComponent<NGUIBlockView>();
				rightOverlayCursorPiece.BlockType = BlockType.TitleDot;
				cursor[(int)MenuDirection.Right] = rightOverlayCursor;

				// Cursors begin hidden until Update sees alphaTimer above zero.
				for (int i = 0; i < cursor.Length; ++i)
				{
					cursor[i].gameObject.SetActive(false);
				}

			}
		}

		/// <summary>
		/// Places the cursors 40 units beyond each edge of the text's preferred width and 5 units
		/// lower; e.g. width 200 with the label at x 0 gives -140 and 140. These become the resting
		/// positions Update eases toward.
		/// </summary>
		public void SetDimensions(float x, float y)
		{
			RectTransform rectTransform = label.GetComponent<RectTransform>();
			if (showTumbleblockCursor)
			{
				// Forces a mesh rebuild so the preferred width reflects the current text.
				label.ForceMeshUpdate();
				Vector2 preferredValues = label.GetPreferredValues(label.text);
				Vector3 localPosition = label.transform.localPosition;
				Vector3 position = localPosition;
				position.x -= preferredValues.x / 2.0f;
				position.x -= 40.0f;
				position.y -= 5.0f;
				cursor[(int)MenuDirection.Left].transform.localPosition = position;
				cursorPositions[(int)MenuDirection.Left] = position;

				position = localPosition;
				position.x += preferredValues.x / 2.0f;
				position.x += 40.0f;
				position.y -= 5.0f;
				cursor[(int)MenuDirection.Right].transform.localPosition = position;
				cursorPositions[(int)MenuDirection.Right] = position;
			}

			// Hidden here until the next Update copies Opacity to the alpha.
			label.alpha = 0f;
		}

		/// <summary>
		/// Rebuilds the text with the same argument layout as Setup; Setup must have created the
		/// label first.
		/// </summary>
		internal void Refresh(ICommand command, PlatformType platformInputType, PlatformServicesType platformSystemType)
		{
			object[] stringArgs = command.GetStringArg;
			object[] newArgs = new object[(stringArgs?.Length ?? 0) + 2];
			newArgs[0] = platformInputType;
			newArgs[1] = platformSystemType;
			for (int i = 2; i < newArgs.Length; ++i)
			{
				newArgs[i] = stringArgs[i - 2];
			}
			label.text = Strings.Localize(command.Id, newArgs);
		}
	}
}
