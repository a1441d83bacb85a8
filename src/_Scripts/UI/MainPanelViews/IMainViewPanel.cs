using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.MainPanelViews {
    public class IMainViewPanel : uFrameComponent {
        private bool firstshow = true;
        public virtual void show() {
           
        }

        public virtual void hide() {
        }
    }
}
