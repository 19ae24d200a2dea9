namespace Bellalin.Unity.Assets
{
    using Games;
    using Sounds;
    using UnityEngine;

    /// <summary>
    /// Base of the views: a MonoBehaviour that shows one model, its DataContext. Initialize hands
    /// the model over (directly or through BroadcastMessage("Initialize", model)) and then runs
    /// OnInitialize. SoftDestroy releases the view: a pooled view goes back to its pool, any other
    /// view is destroyed.
    /// </summary>
    public abstract class ViewBase<T> : MonoBehaviour
    {
        private bool isInitialized;

        /// <summary>
        /// The sound player of the running game, shared by all views.
        /// </summary>
        public static UnitySoundPlayer SoundPlayer
        {
            get { return GameView.SoundPlayer; }
        }

        public T DataContext { get; private set; }

        /// <summary>
        /// Set by SoftDestroy; cleared when the view is initialized again (a pooled view reused).
        /// </summary>
        public bool IsDestroyed { get; private set; }

        /// <summary>
        /// When set, a view that is already initialized takes a new model given to Initialize;
        /// otherwise it keeps its model and ignores the call. The same model is never taken twice,
        /// so a view may broadcast Initialize to its own object and children.
        /// </summary>
        public bool SupportsReset { get; set; }

        /// <summary>
        /// Cached components of this view's object, for opacity and sprite changes.
        /// </summary>
        public GameObjectPlus GameObjectPlus { get; private set; }

        public void Initialize(T dataContext)
        {
            if (this.isInitialized && (!this.SupportsReset || object.Equals(this.DataContext, dataContext)))
            {
                return;
            }

            this.DataContext = dataContext;
            this.isInitialized = true;
            this.IsDestroyed = false;

            if (this.GameObjectPlus.GameObject == null)
            {
                this.GameObjectPlus = new GameObjectPlus(this.gameObject);
            }

            this.OnInitialize();
        }

        /// <summary>
        /// Releases the view: pooled views return to their pool, others are destroyed.
        /// </summary>
        public virtual void SoftDestroy()
        {
            if (this.IsDestroyed)
            {
                return;
            }

            this.IsDestroyed = true;
            this.isInitialized = false;
            this.MoveToViewPool();
        }

        /// <summary>
        /// Sent to a view before its object is destroyed, so that the pooled views below it go
        /// back to their pools instead of being destroyed with it. Views that hold other pooled
        /// or shared objects release them in their override.
        /// </summary>
        public virtual void SoftDestroyChildren()
        {
            foreach (Transform child in this.GetComponentsInChildren<Transform>())
            {
                if (child != this.transform && ViewFactory.IsPooled(child.gameObject))
                {
                    child.gameObject.SendMessage("SoftDestroy", SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        protected virtual void OnInitialize()
        {
        }

        protected virtual void MoveToViewPool()
        {
            if (!ViewFactory.ReturnToPool(this.gameObject))
            {
                Object.Destroy(this.gameObject);
            }
        }
    }
}
