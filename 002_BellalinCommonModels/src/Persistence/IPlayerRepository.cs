/*
 * Saves, loads and deletes a profile's data for a player id. Save reports completion through a
 * callback and also takes a forceSave flag.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using System;

namespace Bellalin.Common.Models.Persistence
{
    public interface IPlayerRepository
    {
        void Save(IPlayerProfile profile, PlayerId playerId, Action onSaveCompleted, bool forceSave);

        void Load(IPlayerProfile profile, PlayerId playerId);

        void Delete(IPlayerProfile profile, PlayerId playerId);
    }
}
