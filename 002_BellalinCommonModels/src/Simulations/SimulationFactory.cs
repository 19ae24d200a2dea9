/*
 * Builds one player's simulation. It chooses a sound player, creates a BoardPieceFactory and a
 * Board, sets the player's slot and avatar selector, and wraps them with a new Collider in a
 * Simulation. In multiplayer, sounds go through a SourcedSoundPlayer tagged with the slot's
 * source. In single player, the shared sound player is used directly.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Simulations {
    public sealed class SimulationFactory : ISimulationFactory {
        public SimulationFactory(ISoundPlayer soundPlayer, 
        ISettings settings, IPuzzleModeFactory puzzleModeFactory) {
            this.soundPlayer = soundPlayer;
            this.settings = settings;
            this.puzzleModeFactory = puzzleModeFactory;
        }

        public ISimulation Create(IPlayer player, float x,
            float? animateEnter, bool delayedEnter, int slot, bool isThumbnail, int thumbnailSlot) {
            ISoundPlayer soundPlayerToUse = soundPlayer;
            // SlotToSource is reached only in multiplayer. A slot outside 0 to 3 therefore throws
            // ArgumentException there, but passes in single player.
            if (settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer) {
                soundPlayerToUse = new SourcedSoundPlayer(soundPlayer, SlotToSource(slot));
            }
            var factory = new BoardPieceFactory(player, player.RandomHelperFactory, soundPlayerToUse, settings, new BlockTypeGenerator());
            // These player fields are set before the Board and the Simulation are constructed with
            // this player.
            player.Slot = slot;
            player.AvatarSelector = settings.MatchModeSettings.AvatarSelector;
            // The board receives a character index that the avatar selector derives from the
            // player's CharacterIndex and slot.
            var board = new Board(settings, player, factory, 
                puzzleModeFactory, settings.MatchModeSettings.AvatarSelector.GetCharacterIndex(player.CharacterIndex, slot),
                settings.MatchModeSettings.ShakeWhenAlmostFull, delayedEnter);
            // The board and the simulation both get the slot-tagged player.
            board.SoundPlayer = soundPlayerToUse;
            // The same sound player goes to the board and to the Simulation, so in multiplayer
            // both are tagged with one source.
            return new Simulation(soundPlayerToUse, settings, board, new Collisions.Collider(), player, animateEnter,
                delayedEnter, slot, isThumbnail, thumbnailSlot);
        }

        private SoundSource SlotToSource(int slot) {
            switch (slot) {
                case 0: return SoundSource.Board1;
                case 1: return SoundSource.Board2;
                case 2: return SoundSource.Board3;
                case 3: return SoundSource.Board4;
                default: throw new ArgumentException();
            }
        }

        private readonly ISoundPlayer soundPlayer;
        private readonly ISettings settings;
        private readonly IPuzzleModeFactory puzzleModeFactory;
    }
}
