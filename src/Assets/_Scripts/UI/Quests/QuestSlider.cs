using TMPro;
using uFrame.Kernel;
using UnityEngine.UI;

namespace Assets._Scripts.UI.Quests {
    public class QuestSlider : uFrameComponent {
        public Slider slider;
        public TMP_Text valuetext;

        public void Setup(long maxvalue, long current) {
            if (current > maxvalue) {
                current = maxvalue;
            }
            slider.maxValue = maxvalue;
            slider.value = current;
            valuetext.text = current + "/" + maxvalue;
        }
    }
}
