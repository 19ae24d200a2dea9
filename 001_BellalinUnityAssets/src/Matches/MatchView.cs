/*
 * Builds and tears down the on-screen views for one match. OnInitialize finds the "Simulations"
 * container, passes the match winner to child components and hides the board placeholders.
 * TryCreateSimulations then creates a full or thumbnail view for each newly added simulation,
 * placed relative to a placeholder's local position. Once the match becomes inactive, Update
 * soft-destroys the simulation views and then destroys this object. The hasSoftDestroyedChildren
 * flag makes both steps run only once.
 */
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Simulations;
using Bellalin.Unity.Assets.Simulations;
using UnityEngine;



namespace Bellalin.Unity.Assets.Matches
{
    public class MatchView : ViewBase<IMatch>
    {
        public GameObject SimulationPrefab;
        public GameObject SimulationThumbnailPrefab;

        private Transform simulationsContainer;
        private bool hasSoftDestroyedChildren;



        public void Update()
        {
            // After a soft destroy this view only waits for its own destruction, so every later
            // frame returns here.
            if(this.hasSoftDestroyedChildren)
            {
                return;
            }

            if(this.DataContext == null)
            {
                return;
            }

            if(!this.DataContext.IsActive)
            {
                this.SoftDestroyChildren();
			    Destroy(this.gameObject);

                return;
            }
        }

        public void TryCreateSimulations()
        {
            // Thumbnails take their position through SetPosition. Full simulations take it through
            // the Position property, and their local position is then overwritten below.
            foreach(ISimulation simulation in this.DataContext.GetNewSimulationsAdded())
            {
                if(simulation.IsThumbnail)
                {
                    GameObject thumbnailObject = ViewFactory.Create<ISimulation, SimulationThumbnailView>(simulation, this.SimulationThumbnailPrefab, this.simulationsContainer);
                    thumbnailObject.GetComponent<SimulationThumbnailView>().SetPosition(GetPositionFor(simulation, isThumbnail:true));
                    continue;
                }

                GameObject simulationObject = ViewFactory.Create<ISimulation, SimulationView>(simulation, this.SimulationPrefab, this.simulationsContainer);
                simulationObject.GetComponent<SimulationView>().Position = GetPositionFor(simulation, isThumbnail:false);

                if(!simulation.IsThumbnail)
                {
                    // Stacks boards by Y and slot. For example, Slot 1 and Y 5 give (0, -5, -3)
                    // scaled by GameToScreenRatio.
                    simulationObject.transform.localPosition = (new Vector3(0, -simulation.Y, -simulation.Slot * 3) * Constants.GameToScreenRatio);
                }
            }
        }

        public override void SoftDestroyChildren()
        {
            if(this.hasSoftDestroyedChildren)
            {
                return;
            }

            int numberOfChildren = this.simulationsContainer.transform.childCount;
            // Walks backwards from the last child. Children without a SimulationView, such as
            // placeholders and thumbnails, are skipped.
            for(int childIndex = numberOfChildren - 1; childIndex >= 0; --childIndex)
            {
                SimulationView view = this.simulationsContainer.GetChild(childIndex).GetComponent<SimulationView>();
                if(view != null)
                {
                    view.SoftDestroyChildren();
                }
            }
            
            this.hasSoftDestroyedChildren = true;
        }



	    protected override void OnInitialize()
	    {
		    this.simulationsContainer = this.gameObject.transform.FindChild("Simulations");
            this.hasSoftDestroyedChildren = false;

            // Sends "Initialize" with the winner to this object and its descendants, so a child
            // view can bind to it.
            this.BroadcastMessage("Initialize", this.DataContext.Winner);

            // The placeholders are hidden but stay in place, because GetPositionFor reads their
            // localPosition as anchors.
            this.simulationsContainer.FindChild("SingleplayerBoard1Placeholder").gameObject.SetActive(false);

            for(int playerIndex = 0; playerIndex < 4; ++playerIndex)
            {
                Transform currentPlaceholder = this.simulationsContainer.FindChild("MultiplayerBoard" + (playerIndex + 1) + "Placeholder");
                currentPlaceholder.gameObject.SetActive(false);
            }
	    }

        private Vector3 GetPositionFor(ISimulation simulation, bool isThumbnail)
        {
            string containerName = "SingleplayerBoard1Placeholder";
            // Uses the single board unless there is more than one player and the layout is in
            // landscape. For example, with three players in landscape, Slot 2 maps to
            // "MultiplayerBoard3Placeholder".
            if((this.DataContext.Players.Count > 1) && !Layout.LayoutManager.Instance.IsInPortraitMode())
            {
                containerName = "MultiplayerBoard" + (simulation.Slot + 1) + "Placeholder";
            }

            Transform container = this.simulationsContainer.FindChild(containerName);

            Vector3 position = container.localPosition;
            if(isThumbnail)
            {

                // Thumbnails shift 2.5 units sideways and move up by ThumbnailSlot steps. For
                // ThumbnailSlot 0, the y change is just -2.5500002.
                position.x += (this.DataContext.ShowSimulationsOnLeft) ? -2.5f : 2.5f;
                position.y += simulation.ThumbnailSlot * 20 * Constants.GameToScreenRatio * 0.25f - 2.5500002f;
            }

            return position;
        }
    }
}
