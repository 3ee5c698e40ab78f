// Stand-in for Unity's UI module (UnityEngine.UI, UnityEngine.Events): not Unity's code, only the
// members that the scripts and the start call. A tap calls a button's listeners; an exception
// from a listener is logged and swallowed, as the engine does.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
            {
                try
                {
                    call();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public bool IsActive() { return isActiveAndEnabled; }
        public RectTransform rectTransform
        {
            get { return GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>(); }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public bool IsActive() { return isActiveAndEnabled; }
        /// <summary>
        /// An object without an Image gets one added here. Unity's image instead returns the target
        /// graphic as an Image, or null when there is none.
        /// </summary>
        public Image image
        {
            get { return GetComponent<Image>() ?? gameObject.AddComponent<Image>(); }
        }
    }

    public class Button : Selectable
    {
        public UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent();
    }

    public class Scrollbar : Selectable
    {
        public float value;
    }

    public class InputField : Selectable
    {
        private string inhalt = string.Empty;
        public Text textComponent;
        public string text
        {
            get { return inhalt; }
            set { inhalt = value; if (textComponent != null) textComponent.text = value; }
        }
    }
}
