/*
 * Holds the tuning values for one AI profile: timing values, a random delay chance with its
 * bounds, two random movement probabilities, three behaviour flags, a set of jagged-array weight
 * tables, a travel-distance multiplier and a name. The constructor copies each argument into its
 * matching property, with no checks, defaults or conversions. Every property has a public setter,
 * so a profile can be changed after it is built. Anything that reads the profile sees the current
 * values, not the ones first passed in.
 */
namespace Bellalin.Common.Models.Settings {
    public sealed class AISettings {
        /// <summary>
        /// The arguments are positional and many share a type. Two swapped floats or two swapped
        /// float[][] tables still compile and are stored under each other's names, so callers must
        /// follow this order exactly.
        /// </summary>
        public AISettings(float roundStartTime, float postMoveTime, float postFireTime, float postBadMatchTime, float postGoodMatchTime, float postGoodMatchTimeForPuzzle, float postGoodBlockTimeForPuzzle, float delayChance, float minDelayTime, float maxDelayTime, float firstRandomMovementProbability, float secondaryRandomMovementProbability, bool knowsHowToSnap, bool resetWhenPuzzleImpossible, bool resetWhenPuzzleHasNoSetOfThreeOnSurface, float[][] aboveBlockDifferentWeight, float[][] secondShotPassThroughGapWeight, float[][] countdownBlockerSameColorInColumnWeight, float[][] gappedColumnWeight, float[][] sproutsWellWeightForFirstShot, float[][] sproutsNonwellWeightForNextShots, float[][] staggeredBlockLockAboveBlockSameWeight, float[][] shootThroughFloatingBlockerWeight, float[][] columnContainingOnlyOneColorWeight, float[][] repeatedColorLockColorProportionWeight, float[][] allBlocksOfOneColorAlongBottomWeight, float[][] wildcardPriorityWeight2Colors, float[][] wildcardPriorityWeight3Colors, float[][] wildcardPriorityWeight4Colors, float[][] rowShiftingRowPriorityWeight, float[][] staggeredBlockLockMajorityBlockWeight, float[][] numberOfColorGapsWeight, float[][] colorCumulativeDifferentialWeight, float[][] shotBlockerColumnAvoidenceWeight, float shipTravelDistanceReductionMultiplier, string name) {
            // Each assignment stores the argument unchanged. Zero, negative or NaN values are
            // kept, and the order of the assignments has no effect.
            RoundStartTime = roundStartTime;
            PostMoveTime = postMoveTime;
            PostFireTime = postFireTime;
            PostBadMatchTime = postBadMatchTime;
            PostGoodMatchTime = postGoodMatchTime;
            PostGoodMatchTimeForPuzzle = postGoodMatchTimeForPuzzle;
            PostGoodBlockTimeForPuzzle = postGoodBlockTimeForPuzzle;
            // DelayChance, MinDelayTime and MaxDelayTime are stored unchecked. Nothing here keeps
            // MinDelayTime at or below MaxDelayTime, or keeps DelayChance within 0 to 1.
            DelayChance = delayChance;
            MinDelayTime = minDelayTime;
            MaxDelayTime = maxDelayTime;
            // The two movement probabilities are not clamped either, and neither one is derived
            // from the other.
            FirstRandomMovementProbability = firstRandomMovementProbability;
            SecondaryRandomMovementProbability = secondaryRandomMovementProbability;
            KnowsHowToSnap = knowsHowToSnap;
            ResetWhenPuzzleImpossible = resetWhenPuzzleImpossible;
            ResetWhenPuzzleHasNoSetOfThreeOnSurface = resetWhenPuzzleHasNoSetOfThreeOnSurface;
            // Only the array references are stored; the tables are not copied. Later writes to the
            // caller's arrays, inner rows included, show up here. Null, empty or ragged tables are
            // kept exactly as given.
            AboveBlockDifferentWeight = aboveBlockDifferentWeight;
            SecondShotPassThroughGapWeight = secondShotPassThroughGapWeight;
            CountdownBlockerSameColorInColumnWeight = countdownBlockerSameColorInColumnWeight;
            GappedColumnWeight = gappedColumnWeight;
            SproutsWellWeightForFirstShot = sproutsWellWeightForFirstShot;
            SproutsNonwellWeightForNextShots = sproutsNonwellWeightForNextShots;
            StaggeredBlockLockAboveBlockSameWeight = staggeredBlockLockAboveBlockSameWeight;
            ShootThroughFloatingBlockerWeight = shootThroughFloatingBlockerWeight;
            ColumnContainingOnlyOneColorWeight = columnContainingOnlyOneColorWeight;
            RepeatedColorLockColorProportionWeight = repeatedColorLockColorProportionWeight;
            AllBlocksOfOneColorAlongBottomWeight = allBlocksOfOneColorAlongBottomWeight;
            WildcardPriorityWeight2Colors = wildcardPriorityWeight2Colors;
            WildcardPriorityWeight3Colors = wildcardPriorityWeight3Colors;
            WildcardPriorityWeight4Colors = wildcardPriorityWeight4Colors;
            RowShiftingRowPriorityWeight = rowShiftingRowPriorityWeight;
            StaggeredBlockLockMajorityBlockWeight = staggeredBlockLockMajorityBlockWeight;
            NumberOfColorGapsWeight = numberOfColorGapsWeight;
            ColorCumulativeDifferentialWeight = colorCumulativeDifferentialWeight;
            ShotBlockerColumnAvoidenceWeight = shotBlockerColumnAvoidenceWeight;
            ShipTravelDistanceReductionMultiplier = shipTravelDistanceReductionMultiplier;
            // Name is stored as given and may be null or empty.
            Name = name;
        }

        /// <summary>
        /// These timing values are plain floats. This class fixes no unit for them and does not
        /// relate one to another.
        /// </summary>
        public float RoundStartTime { get; set; }
        public float PostMoveTime { get; set; }
        public float PostFireTime { get; set; }
        public float PostBadMatchTime { get; set; }
        public float PostGoodMatchTime { get; set; }
        public float PostGoodMatchTimeForPuzzle { get; set; }
        public float PostGoodBlockTimeForPuzzle { get; set; }
        public float DelayChance { get; set; }
        public float MinDelayTime { get; set; }
        public float MaxDelayTime { get; set; }
        public float FirstRandomMovementProbability { get; set; }
        public float SecondaryRandomMovementProbability { get; set; }
        public bool KnowsHowToSnap { get; set; }
        public bool ResetWhenPuzzleImpossible { get; set; }
        public bool ResetWhenPuzzleHasNoSetOfThreeOnSurface { get; set; }
        /// <summary>
        /// A setter replaces a whole table. Writing an element through the getter, as in
        /// Table[i][j] = w, edits the shared array in place and affects every holder of that
        /// reference.
        /// </summary>
        public float[][] AboveBlockDifferentWeight { get; set; }
        public float[][] SecondShotPassThroughGapWeight { get; set; }
        public float[][] CountdownBlockerSameColorInColumnWeight { get; set; }
        public float[][] GappedColumnWeight { get; set; }
        public float[][] SproutsWellWeightForFirstShot { get; set; }
        public float[][] SproutsNonwellWeightForNextShots { get; set; }
        public float[][] StaggeredBlockLockAboveBlockSameWeight { get; set; }
        public float[][] ShootThroughFloatingBlockerWeight { get; set; }
        public float[][] ColumnContainingOnlyOneColorWeight { get; set; }
        public float[][] RepeatedColorLockColorProportionWeight { get; set; }
        public float[][] AllBlocksOfOneColorAlongBottomWeight { get; set; }
        public float[][] WildcardPriorityWeight2Colors { get; set; }
        public float[][] WildcardPriorityWeight3Colors { get; set; }
        public float[][] WildcardPriorityWeight4Colors { get; set; }
        public float[][] RowShiftingRowPriorityWeight { get; set; }
        public float[][] StaggeredBlockLockMajorityBlockWeight { get; set; }
        public float[][] NumberOfColorGapsWeight { get; set; }
        public float[][] ColorCumulativeDifferentialWeight { get; set; }
        public float[][] ShotBlockerColumnAvoidenceWeight { get; set; }
        public float ShipTravelDistanceReductionMultiplier { get; set; }
        public string Name { get; set; }
    }
}
