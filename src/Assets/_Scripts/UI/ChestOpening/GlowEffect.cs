using uFrame.Kernel;

namespace Assets._Scripts.UI.ChestOpening {
    public class GlowEffect : uFrameComponent {
        public void show(bool status) {
            gameObject.SetActive(status);
        }
    }
}
