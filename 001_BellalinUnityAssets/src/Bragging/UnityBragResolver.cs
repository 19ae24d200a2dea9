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
            // Reasons with no case below return an empty string.
            String retval = String.Empty;
            
            switch (info.BragReason)
            {
                case BragReason.PostArcadeLobby:
                    StringId scoreboardType = Scoreboard.ScoreboardIdToTitle(info.ScoreboardId, ScoreboardType.Me);
                    StringId scoreboardModifierType = Scoreboard.ScoreboardIdAndModifierToSubtitle(info.ScoreboardId);
                    // Without a mode label the one-argument format is used; GenerateDescription
                    // makes the same check, and both must agree so the heading and text match.
                    if (scoreboardModifierType != StringId.EMPTY)
                    {
                        retval = Strings.Localize(StringId.BRAG_TITLE_2, scoreboardType, scoreboardModifierType);
                    }
                    else
                    {
                        retval = Strings.Localize(StringId.BRAG_TITLE_1, scoreboardType);
                    }
				break;
                case BragReason.QuestCompleted:
                    retval = Strings.Localize(StringId.CHALLENGES_SPEAKER);
				break;
                case BragReason.StoryLevelCompleted:
                    retval = Strings.Localize(StringId.BRAG_TITLE_4, Strings.Localize(StringId.LABEL_WORLD_NUM, GetWorldNumber(info.LevelId)));
				break;
            }
            
            return retval;
        }

        public String GenerateDescription(BragInfo info)
        {
            // Reasons with no case below return an empty string.
            String retval = String.Empty;

            switch (info.BragReason)
            {
                case BragReason.PostArcadeLobby:
                    StringId scoreboardType = Scoreboard.ScoreboardIdToTitle(info.ScoreboardId, ScoreboardType.Me);
                    StringId scoreboardModifierType = Scoreboard.ScoreboardIdAndModifierToSubtitle(info.ScoreboardId);
                    if (scoreboardModifierType != StringId.EMPTY)
                    {
                        retval = Strings.Localize(StringId.BRAG_SUBTITLE_2, info.Score, scoreboardType, scoreboardModifierType);
                    }
                    else
                    {
                        retval = Strings.Localize(StringId.BRAG_SUBTITLE_1, info.Score, scoreboardType);
                    }
				break;
                case BragReason.QuestCompleted:
					retval = Strings.Localize(StringId.BRAG_SUBTITLE_3, StringId.CHALLENGES_SPEAKER, Strings.Localize(info.Challenge));
				break;
                case BragReason.StoryLevelCompleted:
					retval = Strings.Localize(StringId.BRAG_SUBTITLE_4, GetWorldAndLevelIdentifier(info.LevelId));
				break;
            }
            
            
            return retval;
        }

        private String GetWorldAndLevelIdentifier(int levelId)
        {
            // With levelId 305, the label gets world 3 and level 6.
            return Strings.Localize(StringId.LABEL_WORLD_AND_LEVEL, GetWorldNumber(levelId), GetLevelNumber(levelId));
        }

        private int GetWorldNumber(int levelId)
        {
            // Everything above the last two digits is the world number, so 305 gives world 3 and
            // ids 300 to 399 all share it.
            return levelId / 100;
        }

        private int GetLevelNumber(int levelId)
        {
            // The last two digits are the level within the world, stored zero-based and shown
            // one-based, so 305 gives level 6.
            return levelId % 100 + 1;
        }
    }
}
