/*
 * Sets opacity, layers and sorting layers across a GameObject and all of its descendants. The
 * GameObjectHelper extension walks the hierarchy again on every call, trying a TextMeshPro
 * component first and falling back to the Renderer's material. GameObjectPlus is a struct that
 * caches a GameObject's Renderer, TextMeshPro, SpriteRenderer and UI Image once. It builds an
 * array of child wrappers lazily when opacity is set. Its static helpers set the layer by
 * recursion and the sorting layer by an explicit stack walk that reuses shared collections.
 */
using System;
using UnityEngine;

namespace Bellalin.Unity.Assets
{
	public static class GameObjectHelper
	{
		public static void SetOpacity(this GameObject gameObject, SpriteRenderer spriteRenderer, float value)
		{
			bool changed = false;

			// Check to see if TextMeshPro text was used
			TMPro.TextMeshPro textMeshPro = gameObject.GetComponent<TMPro.TextMeshPro>();
			if (textMeshPro != null)
			{
				// Change the opacity
				if (Math.Abs(textMeshPro.color.a - value) > Constants.FloatEqualityDelta)
				{
					Color color = textMeshPro.color;
					color.a = value;
					textMeshPro.color = color;
					changed = true;
				}
			}

			// Check to see if a renderer was used instead
			if (!changed)
			{
				Renderer renderer = gameObject.GetComponent<Renderer>();
				if (renderer != null) 
				{
					// Reading renderer.material gives this object its own material instance, so
					// the alpha change does not spread to other objects sharing that material.
					Material material = renderer.material;
					if (material != null)
					{
						if (Math.Abs(material.color.a - value) > Constants.FloatEqualityDelta)
						{
							Color color = material.color;
							color.a = value;
							material.color = color;
						}
					}
				}
			}

			// Now change all the children
			for (int i = 0; i < gameObject.transform.childCount; i++)
			{
				// Recursing on each child covers every descendant, not just direct children.
				gameObject.transform.GetChild(i).gameObject.SetOpacity(null, value);
			}
		}

	}

	/// <summary>
	/// Because this is a struct, the lazily built children cache lives only in the variable or
	/// array element whose SetOpacity created it. A copy builds its own cache.
	/// </summary>
	public struct GameObjectPlus
	{
		/// <summary>
		/// Shader property name checked on the shared material to decide whether TextMeshPro should
		/// be looked up.
		/// </summary>
		private const string ColorString = "_Color";

		private GameObject gameObject;

		private Renderer renderer;

		private TMPro.TextMeshPro textMeshPro;

		private SpriteRenderer spriteRenderer;

		private UnityEngine.UI.Image image;

		private GameObjectPlus[] children;

		public GameObjectPlus(GameObject gameObject)
		{
			this.gameObject = gameObject;
			this.renderer = gameObject.GetComponent<Renderer>();
			// TextMeshPro is cached only when a Renderer exists whose shared material lacks
			// _Color. Otherwise textMeshPro stays null, and SetOpacity uses the SpriteRenderer
			// path.
			if (renderer == null || renderer.sharedMaterial == null || renderer.sharedMaterial.HasProperty(ColorString))
			{
				this.textMeshPro = null;
			}
			else
			{
				this.textMeshPro = gameObject.GetComponent<TMPro.TextMeshPro>();
			}

			this.spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
			this.image = this.gameObject.GetComponent<UnityEngine.UI.Image>();
			this.children = null;
		}

		public GameObject GameObject
		{
			get
			{
				return gameObject;
			}
		}

		public Renderer Renderer
		{
			get
			{
				return renderer;
			}
		}

		public TMPro.TextMeshPro TextMeshPro
		{
			get
			{
				return textMeshPro;
			}
		}

		public SpriteRenderer SpriteRenderer
		{
			get
			{
				return spriteRenderer;
			}
		}

		/// <summary>
		/// True when there is no SpriteRenderer, in which case SetSprite drives the UI Image
		/// instead.
		/// </summary>
		public bool IsNGUISprite
		{
			get
			{
				return this.spriteRenderer == null;
			}
		}

		/// <summary>
		/// Without a SpriteRenderer, image must be non-null. A null sprite hides the Image rather
		/// than clearing it, and a non-null sprite re-enables it and resizes it to the sprite's
		/// native size.
		/// </summary>
		public void SetSprite(Sprite sprite)
		{
			if (this.spriteRenderer != null)
			{
				this.spriteRenderer.sprite = sprite;
			}
			else
			{
				if (sprite != null)
				{
					this.image.enabled = true;
					this.image.sprite = sprite;
					this.image.SetNativeSize();
				}
				else
				{
					this.image.enabled = false;
				}
			}
		}

		public void Nullify()
		{
			this.gameObject = null;
			this.renderer = null;
			this.spriteRenderer = null;
			// The null check in the loop condition makes this safe when no child wrappers were
			// ever built.
			for (int i = 0; children != null && i < children.Length; i++)
			{
				children[i].Nullify();
			}

			children = null;
		}

		public void SetOpacity(float value)
		{
			if (this.textMeshPro != null)
			{
				this.textMeshPro.alpha = value;
			}
			else if (this.renderer != null)
			{
				var sr = spriteRenderer;
				if (sr != null)
				{
					Color color = sr.color;
					// The exact comparison only skips redundant assignments. Any difference at all
					// is written.
					if (color.a != value)
					{
						color.a = value;
						sr.color = color;
					}
				}
			}

			if (this.gameObject != null)
			{
				// The cache is checked only by child count. For example, 3 cached wrappers and 4
				// children rebuild all 4, while 0 children with nothing cached builds nothing.
				if (children == null || children.Length != gameObject.transform.childCount)
				{
					if (gameObject.transform.childCount > 0)
					{
						CreateChildren();
					}
				}

				for (int i = 0; children != null && i < children.Length; i++)
				{
					children[i].SetOpacity(value);
				}
			}
		}

		public static void SetLayerRecursively(GameObject gameObject, string layerName)
		{
			// The name is resolved once and the resulting index is applied to the object and every
			// descendant.
			int layer = LayerMask.NameToLayer(layerName);
			SetLayerRecursively(gameObject, layer);
		}

		public static void SetLayerRecursively(GameObject gameObject, int layer)
		{
			gameObject.layer = layer;
			for (int i = 0; i < gameObject.transform.childCount; i++)
			{
				SetLayerRecursively(gameObject.transform.GetChild(i).gameObject, layer);
			}
		}

		/// <summary>
		/// These collections are shared across all calls to avoid new allocations. Each call clears
		/// them at entry and exit, so nothing carries over between calls.
		/// </summary>
		private static System.Collections.Generic.HashSet<GameObject> setSortLayerRecursivelyVisitedCache = new System.Collections.Generic.HashSet<GameObject>();
		private static System.Collections.Generic.Stack<GameObject> SetSortLayerRecursivelyOpenCache = new System.Collections.Generic.Stack<GameObject>();

		/// <summary>
		/// Walks the hierarchy depth-first with an explicit stack. A SpriteRenderer or TextMeshPro
		/// receives layerName's sorting layer when overrideLayer is true or its current layer is
		/// Default. The method returns true if any component changed. Example: with overrideLayer
		/// false, a sprite on Default moves to layerName, while one already on another layer is
		/// left alone.
		/// </summary>
		public static bool SetSortLayerRecursively(GameObject gameObject, string layerName, bool overrideLayer)
		{
			bool changed = false;

			setSortLayerRecursivelyVisitedCache.Clear();
			SetSortLayerRecursivelyOpenCache.Clear();

			var visited = setSortLayerRecursivelyVisitedCache;
			var open = SetSortLayerRecursivelyOpenCache;
			open.Push(gameObject);

			int defaultID = SortingLayer.NameToID("Default");
			int layerID = SortingLayer.NameToID(layerName);

			while (open.Count > 0)
			{
				var current = open.Pop();
				visited.Add(current);

				var spriteRenderer = current.GetComponent<SpriteRenderer>();
				if (spriteRenderer != null)
				{
					if (overrideLayer || spriteRenderer.sortingLayerID == defaultID)
					{
						spriteRenderer.sortingLayerID = layerID;
						changed = true;
					}
				}

				var textMeshPro = current.GetComponent<TMPro.TextMeshPro>();
				if (textMeshPro != null)
				{
					if (overrideLayer || textMeshPro.sortingLayerID == defaultID)
					{
						textMeshPro.sortingLayerID = layerID;
						changed = true;
					}
				}

				for (int i = 0; i < current.transform.childCount; i++)
				{
					var child = current.transform.GetChild(i).gameObject;
					// Each transform has one parent, so in practice a child is pushed once. The
					// visited set additionally skips anything already processed.
					if (!visited.Contains(child))
					{
						open.Push(child);
					}
				}
			}

			setSortLayerRecursivelyVisitedCache.Clear();
			SetSortLayerRecursivelyOpenCache.Clear();

			return changed;
		}

		private void CreateChildren()
		{
			// Each new wrapper starts with no children of its own. Its cache is built when its own
			// SetOpacity runs.
			children = new GameObjectPlus[gameObject.transform.childCount];
			for (int i = 0; i < gameObject.transform.childCount; i++)
			{
				children[i] = new GameObjectPlus(gameObject.transform.GetChild(i).gameObject);
			}
		}
	}

}
