// Stand-in for the engine's text package (TMPro): a text component that holds its text and colour.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        public string text = string.Empty;
        public Color color;
    }
}
