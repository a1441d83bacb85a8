using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.Services.Utils
{
    class SpriteColorSwapperService : SystemService
    {
        public override void Setup()
        {
            Colors = new[] { new Color(1f, 0.6f, 0.1f), new Color(1f, 0.2f, 0.7f), new Color(0.4f, 0.5f, 1f), new Color(0.2f, 1f, 0.6f) };
        }

        public static Color[] Colors { get; private set; }
    }
}
