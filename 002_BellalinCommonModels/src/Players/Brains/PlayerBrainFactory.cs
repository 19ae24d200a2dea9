/*
 * Chooses a brain for each player by type. Empty or closed seats get a NullBrain, local and
 * network seats get a LocalBrain that shares one input manager, and robot players get an AI brain
 * whose kind depends on puzzle mode. One random helper factory is made per factory and shared by
 * every AI brain it creates.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Players.Brains
{
    public sealed class PlayerBrainFactory
    {
        private readonly IInputManager inputManager;
        private readonly IRandomHelperFactory randomHelperFactory;
        private readonly ISettings settings;

        public PlayerBrainFactory(IInputManager inputManager, ISettings settings)
        {
            this.inputManager = inputManager;
            this.randomHelperFactory = new RandomHelperFactory();
            this.settings = settings;
        }

        public IPlayerBrain CreateBrain(IPlayer player, bool isPuzzleMode)
        {
            switch (player.PlayerType)
            {
                case PlayerType.None:
                case PlayerType.Closed:
                    return new NullBrain();          
                case PlayerType.Local:
                case PlayerType.Network:
                    return new LocalBrain(player, inputManager, settings.LocalPlayerSettings);
                default:
                    if (player.IsRobot)
                    {
                        if (isPuzzleMode)
                        {
                            // AI settings are indexed by the player type's numeric value, so the
                            // AISettings collection needs an entry at that index for each robot
                            // type.
                            return new AIPuzzlerBrain(
                                                        settings.AISettings[(int)player.PlayerType],
                                                        settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings,
                                                        settings.MatchModeSettings.PuzzleAIWeightMultiplier,
                                                        randomHelperFactory,
                                                        player);
                        }
                        else
                        {
                            return new AIPathingBrain(settings.AISettings[(int)player.PlayerType], randomHelperFactory, player);
                        }
                    }
                    break;
            }

            // Any type outside the listed cases that is not a robot falls through to here and
            // throws.
            throw new ArgumentOutOfRangeException("Brain");
        }
    }
}
