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

            float one = UnityEngine.Camera.main.pixelHeight + 0.1f;
            float two = UnityEngine.Camera.main.pixelWidth / one - 0.1f;
            if (two <= 0.5f)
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
