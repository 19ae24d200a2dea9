/*
 * A blank, non-touch screen shown while sign-in is in progress. OnGotSigninCallback raises a flag
 * from outside. The next OnUpdate clears that flag and navigates back. Until then every input is
 * reported as unhandled.
 */
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Games.States
{
    public class SigningIn : GameStateBase
    {
        #region Constructor
        public SigningIn() : base(GameStateType.SigningIn)
        {
            GotSigninCallback = false;
        }
        #endregion

        public bool GotSigninCallback { get; private set; }

        #region GameState Override
        public override BackgroundType? BackgroundType
        {
            get    { return null; }
        }

        public override ForegroundType? ForegroundType
        {
            get    { return Games.ForegroundType.None; }
        }

        public override bool IsTouch
        {
            get { return false; }
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
        }

        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            if (GotSigninCallback)
            {
                // The flag is cleared before leaving so the state does not navigate back again on
                // a later update.
                this.GotSigninCallback = false;
                NavigateBack();
            }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            return false;
        }
        #endregion
        #region Platform stuff
        /// <summary>
        /// Only sets the flag; navigation waits for the next OnUpdate, so the state change happens
        /// on the update path.
        /// </summary>
        public void OnGotSigninCallback()
        {
            GotSigninCallback = true;
        }
        #endregion
    }
}
