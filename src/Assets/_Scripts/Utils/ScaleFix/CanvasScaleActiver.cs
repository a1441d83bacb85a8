using UnityEngine;

namespace Assets._Scripts.Utils
{
    /// <summary>
    /// Aktiviert den CanvasScaler und passt ihn an das Seitenverhältnis des Bildschirms an
    /// </summary>
    public class CanvasScaleActiver : MonoBehaviour
    {
        public UnityEngine.UI.CanvasScaler scaler;

        /// <summary>
        /// Wählt je nach Seitenverhältnis der Hauptkamera, ob Breite oder Höhe angepasst wird
        /// </summary>
        public void Start()
        {
            scaler.enabled = true;

            // Adding 0.1 keeps the division defined when the camera reports zero height.
            float height = UnityEngine.Camera.main.pixelHeight + 0.1f;
            float aspect = UnityEngine.Camera.main.pixelWidth / height - 0.1f;
            // With the 0.1 subtracted, 1080x1920 gives 0.46 and matches width, while 1536x2048
            // gives 0.65 and matches height.
            if (aspect <= 0.5f)
            {
                scaler.matchWidthOrHeight = 0;
            }
            else
            {
                scaler.matchWidthOrHeight = 1;
            }
        }
    } 
}
