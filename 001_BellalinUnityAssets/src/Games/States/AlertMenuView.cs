/*
 * Shows an alert's title, message and one or two prompt lines, localized with the platform input
 * and system types. A coroutine started at initialization hides the menu while
 * GameStateBase.ChangingCulture is set, then fills the texts. If the alert state accepts them
 * through CanShowDialog, the view blanks its labels and hides its overlay. Each frame, a new touch
 * sends SelectOption to the state.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using System.Collections.Generic;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Input;
using System.Collections;
using System.Linq;

namespace Bellalin.Unity.Assets.Games.States
{
	public class AlertMenuView : ViewBase<AlertMenu>
	{
		protected override void OnInitialize()
		{
			this.StartCoroutine(this.WaitForStrings());
		}

		private IEnumerator WaitForStrings()
		{
			var menu = transform.FindChild("Menu");
			// Hidden so no text from the previous culture shows while the culture is still
			// changing.
			menu.gameObject.SetActive(false);

			while (GameStateBase.ChangingCulture) yield return null;

			menu.gameObject.SetActive(true);

			// The title's own arguments (PairController's player name) follow the platform ones.
			var titleText = Resources.Strings.Localize(
				DataContext.Title,
				new object[] { this.DataContext.PlatformInputType, this.DataContext.PlatformSystemType }
					.Concat(this.DataContext.AdditionalTitleInfo ?? new object[0]).ToArray()
			);

			var messageText = Resources.Strings.Localize(
				DataContext.Message,
				this.DataContext.PlatformInputType,
				this.DataContext.PlatformSystemType
			);

			var promptText = Resources.Strings.Localize(
				DataContext.Prompt,
				this.DataContext.PlatformInputType,
				this.DataContext.PlatformSystemType
			);

			// Add support for 2 lines
			string prompt2Text = null;
			var prompt2String = DataContext.Prompt2;
			// StringId.Empty means there is no second line; prompt2Text then stays null and
			// nothing is appended below.
			if (prompt2String != StringId.Empty)
			{
				prompt2Text = Resources.Strings.Localize(
					prompt2String,
					this.DataContext.PlatformInputType,
					this.DataContext.PlatformSystemType
				);
			}

			// The texts are localized before this call so the state receives them; when it returns
			// true, this view shows empty labels and no overlay instead.
			if (DataContext.CanShowDialog(titleText, messageText, promptText, prompt2Text))
			{
				titleText = string.Empty;
				messageText = string.Empty;
				promptText = string.Empty;
				prompt2Text = string.Empty;

				var overlay = transform.FindChild("Overlay");
				overlay.gameObject.SetActive(false);
			}

			var title = menu.transform.FindChild("Title").GetComponent<TMPro.TextMeshProUGUI>();
			title.text = titleText;

			var message = menu.transform.FindChild("Message").GetComponent<TMPro.TextMeshProUGUI>();
			message.text = messageText;

			var prompt = menu.transform.FindChild("Prompt").GetComponent<TMPro.TextMeshProUGUI>();
			prompt.text = promptText;

			// Combine prompt lines to support multiple lines
			if (!string.IsNullOrEmpty(prompt2Text))
			{
				// Example: a prompt "A" with a second line "B" displays as "A" and "B" on two
				// lines.
				prompt.text += "\n" + prompt2Text;
			}
		}

		public void Update()
		{
			// A touch has no input controller, so NullController's instance is passed as the
			// source of the input.
			if (TouchController.Instance.PointsOfFirstContact.Count > 0)
			{
				var nullController = NullController.Instance as IController;
				DataContext.OnInput(nullController, ActionType.SelectOption);
			}
		}
	}
}
