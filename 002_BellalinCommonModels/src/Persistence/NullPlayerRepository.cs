/*
 * A player repository that stores nothing. Load and Delete do nothing. Save only calls the
 * completion callback, if one is given, synchronously and before returning, so callers that wait
 * on it continue at once.
 */
using System;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Persistence
{
    public sealed class NullPlayerRepository : IPlayerRepository
    {
        public void Save(IPlayerProfile profile, PlayerId playerId, Action onSaveCompleted, bool forceSave)
        {
            if (onSaveCompleted != null)
            {
                onSaveCompleted();
            }
        }

        public void Load(IPlayerProfile profile, PlayerId playerId)
        {
        }

        public void Delete(IPlayerProfile profile, PlayerId playerId)
        {
        }
    }
}
