// Stand-in for Unity's UI (UnityEngine.UI), its events (UnityEngine.Events) and its pointer interfaces
// (UnityEngine.EventSystems): plain holders of the values the views set; a button runs its listeners when clicked.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    /// <summary>
    /// A listener of a UnityEvent.
    /// </summary>
    public delegate void UnityAction();

    /// <summary>
    /// Base of the events: holds the listeners.
    /// </summary>
    public abstract class UnityEventBase
    {
        internal readonly List<UnityAction> listeners = new List<UnityAction>();

        public void RemoveAllListeners()
        {
            this.listeners.Clear();
        }
    }

    /// <summary>
    /// An event with listeners added at run time.
    /// </summary>
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            this.listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            this.listeners.Remove(call);
        }

        /// <summary>Calls every listener, in the order they were added.</summary>
        public void Invoke()
        {
            foreach (var listener in this.listeners.ToList())
            {
                listener();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Base of the event data: whether a handler used the event.
    /// </summary>
    public abstract class AbstractEventData
    {
        private bool isUsed;

        public virtual bool used
        {
            get { return this.isUsed; }
        }

        public virtual void Use()
        {
            this.isUsed = true;
        }
    }

    /// <summary>
    /// Data of an event of the event system.
    /// </summary>
    public class BaseEventData : AbstractEventData
    {
    }

    /// <summary>
    /// Data of a pointer event.
    /// </summary>
    public class PointerEventData : BaseEventData
    {
    }

    /// <summary>
    /// Base of the handler interfaces.
    /// </summary>
    public interface IEventSystemHandler
    {
    }

    /// <summary>
    /// Handles a pointer pressed on the object.
    /// </summary>
    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    /// <summary>
    /// Handles a pointer released on the object.
    /// </summary>
    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    /// <summary>
    /// Handles a pointer entering the object.
    /// </summary>
    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    /// <summary>
    /// Handles a pointer leaving the object.
    /// </summary>
    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    /// <summary>
    /// Base of the UI components.
    /// </summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI element that would draw: its colour.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        private Color graphicColor = Color.white;

        public virtual Color color
        {
            get { return this.graphicColor; }
            set { this.graphicColor = value; }
        }

        public virtual bool raycastTarget { get; set; } = true;

        /// <summary>The opacity CrossFadeAlpha last faded to (on top of the colour's alpha).</summary>
        internal float CrossFadedAlpha { get; private set; } = 1f;

        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            this.CrossFadedAlpha = alpha;
        }
    }

    /// <summary>
    /// A graphic a mask can clip.
    /// </summary>
    public abstract class MaskableGraphic : Graphic
    {
    }

    /// <summary>
    /// Shows a sprite.
    /// </summary>
    public class Image : MaskableGraphic
    {
        /// <summary>How the sprite fills the element.</summary>
        public enum Type
        {
            Simple = 0,
        }

        public Sprite sprite { get; set; }

        public Sprite overrideSprite
        {
            get { return this.sprite; }
        }

        public Type type { get; set; }

        public float fillAmount { get; set; } = 1f;

        public virtual float preferredWidth
        {
            get { return this.sprite == null ? 0f : this.sprite.bounds.size.x * 100f; }
        }

        /// <summary>Sizes the element to the sprite's pixels.</summary>
        public void SetNativeSize()
        {
            var rectTransform = this.transform as RectTransform;
            if (this.sprite != null && (object)rectTransform != null)
            {
                rectTransform.sizeDelta = (Vector2)this.sprite.bounds.size * 100f;
            }
        }
    }

    /// <summary>
    /// Shows a text.
    /// </summary>
    public class Text : MaskableGraphic
    {
    }

    /// <summary>
    /// A UI element the user can select.
    /// </summary>
    public class Selectable : UIBehaviour
    {
        /// <summary>How the element shows its state.</summary>
        public enum Transition
        {
            None = 0,
        }

        public Transition transition { get; set; }
    }

    /// <summary>
    /// A button: a click runs onClick's listeners (the player program clicks with onClick.Invoke()).
    /// </summary>
    public class Button : Selectable
    {
        [System.NonSerialized] private ButtonClickedEvent clicked = new ButtonClickedEvent();

        /// <summary>The event of a click.</summary>
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick
        {
            get { return this.clicked; }
        }
    }

    /// <summary>
    /// A mask that clips its children to its graphic.
    /// </summary>
    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
    }

    /// <summary>
    /// Sizes a layout group gives an element.
    /// </summary>
    public class LayoutElement : UIBehaviour
    {
        public float preferredHeight { get; set; } = -1f;
    }

    /// <summary>
    /// Base of the components that place their children.
    /// </summary>
    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
    }

    /// <summary>
    /// Places children in a row or column.
    /// </summary>
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
    }

    /// <summary>
    /// Places the active children in a column from the top, each as tall as its preferred height.
    /// </summary>
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public void SetLayoutVertical()
        {
            var own = (RectTransform)this.transform;
            float y = own.rect.yMin + own.rect.height - this.padding.top;
            foreach (var child in own.children.OfType<RectTransform>().Where(c => c.gameObject.activeSelf))
            {
                var element = child.GetComponent<LayoutElement>();
                float height = element != null && element.preferredHeight >= 0f ? element.preferredHeight : child.rect.height;
                child.localPosition = new Vector3(child.localPosition.x, y - height * (1f - child.pivotValue.y), child.localPosition.z);
                y -= height;
            }
        }
    }

    /// <summary>
    /// Changes the mesh of a graphic.
    /// </summary>
    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }

    /// <summary>
    /// The vertices and triangles of a UI mesh.
    /// </summary>
    public class VertexHelper
    {
        private readonly List<UIVertex> vertices = new List<UIVertex>();
        private readonly List<int> indices = new List<int>();

        public int currentVertCount
        {
            get { return this.vertices.Count; }
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i)
        {
            vertex = this.vertices[i];
        }

        public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
        {
            int first = this.vertices.Count;
            this.vertices.AddRange(verts);
            this.indices.AddRange(indices.Select(i => i + first));
        }

        public void Clear()
        {
            this.vertices.Clear();
            this.indices.Clear();
        }
    }
}
