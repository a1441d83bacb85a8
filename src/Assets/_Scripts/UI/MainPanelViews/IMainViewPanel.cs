/*
 * Base for main panels: show and hide turn the GameObject on and off, and subclasses may override
 * them.
 */
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.MainPanelViews {
    public class IMainViewPanel : uFrameComponent {
        private bool firstshow = true;
        public virtual void show() {
            gameObject.SetActive(true);
        }

        public virtual void hide() {
            gameObject.SetActive(false);
        }
    }
}
