// Stand-in for Unity's UI, audio mixer and TextMeshPro components (UnityEngine.UI, UnityEngine.Audio,
// TMPro): plain holders of the values that the game sets; nothing is drawn or mixed.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public float fillAmount;
    }

    public class Text : Component { public string text = ""; }

    public class Button : Component { public bool interactable = true; }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        Dictionary<string, float> hodnoty = new Dictionary<string, float>();
        public bool SetFloat(string name, float value) { hodnoty[name] = value; return true; }
        public bool GetFloat(string name, out float value) { return hodnoty.TryGetValue(name, out value); }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { public string text = ""; }
}
