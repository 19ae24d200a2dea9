/*
 * Pause popup view that keeps its data context as the Pausing state and builds command labels from
 * localized text, inserting the localized match mode name into the Paused heading.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Sounds;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class PausingView : PopupMenu
    {
        private Common.Models.Games.States.Pausing pausing;

        public PausingView() : base()
        {
            
        }

        protected override void OnInitialize()
        {
            // The cast throws if the bound state is not Pausing; the field is set before base
            // initialization, so it is ready for GetLabelFor from then on.
            pausing = (Pausing)this.DataContext;
            base.OnInitialize();
        }

        protected override string GetLabelFor(ICommand command)
        {
            switch (command.Id)
            {
                case Bellalin.Common.Models.Resources.StringId.Paused:
                    return string.Format(Strings.Localize(command.Id), Strings.Localize(pausing.MatchModeName));
            }

            return Strings.Localize(command.Id);
        }
    }
}
