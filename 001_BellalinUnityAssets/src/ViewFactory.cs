namespace Bellalin.Unity.Assets
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Builds views for models: Create instantiates a prefab, CreateFromPool reuses a view of the
    /// same ViewType that was soft-destroyed before. Parked views wait, inactive, under
    /// ViewPoolRoot.
    /// </summary>
    public static class ViewFactory
    {
        private static readonly Dictionary<ViewType, Stack<GameObject>> Pools = new Dictionary<ViewType, Stack<GameObject>>();

        private static readonly Dictionary<GameObject, ViewType> PooledViews = new Dictionary<GameObject, ViewType>();

        private static readonly HashSet<GameObject> Parked = new HashSet<GameObject>();

        private static Transform viewPoolRoot;

        public static Transform ViewPoolRoot
        {
            get
            {
                if (viewPoolRoot == null)
                {
                    GameObject root = new GameObject("ViewPool");
                    root.SetActive(false);
                    viewPoolRoot = root.transform;
                }

                return viewPoolRoot;
            }
        }

        public static GameObject Create<TModel, TView>(TModel model, GameObject prefab, Transform parent)
            where TView : ViewBase<TModel>
        {
            GameObject view = Object.Instantiate(prefab);
            view.transform.SetParent(parent, false);
            view.GetComponent<TView>().Initialize(model);
            return view;
        }

        public static GameObject CreateFromPool<TModel, TView>(TModel model, GameObject prefab, ViewType viewType, Transform parent)
            where TView : ViewBase<TModel>
        {
            GameObject view = null;
            Stack<GameObject> pool;

            if (Pools.TryGetValue(viewType, out pool))
            {
                while (view == null && pool.Count > 0)
                {
                    view = pool.Pop();
                }
            }

            if (view == null)
            {
                view = Object.Instantiate(prefab);
            }

            PooledViews[view] = viewType;
            Parked.Remove(view);
            view.transform.SetParent(parent, false);
            view.SetActive(true);
            view.GetComponent<TView>().Initialize(model);
            return view;
        }

        /// <summary>
        /// Parks an object that the scene holds for a pool, so that CreateFromPool hands it out for
        /// a ViewType whose callers pass no prefab.
        /// </summary>
        public static void AddToPool(GameObject view, ViewType viewType)
        {
            PooledViews[view] = viewType;
            ReturnToPool(view);
        }

        /// <summary>
        /// True while the object is a view handed out by CreateFromPool.
        /// </summary>
        public static bool IsPooled(GameObject view)
        {
            return PooledViews.ContainsKey(view) && !Parked.Contains(view);
        }

        /// <summary>
        /// Parks a view handed out by CreateFromPool for reuse (once, however many of its views
        /// ask); returns false for any other object.
        /// </summary>
        public static bool ReturnToPool(GameObject view)
        {
            ViewType viewType;

            if (!PooledViews.TryGetValue(view, out viewType))
            {
                return false;
            }

            if (!Parked.Add(view))
            {
                return true;
            }

            view.SetActive(false);
            view.transform.SetParent(ViewPoolRoot, false);

            Stack<GameObject> pool;

            if (!Pools.TryGetValue(viewType, out pool))
            {
                pool = new Stack<GameObject>();
                Pools.Add(viewType, pool);
            }

            pool.Push(view);
            return true;
        }
    }
}
