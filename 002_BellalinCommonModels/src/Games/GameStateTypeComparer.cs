/*
 * Provides one shared equality comparer for GameStateType values that compares them with == and
 * hashes each by its integer value, for dictionaries and sets keyed by that type.
 */
namespace Bellalin.Common.Models.Games
{
    using System.Collections.Generic;

   
    public class GameStateTypeComparer : IEqualityComparer<GameStateType>
    {
        #region Fields

        public static readonly GameStateTypeComparer Instance = new GameStateTypeComparer();

        #endregion

        #region Methods

        public bool Equals(GameStateType x, GameStateType y)
        {
            return x == y;
        }

        public int GetHashCode(GameStateType obj)
        {
            return (int)obj;
        }

        #endregion
    }
}
