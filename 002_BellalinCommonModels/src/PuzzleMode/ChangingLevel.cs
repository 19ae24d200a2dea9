/*
 * Steps the overworld's current level toward a target level and, once it is reached, optionally
 * moves to the next or previous world. Enter changes the level once. When that move touches a
 * boss-battle level, Enter queues a MakingSpace on each boss avatar of that level. Refresh checks
 * whether the target has been reached and re-runs Enter if not, so each Refresh drives one more
 * level change. Update does nothing.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode.Worlds;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class ChangingLevel : IOverworldState
    {
        readonly Bellalin.Common.Models.Games.States.Overworld overworld;
        readonly int targetLevel;
        readonly bool moveToNextWorld;
        readonly bool moveToPreviousWorld;
        readonly int targetWorld;
        public ChangingLevel(Bellalin.Common.Models.Games.States.Overworld overworld, int targetLevel, bool moveToNextWorld, bool moveToPreviousWorld, int targetWorld)
        {
            this.overworld = overworld;
            this.targetLevel = targetLevel;
            this.moveToNextWorld = moveToNextWorld;
            this.moveToPreviousWorld = moveToPreviousWorld;
            this.targetWorld = targetWorld;
        }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public OverworldState Id { get { return OverworldState.ChangingLevel; } }

        public void GCFlush()
        {
        }

        public void Enter()
        {
            // A target of 99 is passed to ChangeLevel as goingWrap and is never treated as a
            // forward move.
            bool goingWrap = targetLevel == 99;
            // Forward when the target lies above the current level, for example current 2 and
            // target 5.
            bool natural = !goingWrap && targetLevel > overworld.CurrentLevel;

            overworld.ShouldHighlightLevel = true;
            overworld.ChangeLevel(natural, goingWrap);

            // CurrentLevel is read after ChangeLevel, so this tests the level just arrived at. Its
            // bosses move out to their layout slots.
            if (natural && overworld.SelectedWorld.Levels[overworld.CurrentLevel].LevelType == LevelType.BossBattle)
            {
                // Counted once before the loop so every boss on that level lays itself out for the
                // same total.
                int numberOfBosses = MakingSpace.GetNumberOfBossAvatarsAtLevelIndex(overworld.Avatars, overworld.CurrentLevel);
                for (int i = 0; i < overworld.Avatars.Count; i++)
                {
                    if (!overworld.Avatars[i].IsPlayer && overworld.Avatars[i].BossLevelIndex == overworld.CurrentLevel)
                    {
                        OverworldAvatar boss = overworld.Avatars[i];
                        // The orientation comes from the boss-battle settings of the boss's own
                        // level index.
                        boss.Enqueue(new MakingSpace(boss, numberOfBosses, ((BossBattleSettings)overworld.SelectedWorld.LevelSpecificMatchModeSettings[overworld.Avatars[i].BossLevelIndex]).BossOrientation));
                    }
                }
            }
            else if (!natural && overworld.CurrentLevel + 1 < overworld.SelectedWorld.Levels.Length &&
                overworld.SelectedWorld.Levels[overworld.CurrentLevel + 1].LevelType == LevelType.BossBattle)
            {
                // Moving back with a boss battle on the next level up. The bounds check above
                // keeps Levels[CurrentLevel + 1] in range. The MakingSpace is built reversed so
                // those bosses return to their start slots.
                int numberOfBosses = MakingSpace.GetNumberOfBossAvatarsAtLevelIndex(overworld.Avatars, overworld.CurrentLevel + 1);
                for (int i = 0; i < overworld.Avatars.Count; i++)
                {
                    if (!overworld.Avatars[i].IsPlayer && overworld.Avatars[i].BossLevelIndex == overworld.CurrentLevel + 1)
                    {
                        OverworldAvatar boss = overworld.Avatars[i];
                        boss.Enqueue(new MakingSpace(boss, numberOfBosses, ((BossBattleSettings)overworld.SelectedWorld.LevelSpecificMatchModeSettings[overworld.Avatars[i].BossLevelIndex]).BossOrientation, true));
                    }
                }
            }
        }

        public void Refresh()
        {
            // Done when the target is reached, or when it lies at or past the number of levels.
            // Out-of-range targets stop here instead of stepping further.
            IsComplete = targetLevel == overworld.CurrentLevel || targetLevel >= overworld.SelectedWorld.Levels.Length;

            if (!IsComplete)
            {
                Enter();
                return;
            }

            // World moves run only after the level target is reached. If neither flag is set, this
            // only marks completion.
            ChangeWorld();
        }

        public void Update(ref float elapsedTime)
        {
        }

        void ChangeWorld()
        {
            if (moveToNextWorld)
            {
                overworld.MoveToNextWorld(targetWorld);
            }
            else if (moveToPreviousWorld)
            {
                overworld.MoveToPreviousWorld(targetWorld);
            }

            IsComplete = true;
        }
    }
}
