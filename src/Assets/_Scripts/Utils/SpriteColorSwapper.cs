using Assets._Scripts.Services.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.Utils
{
    [RequireComponent(typeof(Image))]
    public class SpriteColorSwapper : MonoBehaviour
    {
        public float colorsPerSecond = 1f;
        private Image image;
        private float time;

        void Awake()
        {
            image = GetComponent<Image>();
        }

        void Update()
        {
            var colors = SpriteColorSwapperService.Colors;
            time += Time.deltaTime * colorsPerSecond;
            int i = (int)time % colors.Length;
            image.color = Color.Lerp(colors[i], colors[(i + 1) % colors.Length], time - (int)time);
        }
    }
}
