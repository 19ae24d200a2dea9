/*
 * Holds fixed-size, preallocated pools of particles, brain states, animation and simulation
 * states, search nodes and blocks, all created by Initialize from the game service settings. Each
 * GetNew method takes the next object from its pool in round-robin order and calls Reset on it
 * with the caller's arguments, so objects are reused rather than allocated per request. Initialize
 * must run before any getter, because every pool field starts null. Most pools do not track use,
 * so an instance comes back once its pool wraps; the block and weighted-node getters instead skip
 * entries still marked busy.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Brains.States;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Simulations.Animations;
using Bellalin.Common.Models.Simulations.Games;
using Bellalin.Common.Models.Simulations.States;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Pooling
{
    public static class PoolManager
    {
        /// <summary>
        /// Ring of instances built up front with the parameterless constructor; it hands them out
        /// in turn and never checks whether one is still in use.
        /// </summary>
        internal class Pool<T> where T : new()
        {
            private readonly T[] pool;
            private int index;

            public Pool(int size)
            {
                this.pool = new T[size];
                this.index = 0;
                for (var i = 0; i < size; i++)
                {
                    this.pool[i] = new T();
                }
            }

            /// <summary>
            /// Advances before reading, so with size 3 successive calls return slots 1, 2, 0, 1;
            /// after size calls the same object comes back and the caller's Reset overwrites it.
            /// With size 0 the index drops to 0 and pool[0] throws IndexOutOfRangeException, which
            /// is why particle getters check the disable flag first.
            /// </summary>
            public T GetNext()
            {
                this.index += 1;
                if (this.index >= this.pool.Length) { this.index = 0; }
                return this.pool[this.index];
            }
        }

        /// <summary>
        /// Ring of blocks like Pool, except that GetNext skips blocks that are alive or held by a
        /// view.
        /// </summary>
        internal class BlockPool
        {
            private readonly Block[] pool;
            private int index;

            public BlockPool(int size)
            {
                this.pool = new Block[size];
                this.index = 0;
                for (var i = 0; i < size; i++)
                {
                    this.pool[i] = new Block();
                }
            }

            /// <summary>
            /// Uses the same free test as GetNext and walks the whole array on every read.
            /// </summary>
            public int NumberOfAvailableBlocks
            {
                get
                {
                    var count = 0;
                    foreach (var block in this.pool)
                    {
                        if (!block.IsAlive && !block.IsHeldByView) { count++; }
                    }
                    return count;
                }
            }

            /// <summary>
            /// The block returned is not marked here; whether later searches skip it depends on its
            /// IsAlive and IsHeldByView flags, which this class only reads.
            /// </summary>
            public Block GetNext()
            {
                var start = this.index;
                this.index += 1;
                if (this.index >= this.pool.Length) { this.index = 0; }
                // Keeps stepping around the ring past busy blocks, starting at the slot after the
                // last one handed out.
                while((this.pool[this.index].IsAlive || this.pool[this.index].IsHeldByView))
                {
                    this.index += 1;
                    if (this.index >= this.pool.Length) { this.index = 0; }
                    // Stops once the search wraps back to where this call began, so a ring of busy
                    // blocks ends in InvalidOperationException instead of an endless loop.
                    if (this.index == start) { throw new InvalidOperationException("No blocks available in pool"); }
                }
                return this.pool[this.index];
            }
        }

        /// <summary>
        /// Particle pools; most are sized 0 when noncritical particles are disabled.
        /// </summary>
        static Pool<Sparkling> sparklingPool;
        static Pool<Flipping> flippingPool;
        static Pool<AfterImageParticle> afterImageParticlePool;
        static Pool<BoardParticle> boardParticlePool;
        static Pool<CelebrationParticle> celebrationParticlePool;
        static Pool<DustParticle> dustParticlePool;
        static Pool<Match3Particle> match3ParticlePool;
        static Pool<ColorIdentifierParticle> colorIdentifierParticlePool;
        static Pool<SequenceCountParticle> sequenceCountParticlePool;
        static Pool<ShockWaveDust> dustPool;
        static Pool<PatternCompleteParticle> patternCompleteParticlePool;
        static Pool<PatternBrokenParticle> patternBrokenParticlePool;
        static Pool<SparkleParticle> sparkleParticlePool;

        /// <summary>
        /// Brain state pools, each 1750 entries.
        /// </summary>
        static Pool<Executing> executingPool;
        static Pool<SeekAndDestroy> seekAndDestroyPool;
        static Pool<Thinking> thinkingPool;
        static Pool<WaitingForMissiles> waitingForMissilesPool;
        static Pool<WaitingForShip> waitingForShipPool;
        static Pool<WaitingForSimulation> waitingForSimulationPool;

        static Pool<Entering> enteringPool;
        static Pool<Clearing> clearingPool;

        /// <summary>
        /// Search nodes, the only typed pool whose getter skips entries flagged InUse.
        /// </summary>
        static Pool<WeightedNode> weightedNodePool;

        static BlockPool blockPool;

        /// <summary>
        /// Reports how many blocks are free right now, not the pool's total size of 615.
        /// </summary>
        public static int NumberOfBlocks { get { return blockPool.NumberOfAvailableBlocks; } }

        /// <summary>
        /// Kept so particle getters can test DisableNoncriticalParticles on each call.
        /// </summary>
        static GameServiceSettings gameServiceSettings;

        public static void Initialize(GameServiceSettings settings)
        {
            PoolManager.gameServiceSettings = settings;

            // When set, each noncritical pool gets size 0; its getter must return null before
            // reaching GetNext, which would throw on an empty pool.
            var disableNoncriticalParticles = settings.DisableNoncriticalParticles;
            PoolManager.sparklingPool = new Pool<Sparkling>(16);
            // 350 * 4 gives 1400 flipping states.
            PoolManager.flippingPool = new Pool<Flipping>(350 * 4);
            PoolManager.afterImageParticlePool = new Pool<AfterImageParticle>(disableNoncriticalParticles ? 0 : 200);
            PoolManager.boardParticlePool = new Pool<BoardParticle>(disableNoncriticalParticles ? 0 : 200);
            PoolManager.celebrationParticlePool = new Pool<CelebrationParticle>(disableNoncriticalParticles ? 0 : 200);
            PoolManager.dustParticlePool = new Pool<DustParticle>(disableNoncriticalParticles ? 0 : 200);
            PoolManager.match3ParticlePool = new Pool<Match3Particle>(disableNoncriticalParticles ? 0 : 60);
            // Sized 60 whether or not noncritical particles are disabled, and its getter has no
            // flag check, so it always returns a particle.
            PoolManager.colorIdentifierParticlePool = new Pool<ColorIdentifierParticle>(60);
            PoolManager.sequenceCountParticlePool = new Pool<SequenceCountParticle>(disableNoncriticalParticles ? 0 : 30);
            // Allocated at 400 even when particles are disabled, although both getters using it
            // return null in that case.
            PoolManager.dustPool = new Pool<ShockWaveDust>(400);
            PoolManager.patternCompleteParticlePool = new Pool<PatternCompleteParticle>(disableNoncriticalParticles ? 0 : 50);
            PoolManager.patternBrokenParticlePool = new Pool<PatternBrokenParticle>(disableNoncriticalParticles ? 0 : 50);
            PoolManager.sparkleParticlePool = new Pool<SparkleParticle>(disableNoncriticalParticles ? 0 : 200);

            PoolManager.executingPool = new Pool<Executing>(1750);
            PoolManager.seekAndDestroyPool = new Pool<SeekAndDestroy>(1750);
            PoolManager.thinkingPool = new Pool<Thinking>(1750);
            PoolManager.waitingForMissilesPool = new Pool<WaitingForMissiles>(1750);
            PoolManager.waitingForShipPool = new Pool<WaitingForShip>(1750);
            PoolManager.waitingForSimulationPool = new Pool<WaitingForSimulation>(1750);

            PoolManager.enteringPool = new Pool<Entering>(20);
            PoolManager.clearingPool = new Pool<Clearing>(20);

            PoolManager.weightedNodePool = new Pool<WeightedNode>(5000);

            // 615 is the most blocks that can be alive or held by a view at once before
            // GetNewBlock throws.
            PoolManager.blockPool = new BlockPool(615);
        }
        #region BoardPieces.States

        internal static Sparkling GetNewSparkling(IBlock block,
        int order, ISoundPlayer soundPlayer, bool isFinalShot)
        {
            // State getters set SkipFlush to true after Reset, so that value holds whatever Reset
            // assigns.
            var result = PoolManager.sparklingPool.GetNext();
            result.Reset(block, order, soundPlayer, isFinalShot);
            result.SkipFlush = true;
            return result;
        }

        internal static Flipping GetNewFlipping(Block block, bool isHiding)
        {
            var result = PoolManager.flippingPool.GetNext();
            result.Reset(block, isHiding);
            result.SkipFlush = true;
            return result;
        }

        internal static AfterImageParticle GetNewAfterImageParticle(UInt32 id, int characterIndex, float x, float y, float z, float rotationZ, float startingTransparency)
        {
            // Returns null when noncritical particles are disabled, so callers must handle null.
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.afterImageParticlePool.GetNext();
            result.Reset(id, characterIndex, x, y, z, rotationZ, startingTransparency);
            return result;
        }

        /// <summary>
        /// Shares the 200-entry after-image ring with character after-images, so both kinds
        /// displace each other in rotation.
        /// </summary>
        internal static AfterImageParticle GetNewBlockAfterImageParticle(UInt32 id, BlockType blockType, float x, float y, float z, float rotationZ)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.afterImageParticlePool.GetNext();
            // A character index of -1 and a fixed starting transparency of 0.5 mark this as a
            // block image rather than a character image.
            result.Reset(id, -1, x, y, z, rotationZ, 0.5f);
            result.BlockType = blockType;
            return result;
        }

        #endregion

        #region Boards

        internal static BoardParticle GetNewBoardParticle(UInt32 id, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, byte colorMask,
            float scale, float opacityMultiplier)
        {
            // Same null-when-disabled rule as the other noncritical particles.
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.boardParticlePool.GetNext();
            result.Reset(id, x, y, z, vx, vy, vz, rotation, rotationalVelocity, colorMask, scale, opacityMultiplier);
            return result;
        }

        #endregion

        #region Simulations

        /// <summary>
        /// The pool is size 0 when DisableNoncriticalParticles is set, so this getter returns null
        /// in that case.
        /// </summary>
        internal static CelebrationParticle GetNewCelebrationParticle(UInt32 id, byte colorMask, float x, float y)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.celebrationParticlePool.GetNext();
            result.Reset(id, colorMask, x, y);
            return result;
        }

        #endregion

        #region Boards

        internal static DustParticle GetNewDustParticle(UInt32 id, float x, float y, bool fireLeft)
        {
            // Null when disabled; otherwise the 200-entry dust ring is reused in turn.
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.dustParticlePool.GetNext();
            result.Reset(id, x, y, fireLeft);
            return result;
        }
        #endregion

        #region Simulations

        internal static Match3Particle GetNewMatch3Particle(UInt32 id, byte colorMask, float x, float y, StringId text, Int32 value)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.match3ParticlePool.GetNext();
            result.Reset(id, colorMask, x, y, text, value);
            return result;
        }

        /// <summary>
        /// Never returns null: the pool is always allocated and no flag is checked.
        /// </summary>
        internal static ColorIdentifierParticle GetNewColorIdentifierParticle(UInt32 id, byte colorMask, float x, float y, StringId text)
        {
            var result = PoolManager.colorIdentifierParticlePool.GetNext();
            result.Reset(id, colorMask, x, y, text);
            return result;
        }

        internal static SequenceCountParticle GetNewSequenceCountParticle(UInt32 id, byte colorMask, float x, float y, StringId text)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.sequenceCountParticlePool.GetNext();
            result.Reset(id, colorMask, x, y, text);
            return result;
        }

        #endregion

        #region Boards

        /// <summary>
        /// Shock-wave and poof dust share one 400-entry ring and are told apart only by the
        /// ParticleType passed to Reset.
        /// </summary>
        internal static ShockWaveDust GetNewShockWaveDust(UInt32 id, ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, Boolean isFront)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.dustPool.GetNext();
            result.Reset(id, ParticleType.ShockWaveDust, shockWaveSettings,
                x, y, z, vx, vy, vz, rotation, rotationalVelocity, isFront);
            return result;
        }

        /// <summary>
        /// Same ring and null rule as GetNewShockWaveDust, reset with ParticleType.Poof.
        /// </summary>
        internal static ShockWaveDust GetNewPoofDust(UInt32 id, ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, Boolean isFront)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.dustPool.GetNext();
            result.Reset(id, ParticleType.Poof, shockWaveSettings,
               x, y, z, vx, vy, vz, rotation, rotationalVelocity, isFront);
            return result;
        }

        #endregion

        #region Simulations

        /// <summary>
        /// Pattern-complete and pattern-broken particles have separate 50-entry rings, so one kind
        /// cannot displace the other.
        /// </summary>
        internal static PatternCompleteParticle GetNewPatternCompleteParticle(UInt32 id, float x, float y)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.patternCompleteParticlePool.GetNext();
            result.Reset(id, x, y);
            return result;
        }

        internal static PatternBrokenParticle GetNewPatternBrokenParticle(UInt32 id, float x, float y)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.patternBrokenParticlePool.GetNext();
            result.Reset(id, x, y);
            return result;
        }

        /// <summary>
        /// Null when disabled; otherwise reset with the given position and theta from the 200-entry
        /// ring.
        /// </summary>
        internal static SparkleParticle GetNewSparkleParticle(UInt32 id, float x, float y, float theta)
        {
            if (PoolManager.gameServiceSettings.DisableNoncriticalParticles) { return null; }

            var result = PoolManager.sparkleParticlePool.GetNext();
            result.Reset(id, x, y, theta);
            return result;
        }

        #endregion
        #region BrainStates

        /// <summary>
        /// Each brain state type has its own 1750-entry ring and gets SkipFlush set to true after
        /// Reset.
        /// </summary>
        internal static Executing GetNewExecuting(BasePlayerBrain brain, UInt32 tick, ActionType action, float timeToWait)
        {
            var result = PoolManager.executingPool.GetNext();
            result.Reset(brain, tick, action, timeToWait);
            result.SkipFlush = true;
            return result;
        }

        /// <summary>
        /// Forwards every argument to Reset in the same order as the parameter list.
        /// </summary>
        internal static SeekAndDestroy GetNewSeekAndDestroy(BasePlayerBrain brain, ISimulation simulation, Int32 destinationColumn, Int32 numberOfColumns, Boolean isFromNetwork, Boolean fire, Boolean fireAndMiss, Boolean fireAndWhiff, Boolean useSnapIfAvailable, UInt32 tick)
        {
            var result = PoolManager.seekAndDestroyPool.GetNext();
            result.Reset(brain, simulation, destinationColumn, numberOfColumns, isFromNetwork, fire, fireAndMiss, fireAndWhiff, useSnapIfAvailable, tick);
            result.SkipFlush = true;
            return result;
        }

        /// <summary>
        /// Needs only the total run time; no brain or simulation is attached here.
        /// </summary>
        internal static Thinking GetNewThinking(float totalRunTime)
        {
            var result = PoolManager.thinkingPool.GetNext();
            result.Reset(totalRunTime);
            result.SkipFlush = true;
            return result;
        }

        internal static WaitingForMissiles GetNewWaitingForMissiles(ISimulation simulation)
        {
            var result = PoolManager.waitingForMissilesPool.GetNext();
            result.Reset(simulation);
            result.SkipFlush = true;
            return result;
        }

        internal static WaitingForShip GetNewWaitingForShip(BasePlayerBrain brain, ISimulation simulation, UInt32 tick, ActionType action, bool waitForSimulation)
        {
            var result = PoolManager.waitingForShipPool.GetNext();
            result.Reset(brain, simulation, tick, action, waitForSimulation);
            result.SkipFlush = true;
            return result;
        }

        /// <summary>
        /// Pairs the simulation with the input constraint it should wait under.
        /// </summary>
        internal static WaitingForSimulation GetNewWaitingForSimulation(ISimulation simulation, InputConstraint inputConstraint)
        {
            var result = PoolManager.waitingForSimulationPool.GetNext();
            result.Reset(simulation, inputConstraint);
            result.SkipFlush = true;
            return result;
        }

        #endregion

        #region Animations
        /// <summary>
        /// Only 20 entering animations exist, so the 21st request reuses the first instance handed
        /// out.
        /// </summary>
        internal static Entering GetNewEntering(ISimulation simulation, float targetY, float delayTime, ISoundPlayer soundPlayer)
        {
            var result = PoolManager.enteringPool.GetNext();
            result.Reset(simulation, targetY, delayTime, soundPlayer);
            result.SkipFlush = true;
            return result;
        }
        #endregion

        #region SimulationStates
        /// <summary>
        /// Also a 20-entry ring; the board, player and stalemate data are replaced on every reuse.
        /// </summary>
        internal static Clearing GetNewClearing(Boards.IBoard board, IPlayer player, SimulationStalemate simulationStalemate, ISoundPlayer soundPlayer, Boolean clearForRespawn)
        {
            var result = PoolManager.clearingPool.GetNext();
            result.Reset(board, player, simulationStalemate, soundPlayer, clearForRespawn);
            result.SkipFlush = true;
            return result;
        }
        #endregion

        #region Players Brains

        /// <summary>
        /// Skips nodes still flagged InUse. After the 10001st draw, having examined every node in
        /// the 5000-entry ring twice, it gives up and allocates a node outside the pool, which this
        /// class never hands out again. Either node is Reset before being returned.
        /// </summary>
        internal static WeightedNode GetNewWeightedNode()
        {
            WeightedNode result;
            int failSafe = 0;
            do
            {
                result = PoolManager.weightedNodePool.GetNext();
                failSafe++;
                if (failSafe > 10000)
                {
                    result = new WeightedNode();
                    break;
                }
            } while (result.InUse);

            result.Reset();
            return result;
        }
        #endregion

        #region Board Pieces

        /// <summary>
        /// Returns the same shared instance that NumberOfBlocks and GetNewBlock use.
        /// </summary>
        internal static BlockPool GetBlockPool()
        {
            return PoolManager.blockPool;
        }

        /// <summary>
        /// Throws InvalidOperationException from BlockPool.GetNext when every block is alive or
        /// held by a view; otherwise resets a free block with all the given arguments.
        /// </summary>
        internal static IBlock GetNewBlock(ISettings settings, IPlayerProfile profile, int col, int row, IBoard pieces, IBoardParticleContainer particles,
            BlockType blockType, bool isPuzzleSegmentDivider, bool isPassThrough, bool isBlockCreatedInModeThatUsesSegmentedWildcards, bool isThumbnail, bool isBonusBlock)
        {
            var result = PoolManager.blockPool.GetNext();
            result.Reset(settings, profile, col, row, pieces, particles, blockType, isPuzzleSegmentDivider,isPassThrough,isBlockCreatedInModeThatUsesSegmentedWildcards, isThumbnail, isBonusBlock);
            return result;
        }
        #endregion

    }
}
