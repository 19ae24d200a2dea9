using UnityEngine;
using TMPro;
using DG.Tweening;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.Input;
using Rewired;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;

using Bellalin.Unity.Assets;


namespace Bellalin.Unity.Assets.Games.States {
  /// <summary>
  /// In charge of simply associating a menu server-side model with the client view and game logic that utilizes it. 
  /// </summary>
  public class RateGameMenuView : ViewBase<RateGameMenu> {
    public TMP_Text TitleText;
    public TMP_Text DescriptionText;
    public TMP_Text RateButtonText;
    public TMP_Text CloseButtonText;
    /// <summary>
    /// Used by the framework to initially kill off tweens, that aren't dependent only on world time, if the view is destroyed.
    /// </summary>
    public override void SoftDestroyChildren() {
      base.SoftDestroyChildren();
      // Stops only the tweens whose target is this transform.
      this.transform.DOKill();
    }
    /// <summary>
    /// Called immediately upon loading the view upon the initialization of the model in the view manager.
    /// Do equipment assignments, visual identifier registrations, etc. here.
    /// </summary>
    protected override void OnInitialize() {
      this.TitleText.text = Strings.Localize(StringId.RateGameTitle);
      this.DescriptionText.text = Strings.Localize(StringId.RateGameDescription);
      this.RateButtonText.text = Strings.Localize(StringId.RateGameConfirmation);
      this.CloseButtonText.text = Strings.Localize(StringId.Cancel);

      // Drawing as the last sibling puts this menu over every other child of its parent in the UI.
      this.GetComponent<RectTransform>().SetAsLastSibling();


      // The two arrays pair by index: the close button maps to TVMenuCancel and the rate button to
      // TVMenuOk. The buttons are found as the parents of their label texts, so each label must
      // stay a direct child of its button.
      ChallengesView.RegisterButtons(
        new GameObject[] {
          this.CloseButtonText.transform.parent.gameObject,
          this.RateButtonText.transform.parent.gameObject,
        },
        new ActionType[] {
          ActionType.CloseMenu,
          ActionType.SelectOption,
        }
      );

      // The event tracker can be null, so the event is sent only when a tracker exists.
      if (PlatformServicesView.Instance.EventTracker != null) {
        PlatformServicesView.Instance.EventTracker.FriendsKeyGenerated();
      }
    }
    /// <summary>
    /// Destroy left over tweens or global references that possibly remain if active, etc.
    /// </summary>
    public override void SoftDestroy() {
      base.SoftDestroy();

      // Uses the same parent lookup as the registration, so the same button objects are released.
      ChallengesView.UnregisterButtons(
        new GameObject[] {
          this.CloseButtonText.transform.parent.gameObject,
          this.RateButtonText.transform.parent.gameObject,
        }
      );

    }
  }

}
