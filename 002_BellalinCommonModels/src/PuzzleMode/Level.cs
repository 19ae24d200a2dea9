/*
 * Describes one level on a world map: its id, grid column and row (also kept as a Position
 * vector), type, detail index, optional id overrides and cutscenes. Cutscenes are built lazily
 * from their definitions on first read and then cached. TimesSquashed and IsPendingHop are mutable
 * state that the hop animation sets and resets.
 */
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class Level
    {
        public const int PracticePuzzleLevelIndex = World.PracticePuzzleLevelIndex;

        public const int NumberOfLevels = World.LevelsPerWorld;

        /// <summary>
        /// A level's id is IdToWorldOffset * (world index + 1) + its index in the world.
        /// </summary>
        public const int IdToWorldOffset = 100;

        readonly CutsceneDefinition[] cutsceneFactories;

        Cutscene[] cutscenes;

        /// <summary>
        /// Passes -1 for both overrides, the value that means no override.
        /// </summary>
        public Level(int id, int column, int row, LevelType levelType, int detailIndex, params CutsceneDefinition[] cutscenes)
            : this(id, -1, -1, column, row, levelType, detailIndex, cutscenes)
        {
        }

        public Level(int id, int puzzleIdOverride, int levelIdOverride, int column, int row, LevelType levelType, int detailIndex, params CutsceneDefinition[] cutscenes)
        {
            Row = row;
            Column = column;
            Id = id;
            PuzzleIdOverride = puzzleIdOverride;
            LevelIdOverride = levelIdOverride;
            // Position mirrors Column and Row as a vector, in grid units.
            Position = new Vector2(column, row);
            LevelType = levelType;
            this.cutsceneFactories = cutscenes;
            this.DetailIndex = detailIndex;
        }

        public int Id { get; private set; }

        public int Column { get; private set; }

        public int Row { get; private set; }

        public int DetailIndex { get; private set; }

        public Vector2 Position { get; private set; }

        public LevelType LevelType { get; private set; }

        public int PuzzleIdOverride { get; private set; }

        public int LevelIdOverride { get; private set; }

        /// <summary>
        /// -1 means no override, so Id is used. For example, Id 203 with override 150 yields 150,
        /// and with -1 yields 203.
        /// </summary>
        public int LevelIdWithOverride
        {
            get
            {
                if (LevelIdOverride == -1)
                    return Id;
                return LevelIdOverride;
            }
        }

        public int TimesSquashed { get; set; }

        public bool IsPendingHop { get; set; }

        /// <summary>
        /// Built on first access by calling Create on each definition. Later reads return the same
        /// array and instances. A level made with no definitions gets an empty array.
        /// </summary>
        public Cutscene[] Cutscenes
        {
            get
            {
                if (cutscenes == null)
                {
                    cutscenes = new Cutscene[cutsceneFactories.Length];
                    for (int i = 0; i < cutsceneFactories.Length; i++)
                        cutscenes[i] = cutsceneFactories[i].Create();
                }

                return cutscenes;
            }
        }
    }
}
