using System.Collections.Generic;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Pooling;

namespace Bellalin.Common.Models.Players.Brains
{
    internal class WeightedNode
    {
        /// <summary>
        /// Track parents primairly for propagation up of failures, any new issues should recalculate all failures.
        /// </summary>
        private List<WeightedNode> parents;

        /// <summary>
        /// Track one cascade deep of children, with regard to our unmade movements (can restage bits to find shorter paths later, this won't really hurt potential performance)
        /// </summary>
        private WeightedNode[] children;

        /// <summary>
        /// Marker from the last walk that visited this node; -2 means the node was flushed.
        /// </summary>
        private short previousRecursiveTerminator;

        /// <summary>
        /// Shared id generator (it's thread static from the Simulation object):
        /// 
        /// But also, it needs a full GC flush, as this-- being a unique id object, would otherwise keep accumulating unchecked over each game.  When simulation objects keep getting prepooled, it
        /// stands to reason the unique ids should cap off at 256 in every instance, so they should all therefore
        /// have a general GC clear, and all the ids where children are still ingame still have unique names.
        /// 
        /// </summary>
        public static ushort SharedUniqueId { get; set;  }
        public ushort UniqueId { get; private set; }
         
        public sbyte StepsFromFailure { get; set; }
        public sbyte PossibleChildrenCount { get; set; }

        public sbyte NumberOfFailuresAlongPath { get; set; }

        public bool InUse { get; set; }

        public WeightedNode()
        {
            children = new WeightedNode[5];

            parents = new List<WeightedNode>();

            InUse = false;
        }

        public void Reset()
        {
            // The ushort id wraps after 65535 nodes; it is reset only by the full clear.
            UniqueId = SharedUniqueId++;
            StepsFromFailure = -1;

            // sometimes they have PossibleChildrenCount carry over, where there are different paths to a root node.
            PossibleChildrenCount = -1;
            NumberOfFailuresAlongPath = 0;

            previousRecursiveTerminator = -1;

            InUse = true;
        }

        public void GCFlush()
        {
            // The -2 marker stops flushing a node twice when it is reached from more than one
            // parent.
            if(previousRecursiveTerminator == -2) // doing this as we only want to reset the children, once parents to 0.
                return;
            previousRecursiveTerminator = -2;

            for (int i = 0; i < children.Length; i++)
            {
                if (children[i] != null)
                {
                    children[i].GCFlush();
                    children[i] = null;
                }
            }

            parents.Clear();
            InUse = false;
        }

        /// <summary>
        /// Returns 1000 for a move that is unexplored or still has unseen options, 1 for a move
        /// whose subtree is not fully known, and 0 for a move whose subtree is fully explored with
        /// no unknowns.
        /// </summary>
        public float GetWeightMultiplier(int potentialNextColumnIndex, short recursiveTerminator)
        {
            WeightedNode nextNode = children[potentialNextColumnIndex];
            if (nextNode == null)
            {
                // if there are still allowed paths we haven't seen, then immediately exit-- we'd already know if they'd failed or not if the node was present.
                if (PossibleChildrenCount > GetActiveChildCount())
                {
                    return 1000.0f;
                }
            }
            else
            {
                // if the node has no knowledge of children, do not take it.
                if(nextNode.StepsFromFailure < 0)
                {
                    return 1000.0f;
                }

                // if there are still unchecked nodes on the potention movement path for the other node, we also do not take it.
                if (nextNode.PossibleChildrenCount > nextNode.GetActiveChildCount())
                {
                    return 1000.0f; // <- 1000 is way too little and will sequence a ton of bad moves in any case where missing them isn't immediate fail.... but missing all of them instantly fails.
                }

                if (nextNode.DoesThisOrAnyChildHaveUnsetPossibleChildrenCount(recursiveTerminator))
                {
                    return 1.0f; // <- 1 is way to miss these guys... there's a better way to say this hasn't been seen yet, but we haven't any failures on it yet.
                }

                return 0.0f;
            }

            return 1.0f;
        }

        public int GetActiveChildCount()
        {
            int count = 0;
            for (int i = 0; i < children.Length; ++i)
            {
                if (children[i] != null)
                {
                    count++;
                }
            }

            return count;
        }

        public bool DoesThisOrAnyChildHaveUnsetPossibleChildrenCount(short recursiveTerminator)
        {
            // does this node need to be accounted for?
            // If we have not seen all nodes, and we have also not seen a failure, then this node does
            if ((PossibleChildrenCount < 0 || PossibleChildrenCount > this.GetActiveChildCount()) && StepsFromFailure != 0)
            {
                return true;
            }

            // If we cannot do anything because we've already propagated this check, the node should be not have any unaccounted for children
            // (seem weird to complain about a case we created, but more to say this is a correct usage to avoid recursion).
            if(recursiveTerminator == previousRecursiveTerminator)
            {
                return false;
            }

            previousRecursiveTerminator = recursiveTerminator;

            // Otherwise, look across all children and see if any children have the unchecked issue.
            for (int i = 0; i < children.Length; ++i)
            {
                if (children[i] != null)
                {
                    if(children[i].DoesThisOrAnyChildHaveUnsetPossibleChildrenCount(recursiveTerminator))
                    {
                        return true;
                    }
                }
            }

            // Otherwise, it doesn't, so we can trust the PossibleChildrenCount to be accurate.
            return false;
        }

        /// <summary>
        /// Propagates failure distance upward. A forced call sets the value outright; other calls
        /// keep the larger distance, and stop past a depth of 100 to stop loops between merged
        /// nodes.
        /// </summary>
        public void SetStepsFromFailureRecursive(sbyte baseStepsFromFailure, bool forceOverride, int stackSize)
        {
            if(stackSize > 100)
            {
                // do not recurse further than 100 times.  I went over this in my head and since we can't see multi-loop chains in Crush, we should never see a chain this long.  
                // It also means there's acutally no path at all to success, which (jump is right) would only be known by scanning the entire tree and seeing if any paths to success
                // even exist.  Which we don't do.
                return;
            }

            if (!forceOverride)
            {
                // If we've run 2 sets of paths through, the first set will render propagation from leaf nodes, the second will switch to PossibleChildrenCount >= 0 being able to allow propagation
                // over what would be a leaf node, in that it indicates there is some level of "expert" knowledge, otherwise it'd be set to -1 (no override, imagine an island surrounded by FSX blocks
                // on a board that isn't setup almost entirely explored).
                //
                // Stepsfromfailure is still set to -1 after deeper explorations have removed it from the instances in any case where at some point on the second use selection, we've seen all children
                // and had a failure.  In which case it's just been propagated to the failure columns, and we don't need to set those columns as -1.
                if (PossibleChildrenCount >= 0 &&  StepsFromFailure == 0 && PossibleChildrenCount < this.GetActiveChildCount())
                {
                    return;
                }

                // if we have found all children, then set StepsFromFailure to -1 for everything, as we no longer are propagating information that's in any way failure-relevant.
                if (PossibleChildrenCount >= 0 && this.GetActiveChildCount() >= PossibleChildrenCount)
                {
                    bool allStepsHaveValues = true;
                    sbyte largestStepValue = 0;

                    for (int i = 0; i < children.Length; ++i)
                    {
                        if(children[i] != null)
                        {
                            if(children[i].StepsFromFailure < 0)
                            {
                                allStepsHaveValues = false;
                                break;
                            }
                            else if(children[i].StepsFromFailure > largestStepValue)
                            {
                                largestStepValue = children[i].StepsFromFailure;
                            }
                        }
                    }

                    if (allStepsHaveValues)
                    {
                        baseStepsFromFailure = largestStepValue;
                        StepsFromFailure = -1;
                    }
                    else
                    {
                        // if all children are not accounted for, do not set to -1
                        baseStepsFromFailure++;
                    }
                }
                else
                {
                    // if we don't know all children, we do not set to -1, so treat it as if it's just another +1.
                    baseStepsFromFailure++;
                }

                // Every node checked here guarantees that having a known StepsFromFailure on it means all addresses have been propagated
                // next to the failure-paths (they are guaranteed to have a value and short circuit), or that they do not have all of the 
                // paths explored (Only the top most loop would even be compatible).  The only steps that are depreciated are -1 overtop of
                // actual steps from failure, and we just early exit them.
                if(baseStepsFromFailure <= StepsFromFailure)
                {
                    return;
                }
            }

            StepsFromFailure = baseStepsFromFailure;

            // Because we're using forceOverride, this process should automatically update the parts of the tree needing new information
            // while performing contradicted updates.  Potentually if the second check is already used, cycles between the second and 
            // this update with fire is being done, and it would go.  The entire first check could also be used; in any case where the
            // node had all of its children explored, if we tried to set that as a new step, we'd actually see those tiles were presently
            // bad and set them to -1 instead.
            for (int i = 0; i < parents.Count; ++i)
            {
                // Parents receive the value without force, so each one takes the largest distance
                // that reaches it.
                parents[i].SetStepsFromFailureRecursive(baseStepsFromFailure, false, stackSize + 1);
            }
        }

        public WeightedNode GetChild(int columnIndex, ISimulation simulation)
        {
            // Out-of-range and -1 columns give null rather than an exception.
            if(columnIndex < 0 || columnIndex >= children.Length)
            {
                return null;
            }

            return children[columnIndex];
        }

        public WeightedNode AddNode(int columnIndex)
        {
            // No child node?  Add a default failure flag (-1), so that it can be propagated from if the move is chosen,
            // but is chosen later and the link is never broken.
            WeightedNode node = PoolManager.GetNewWeightedNode();
            // Any child already stored at this column is replaced without being unlinked.
            children[columnIndex] = node;
            node.parents.Add(this);

            return node;
        }

        public void AddParentAndLinkChildIfIsNotAlreadyParent(WeightedNode parentNode, int columnIndex)
        {
            for(int i = 0; i < parents.Count; ++i)
            {
                // Parents are compared by UniqueId, so a parent is linked only once.
                if(parents[i].UniqueId == parentNode.UniqueId)
                {
                    return;
                }
            }

            // Add parent to the node as being one of many parents to update if the node can fail.
            parents.Add(parentNode);

            // Write the column into the parent node, where its merges with the other graph (this isn't ever overriding an already implied node).
            parentNode.children[columnIndex] = this;

            // Update the new parent to include the failure information possessed in common with this node, that is, it has an 
            // 1 deeper in terms of steps permeating up.  Also note if we didn't have a failure
            if (StepsFromFailure >= 0)
            {
                // Only a node with a known failure distance pushes it to the new parent.
                parentNode.SetStepsFromFailureRecursive(StepsFromFailure, false, 0);
            }
        }

        #region "Debug"
        public override string ToString()
        {
            return "SFF=" + StepsFromFailure + " PCC=" + PossibleChildrenCount + " #C=" + this.GetActiveChildCount() + " #P=" + parents.Count + " ID=" + UniqueId;
        }
        #endregion
    }
}
