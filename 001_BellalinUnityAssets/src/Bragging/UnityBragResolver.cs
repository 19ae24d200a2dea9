/*
 * Turns a BragInfo into a localized title and description for bragging about an arcade score, a
 * completed quest or a completed story level. Both public methods switch on the brag reason and
 * pick a localized string template. They fill it with scoreboard names, the score, the challenge
 * text or world and level numbers. Story levels share one encoding: the hundreds part of the level
 * id is the world, and the remainder, shifted by one, is the level within it. Any other reason
 * yields an empty string.
 */
using System;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Bragging;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Resources;

namespace Bellalin.Unity.Assets.Bragging
{
    public class UnityBragResolver : IBragResolver
    {
        public UnityBragResolver()
        {
        }

        public String GenerateTitle(BragInfo info)
        {
            String retval = String.Empty;
            
            switch (info.BragReason)
            {
                case BragReason.PostArcadeLobby:
                    StringId scoreboardType = Scoreboard.ScoreboardIdToTitle(info.ScoreboardId, ScoreboardType.Me);
                    StringId scoreboardModifierType = Scoreboard.ScoreboardIdAndModifierToSubtitle(info.ScoreboardId);
                    // An arcade board with a modifier gets the longer template that also names the
                    // modifier; StringId.Null marks a board without one.
                    if (scoreboardModifierType != StringId.Null)
                    {
                        retval = Strings.Localize(StringId.ArcadeWithModifiersBragTitle, scoreboardType, scoreboardModifierType);
                    }
                    else
                    {
                        retval = Strings.Localize(StringId.ArcadeBragTitle, scoreboardType);
                    }
				break;
                case BragReason.QuestCompleted:
                    retval = Strings.Localize(StringId.QuestComplete);
				break;
                case BragReason.StoryLevelCompleted:
                    retval = Strings.Localize(StringId.StoryBragTitle, Strings.Localize(StringId.WorldName, GetWorldNumber(info.LevelId)));
				break;
            }
            
            return retval;
        }

        /// <summary>
        /// Follows GenerateTitle case for case, adding the score to arcade descriptions and the
        /// challenge text to quest descriptions.
        /// </summary>
        public String GenerateDescription(BragInfo info)
        {
            String retval = String.Empty;

            switch (info.BragReason)
            {
                case BragReason.PostArcadeLobby:
                    StringId scoreboardType = Scoreboard.ScoreboardIdToTitle(info.ScoreboardId, ScoreboardType.Me);
                    StringId scoreboardModifierType = Scoreboard.ScoreboardIdAndModifierToSubtitle(info.ScoreboardId);
                    if (scoreboardModifierType != StringId.Null)
                    {
                        retval = Strings.Localize(StringId.ArcadeWithModifiersBragDescription, info.Score, scoreboardType, scoreboardModifierType);
                    }
                    else
                    {
                        retval = Strings.Localize(StringId.ArcadeBragDescription, info.Score, scoreboardType);
                    }
				break;
                case BragReason.QuestCompleted:
					retval = Strings.Localize(StringId.QuestBragDescription, StringId.QuestComplete, Strings.Localize(info.Challenge));
				break;
                case BragReason.StoryLevelCompleted:
					retval = Strings.Localize(StringId.StoryBragDescription, GetWorldAndLevelIdentifier(info.LevelId));
				break;
            }
            
            
            return retval;
        }

        private String GetWorldAndLevelIdentifier(int levelId)
        {
            // Fills the overworld level template with both halves of the level id, for example
            // world 3 and level 6 for id 305.
            return Strings.Localize(StringId.OverworldLevel, GetWorldNumber(levelId), GetLevelNumber(levelId));
        }

        private int GetWorldNumber(int levelId)
        {
            // Integer division keeps only the hundreds, so level id 305 gives world 3.
            return levelId / 100;
        }

        private int GetLevelNumber(int levelId)
        {
            // The remainder is zero-based, so 305 gives 5 + 1 = level 6, and ids 300 to 399 map to
            // levels 1 to 100 of world 3.
            return levelId % 100 + 1;
        }
    }
}
