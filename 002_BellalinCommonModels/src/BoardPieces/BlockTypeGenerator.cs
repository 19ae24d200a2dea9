/*
 * Picks a random block type from the front of a fixed list. The pool starts with three types,
 * widens by one under Elimination rubber banding and grows as rows are added. It is then capped by
 * the list length and by the mode's maximum colour.
 */
using System;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.BoardPieces
{
	internal class BlockTypeGenerator : IBlockTypeGenerator
	{
		/// <summary>
		/// Order matters: only a prefix of this list can be drawn.
		/// </summary>
		private BlockType[] allBlockTypes = new BlockType[]
			{
				BlockType.Red,
				BlockType.Yellow,
				BlockType.Blue,
				BlockType.Green,
				BlockType.Purple,
				BlockType.Gray,
				BlockType.Wildcard,
				BlockType.ShotBlocker,
				BlockType.FloatingBlockerEven,
				BlockType.FloatingBlockerOdd,
				BlockType.FloatingBlockerCountdown
			};

		public BlockType GetNextBlockType(ISettings settings, System.Random random, int rowsAdded, RubberBandingType rubberBanding)
		{
			int max = 3;
			if (settings.MatchModeSettings.ModeType == ModeType.Elimination)
			{
				switch (rubberBanding)
				{
					case RubberBandingType.ExtraBlocksFactor1:
					case RubberBandingType.ExtraBlocksFactor2:
					case RubberBandingType.ExtraBlocksFactor3:
					case RubberBandingType.ExtraBlocksFactor4:
					case RubberBandingType.ExtraBlocksFactor5:
						max++;
						break;
					default:
						break;
				}

			}
			// Example: with rowsAdded 2, 6 starting rows and 10 rows before the first new colour,
			// the amount is -2, so no colour is added yet.
			int amount = rowsAdded + settings.MatchModeSettings.StartingNumberOfRows - settings.MatchModeSettings.RowsAddedBeforeFirstNewColor;
			if (amount > 0)
			{
				// Compute the number of colors added solely based on the number of added rows.
				// Rounded up: e.g. amount 1 with 5 rows between colours already adds one colour.
				max += (int)Math.Ceiling(amount / (float)settings.BoardPieceFactorySettings.RowsAddedBetweenNewColors);
			}
			max = Math.Min(max, allBlockTypes.Length - 1);
			max = Math.Min(max, (int)settings.MatchModeSettings.MaximumColorToAdd + 1);
			// Next(max) draws an index from 0 to max - 1.
			return allBlockTypes[random.Next(max)];
		}
	}
}
