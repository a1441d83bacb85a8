// Stand-in for TextMesh Pro's text components (TMPro): they only hold their values.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Text : Graphic
    {
        public string text = "";
    }

    public class TMP_InputField : MonoBehaviour
    {
        public string text = "";
    }
}
