/*
 * A loading overlay with two looks. setFull shows the build version. setLite hides the black
 * overlay and the version, removes the background sprite and tints the background translucent
 * black. Setup must run first so the canvas renders with the main camera.
 */
using TMPro;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.LoadingPanel {
    public class LoadingOverlayView : uFrameComponent {
        public TMP_Text build_id;
        private Canvas canvas;
        public Image background;
        public TMP_Text loadingtext;
        public GameObject build_id_ob;
        public GameObject blackoverlay;
        public void Setup() {
            canvas = GetComponent<Canvas>();
            canvas.worldCamera = Camera.main;
        }

        /// <summary>
        /// Sets only the version and the text; it does not restore the black overlay or the
        /// background that setLite changed.
        /// </summary>
        public void setFull() {
            build_id.text = "V" + VersionService.VERSIONCODE;
            build_id_ob.SetActive(true);
            loadingtext.text = string.Empty;
        }

        public void setLite() {
            blackoverlay.SetActive(false);
            background.sprite = null;
            build_id_ob.SetActive(false);
            // An alpha of 150 out of 255 is about 59% opacity.
            background.color = new Color32(0, 0, 0, 150);
            loadingtext.text = string.Empty;
        }

        public void setLoadingText(string text) {
            loadingtext.text = text;
        }
    }
}
