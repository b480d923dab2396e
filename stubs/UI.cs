// Stand-in for the Unity engine's UnityEngine.UI: the widgets' state and events, with no drawing
// and no layout.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
        public bool interactable = true;
    }

    public class InputField : Behaviour
    {
        [SerializeField] string m_Text = "";
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();

        public string text
        {
            get => m_Text;
            set
            {
                if (m_Text == value) return;
                m_Text = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Scrollbar : Behaviour
    {
        [SerializeField] float m_Value;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        public float value
        {
            get => m_Value;
            set
            {
                if (m_Value == value) return;
                m_Value = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class VerticalLayoutGroup : Behaviour
    {
        public TextAnchor childAlignment;
        /// <summary>
        /// Arranges nothing in this stub; Unity's VerticalLayoutGroup positions its children down
        /// the vertical axis.
        /// </summary>
        public void SetLayoutVertical() { }
    }

    public class ContentSizeFitter : Behaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        public FitMode horizontalFit;
        public FitMode verticalFit;
        /// <summary>
        /// Keeps the size as it is here; Unity's ContentSizeFitter sets the height by verticalFit.
        /// </summary>
        public void SetLayoutVertical() { }
    }
}
