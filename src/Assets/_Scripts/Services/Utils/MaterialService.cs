/*
 * Loads a shared gray material in Setup and exposes it statically so card views can gray out
 * images.
 */
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.Services.Utils
{
    class MaterialService : SystemService
    {
        private static Material gray;
        public override void Setup()
        {         
            Gray = Resources.Load<Material>("Material/gray");
        }
        public static Material Gray { get => gray; set => gray = value; }
    }
}
