/*
 * UnlockableInfo pairs a level id with one reward. Each constructor sets LevelId and exactly one
 * nullable field, and the readonly fields make the value fixed once built.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Persistence
{
    public struct UnlockableInfo
    {
        public readonly int LevelId;
        /// <summary>
        /// A null field means that kind of reward is not granted; callers check which field has a
        /// value.
        /// </summary>
        public readonly AvatarType?  AvatarType;
	    public readonly ConfigurationModifier? ConfigurationModifier;
        public readonly int?    SkipTokens;
        public readonly bool?   ConcurrentModifiers;

        /// <summary>
        /// The this() call zero-initializes every field first, so the nullable fields this
        /// constructor does not set end up null.
        /// </summary>
        public UnlockableInfo(int levelId, AvatarType avatarType) : this()
	    {
		    LevelId = levelId;
		    AvatarType = avatarType;
	    }

        public UnlockableInfo(int levelId, ConfigurationModifier configurationModifier) : this()
        {
            LevelId = levelId;
            ConfigurationModifier = configurationModifier;
        }

	    public UnlockableInfo(int levelId, int skipTokens) : this()
	    {
		    LevelId = levelId;
		    SkipTokens = skipTokens;
	    }

        public UnlockableInfo(int levelId, bool concurrentModifiers) : this()
	    {
		    LevelId = levelId;
		    ConcurrentModifiers = concurrentModifiers;
	    }
    }
}
