/*
 * Abstract base for one menu row bound to an AnimatedCommand. Setup sizes and places the row's
 * RectTransform and adds a selection cursor in landscape and a background when the subclass wants
 * one. It then calls the subclass's OnSetPosition and sizes those extras to the row plus 8 units.
 * Each frame Update runs OnUpdate and passes selection on to the cursor. Hovering selects the row
 * by writing its index into the menu's SelectedOptionsIndex, and clicking executes the command
 * through the touch controller.
 */
using System;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Layout;
using UnityEngine;
using UnityEngine.EventSystems;
namespace Bellalin.Unity.Assets.UI.ModernUI
{
	// Base UI element for something in a menu.
	abstract internal class MenuControlBase : ViewBase<AnimatedCommand>, IMenuControl, IPointerEnterHandler
	{
		public static readonly Color UNHIGHLIGHTED_FONT_COLOR = new Color(1.0f, 0.9686f, 0.898039f, 1.0f);
		public static readonly Color HIGHLIGHTED_FONT_COLOR = new Color(0.349f, 0.29f, 0.266667f, 1.0f);
		public static readonly Color TITLE_FONT_COLOR = new Color(1.0f, 0.9686f, 0.898039f, 1.0f);

		public const float TITLE_SIZE = 60.0f;
		public const float FONT_SIZE = 36.0f;
		public const float DefaultPadding = 16.0f;
		/// <summary>
		/// Default cursor size returned by CursorSize; subclasses may override it.
		/// </summary>
		private static readonly Vector2 SELECTED_SIZE_DELTA = new Vector2(1073.0f, 94.0f);

		public bool IsSelected { get; set; }
		public PlatformType PlatformInputType { get; set; }
		public PlatformServicesType PlatformSystemType { get; set; }

		public Vector3 Dimensions { get; protected set; }
		public virtual float Padding { get { return DefaultPadding; } }
		public IconId Icon { get; protected set; }

		protected MenuGameStateBase Menu { get; private set; }
		private Vector3 basePosition;
		protected virtual float Height { get { return Constants.FontSize; } }
		public virtual Vector2 CursorSize { get { return SELECTED_SIZE_DELTA; } }
		protected virtual bool ShouldHaveCursor {  get { return true; } }
		protected virtual bool ShouldHaveBackground { get { return LayoutManager.Instance.IsInPortraitMode(); } }
		private bool isSelected;
		private SelectableMenuOption overlayCursor;
		private MenuOptionBackground background;
		private RectTransform rectTransform;
		protected MenuControlBase()
		{
			Icon = IconId.None;
		}

		public void Update()
		{
			// Rows do nothing until a data context has been assigned.
			if (DataContext == null)
			{
				return;
			}

			OnUpdate();
			
			if(overlayCursor != null)
			{
				// The cursor shows as selected only while the row is selected and its command has
				// positive opacity.
				overlayCursor.IsSelected = IsSelected && DataContext.Opacity > 0.0f;
			}
		}

		/// <summary>
		/// Menu is assigned before CalculateDimensions so UsesStrip can be read; on repeated calls
		/// the cached RectTransform, cursor and background are reused rather than added again.
		/// </summary>
		public void Setup(MenuGameStateBase menu, float x, float y, float width)
		{
			Menu = menu;
			Dimensions = CalculateDimensions(width);
			basePosition = new Vector3(x, y);
			// Requires the data context to be set before Setup.
			gameObject.name = DataContext.Id.ToString();

			RectTransform rectTransform = this.rectTransform;
			if(this.rectTransform == null)
			{
				rectTransform = gameObject.AddComponent<RectTransform>();
			}
			rectTransform.pivot = new Vector2(0.5f, 1.0f);
			rectTransform.anchorMin = new Vector2(0.5f, 1.0f);
			rectTransform.anchorMax = new Vector2(0.5f, 1.0f);
			// Anchored at top center, the row spans the width centered and runs from y down to y
			// minus Height; e.g. width 800 and y -100 give x offsets -400..400 and y offsets
			// -100-Height..-100.
			rectTransform.offsetMin = new Vector2(-width / 2.0f, basePosition.y - Height);
			rectTransform.offsetMax = new Vector2(width / 2.0f, basePosition.y);
			this.rectTransform = rectTransform;

			// The cursor is created once, only in landscape and only when the subclass allows it.
			if (LayoutManager.Instance.IsInPortraitMode() == false && overlayCursor == null && ShouldHaveCursor)
			{
				SelectableMenuOption newInstance = gameObject.AddComponent<SelectableMenuOption>();
				newInstance.Setup((int)Depth.MenuControl, Atlases.Instance.RegularSelected, CursorSize);
				overlayCursor = newInstance;
			}

			if (ShouldHaveBackground && background == null)
			{
				MenuOptionBackground newInstance = gameObject.AddComponent<MenuOptionBackground>();
				newInstance.Setup((int)Depth.MenuControl);
				background = newInstance;
			}

			OnSetPosition();

			if(overlayCursor != null)
			{
				overlayCursor.SetDimensions(Dimensions.x + 8.0f, Height + 8.0f);
			}
			
			if(background != null)
			{
				background.SetDimensions(Dimensions.x + 8.0f, Height + 8.0f);
			}
		}

		public virtual void OnClick()
		{
			// Clicks are ignored unless touch or mouse use is available; the controller is
			// switched to touch before executing.
			if (PlatformServicesView.Instance.GameServiceSettings.TouchOrMouseUsageAvailable)
			{			
				DataContext.SetController(TouchController.Instance);
				DataContext.Execute();
			}
		}

		public virtual void OnPointerEnter(PointerEventData eventData)
		{
			// Events already used are skipped, and this handler marks its own event used after
			// selecting, so later handlers with the same check ignore it.
			if (eventData.used)
			{
				return;
			}

			if (PlatformServicesView.Instance.GameServiceSettings.TouchOrMouseUsageAvailable && MouseManager.Instance.IsActive)
			{
				// Only enabled or already selected commands can be selected by hovering.
				if (DataContext.GetCommandState() == CommandState.Enabled || DataContext.GetCommandState() == CommandState.Selected)
				{
					SelectOption();
					eventData.Use();
				}
			}
		}

		/// <summary>
		/// Linear search of the menu's options for this row's data context; if none matches, the
		/// selected index is left unchanged.
		/// </summary>
		public void SelectOption()
		{
			for(int i = 0; i < Menu.Options.Length; ++i)
			{
				if(Menu.Options[i] == DataContext)
				{
					Menu.SelectedOptionsIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// Portrait uses the full parent width; landscape uses 600 when the menu uses a strip, else
		/// 800, capped at parentSize. For example, parentSize 700 gives 600 with a strip and 700
		/// without.
		/// </summary>
		protected virtual Vector3 CalculateDimensions(float parentSize)
		{
			float retval = 0.0f;
			if (LayoutManager.Instance.IsInPortraitMode())
			{
				retval = parentSize;
			}
			else
			{
				retval = Menu != null && Menu.UsesStrip ? 600 : 800;
				retval = Math.Min(parentSize, retval);
			}
			return new Vector3(retval, Height);
		}

		protected virtual void OnUpdate()
		{ }
		protected abstract void OnSetPosition();
		/// <summary>
		/// The cast throws InvalidCastException if the data context is not an AnimatedCommand.
		/// </summary>
		void IMenuControl.Initialize(object dataContext)
		{
			Initialize((AnimatedCommand)dataContext);
		}

		public virtual void OnLanguageChanged() { }
	}
}
