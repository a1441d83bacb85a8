using TMPro;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.Prestige {
    public class PrestigeIconView : uFrameComponent {
        public Sprite[] icons;
        public Image image;
        public TMP_Text prestigetext;

        public void Setup(long prestige, bool hideWithoutPrestige) {
            if (prestige <= 0 && hideWithoutPrestige) {
                gameObject.SetActive(false);
                return;
            }
            if (prestige > 0) {
                image.sprite = icons[Mathf.Min((int)prestige, icons.Length) - 1];
            }
            image.gameObject.SetActive(prestige > 0);
            prestigetext.text = prestige.ToString();
            gameObject.SetActive(true);
        }
    }
}
