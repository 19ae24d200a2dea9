/*
 * Drives one square menu cell for a single configuration modifier that shows the modifier's icon
 * under a frame sprite chosen from its availability. Setup builds the child images and the
 * optional landscape cursor, and must run before Update or the pointer handlers, since they all
 * read the stored value, command and images. Pointer enter and pointer down both write this cell's
 * modifier into the shared command's SelectedIndex; enter also moves the menu's selected option to
 * the row owning that command, and down then executes the command. Update re-reads the
 * availability each frame so the frame sprite and icon alpha follow changes made elsewhere.
 */
using System;

using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Settings;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Layout;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
	internal class ModifierCell : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler
	{
		public bool IsActive { get; set; }
		public bool IsSelected { get; set; }

		/// <summary>
		/// True only when the cell is selected and also either active or hovered; selection alone
		/// is not enough.
		/// </summary>
		private bool IsHighlighted
		{
			get { return this.IsSelected && (this.IsActive || this.isHovered); }
		}

		private static readonly Color HighlightedColor = Color.white;
		private static readonly Color IdleColor = Color.white;

		private UnityEngine.UI.Image cell;
		private ConfigurationModifier value;
		private MenuGameStateBase menu;
		private ConfigurationModifierCommand command;

		private bool isHovered;
		/// <summary>
		/// Blend factor kept in [0, 1] that eases the colours between idle and highlighted.
		/// </summary>
		private float spriteTimer;

		private Color currentFontColor;
		private Color currentSpriteColor;
		private SelectableMenuOption overlayCursor;

		private UnityEngine.UI.Image icon;
		private RectTransform rectTransform;

		public void OnPointerEnter(PointerEventData eventData)
		{
			// An event already consumed by another handler is ignored, so only one cell reacts to
			// a given enter.
			if (eventData.used)
			{
				return;
			}

			// Desktop Titles: Due to mouse position detection when the game starts, force the 
			//	game to wait for the mouse to be used by the player before moving the cursor.
			if (PlatformServicesView.Instance.GameServiceSettings.TouchOrMouseUsageAvailable && MouseManager.Instance.IsActive)
			{
				// Commands in any other state leave both selections unchanged and the event
				// unconsumed.
				if (this.command.GetCommandState() == CommandState.Enabled || command.GetCommandState() == CommandState.Selected)
				{
					// The option is matched by equality to this cell's modifier; with no match
					// SelectedIndex keeps its old value.
					for (int i = 0; i < this.command.Options.Length; ++i)
					{
						if (this.command.Options[i] == this.value)
						{
							this.command.SelectedIndex = i;
							break;
						}
					}

					// Needs SetMenu to have been called first; the row is found by reference to
					// the same command object.
					for (int i = 0; i < this.menu.Options.Length; ++i)
					{
						if (this.menu.Options[i].InnerCommand == this.command)
						{
							this.menu.SelectedOptionsIndex = i;
							break;
						}
					}

					eventData.Use();
				}
			}
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			// When the command is in another state, the index is left as it was but the command
			// still executes below.
			if (this.command.GetCommandState() == CommandState.Enabled || command.GetCommandState() == CommandState.Selected)
			{
				for (int i = 0; i < this.command.Options.Length; ++i)
				{
					if (this.command.Options[i] == this.value)
					{
						this.command.SelectedIndex = i;
						break;
					}
				}
			}

			this.command.Execute();
		}

		public void SetMenu(MenuGameStateBase menu)
		{
			this.menu = menu;
		}

		public void Update()
		{
			// The sprite is looked up every frame and assigned only when it differs.
			Sprite sprite = this.ToSpriteName(this.value, this.command.GetStatusHandler(this.value));
			if (sprite != cell.sprite)
			{
				cell.sprite = sprite;
			}

			// At 10 units per second, a 60 fps frame (deltaTime about 0.0167) moves the timer by
			// about 0.167, so a full fade takes about six frames.
			float direction = Time.deltaTime * 10 * (this.IsHighlighted ? 1 : -1);
			this.spriteTimer = Mathf.Max(0.0f, Mathf.Min(1.0f, this.spriteTimer + direction));

			Color color = Color.Lerp(IdleColor, HighlightedColor, this.spriteTimer);
			cell.color = color;
			icon.color = color;
			// Compares the sprite asset's name, so the icon dims to a quarter opacity for an
			// incompatible modifier only while the frame sprite carries that exact name.
			float alpha = cell.sprite.name == "ModifierIncompatible" ? 0.25f : 1.0f;
			// A zero duration applies the alpha at once.
			this.icon.CrossFadeAlpha(alpha, 0, true);

			if (this.overlayCursor != null)
			{
				this.overlayCursor.IsSelected = IsHighlighted;
			}
		}

		public void Setup(ConfigurationModifier value, float optionSize, ConfigurationModifierCommand command)
		{
			this.value = value;
			this.command = command;

			// Names the game object after the modifier value.
			this.name = "Modifier " + value;

			GameObject iconObj = new UnityEngine.GameObject();
			UnityEngine.UI.Image icon = iconObj.AddComponent<UnityEngine.UI.Image>();
			icon.transform.SetParent(this.transform, false);
			icon.name = "Icon";
			icon.sprite = ToModifierIconName(this.value, this.command.GetStatusHandler(this.value));
			icon.transform.SetParent(transform, false);
			RectTransform iconRect = iconObj.GetComponent<RectTransform>();
			iconRect.pivot = new Vector2(0.5f, 0.5f);
			iconRect.anchorMin = new Vector2(0.0f, 0.0f);
			iconRect.anchorMax = new Vector2(1.0f, 1.0f);
			// A 10-unit inset on every side keeps the icon inside the cell's bounds while it
			// stretches with them.
			iconRect.offsetMin = new Vector2(10f, 10f);
			iconRect.offsetMax = new Vector2(-10f, -10f);

			this.icon = icon;

			// The frame is added after the icon, so as the later sibling it draws over the icon.
			GameObject cellObj = new UnityEngine.GameObject();
			UnityEngine.UI.Image cell = cellObj.AddComponent<UnityEngine.UI.Image>();
			cell.transform.SetParent(this.transform, false);
			cell.name = "Cell";
			cell.sprite = this.command.GetStatusHandler(this.value) == ConfigurationModifierAvailability.Locked ? Atlases.Instance.ModifierLocked : this.ToSpriteName(this.value, this.command.GetStatusHandler(this.value));
			cell.transform.SetParent(transform, false);
			RectTransform cellRect = cellObj.GetComponent<RectTransform>();
			cellRect.pivot = new Vector2(0.5f, 0.5f);
			cellRect.anchorMin = new Vector2(0.0f, 0.0f);
			cellRect.anchorMax = new Vector2(1.0f, 1.0f);
			cellRect.offsetMin = new Vector2(10f, 10f);
			cellRect.offsetMax = new Vector2(-10f, -10f);
			this.cell = cell;

			// Reads the highlight state at setup time only: black if already highlighted,
			// otherwise white.
			this.currentFontColor = GetFontColor();

			this.rectTransform = this.gameObject.AddComponent<RectTransform>();
			this.rectTransform.sizeDelta = new Vector2(102f, 102f);

			// The null check keeps a repeated Setup from adding a second cursor; in portrait mode
			// no cursor is created and Update skips it.
			if (!LayoutManager.Instance.IsInPortraitMode() && this.overlayCursor == null)
			{
				SelectableMenuOption overlayCursor = this.gameObject.AddComponent<SelectableMenuOption>();
				overlayCursor.Setup(4, Atlases.Instance.CellSelected, UnityEngine.Vector2.one * 115.0f);
				this.overlayCursor = overlayCursor;
			}

			if (this.overlayCursor != null)
			{
				// The cursor is 8 units larger than the option, for example a 100 option gives a
				// 108 by 108 cursor.
				this.overlayCursor.SetDimensions(optionSize + 8, optionSize + 8);
			}
		}

		/// <summary>
		/// Picks the icon from the modifier alone; the status argument is not read, and unlisted
		/// modifiers throw.
		/// </summary>
		private Sprite ToModifierIconName(ConfigurationModifier modifier, ConfigurationModifierAvailability status)
		{
			switch (modifier)
			{
				case ConfigurationModifier.Wildcards:
					return Atlases.Instance.ModifierWildcards;
				case ConfigurationModifier.ShotBlockers:
					return Atlases.Instance.ModifierShotBlockers;
				case ConfigurationModifier.FloatingBlockers:
					return Atlases.Instance.ModifierFloatingBlockers;
				case ConfigurationModifier.DoubleShot:
					return Atlases.Instance.ModifierDoubleShot;
				case ConfigurationModifier.RepeatedColorLock:
					return Atlases.Instance.ModifierRepeatedColorLock;
				case ConfigurationModifier.Sprouts:
					return Atlases.Instance.ModifierSprouts;
				case ConfigurationModifier.StaggeredBlockLock:
					return Atlases.Instance.ModifierStaggeredBlockLock;
				case ConfigurationModifier.ColumnFlip:
					return Atlases.Instance.ModifierColumnFlip;
				case ConfigurationModifier.SecondShotPassThrough:
					return Atlases.Instance.ModifierSecondShotPassThrough;
				case ConfigurationModifier.NoRepeatedColumns3:
					return Atlases.Instance.ModifierNoRepeatedColumns3;
				case ConfigurationModifier.RowShift:
					return Atlases.Instance.ModifierRowShift;

				default:
					throw new ArgumentException("Cannot convert modifier, status to sprite name: " + modifier);
			}
		}

		/// <summary>
		/// Picks the frame from the availability alone; the modifier only appears in the exception
		/// text for an unlisted status.
		/// </summary>
		private Sprite ToSpriteName(ConfigurationModifier modifier, ConfigurationModifierAvailability status)
		{
			switch (status)
			{
				case ConfigurationModifierAvailability.Enabled:
					return Atlases.Instance.ModifierEnabled;
				case ConfigurationModifierAvailability.Disabled:
					return Atlases.Instance.ModifierDisabled;
				case ConfigurationModifierAvailability.Random:
					return Atlases.Instance.ModifierRandom;
				case ConfigurationModifierAvailability.Locked:
					return Atlases.Instance.ModifierLocked;
				case ConfigurationModifierAvailability.NotCompatible:
					return Atlases.Instance.ModifierIncompatible;
                default:
                    throw new ArgumentException("Cannot convert modifier, status to sprite name: " + modifier + " " + status);
            }
		}

		private Color GetFontColor()
		{
			return this.IsHighlighted ? Color.black : Color.white;
		}

		public void SetAlpha(float opacity)
		{
			// Fades only the frame image, not the icon, and applies immediately regardless of time
			// scale.
			cell.CrossFadeAlpha(opacity, 0, true);
		}
	}
}
