/*
 * When animationEnd runs, it caches this object's RectTransform and starts the posAnimation
 * coroutine on it with 0.8 and a zero vector.
 */
using UnityEngine;

namespace Assets._Scripts.UI.Values
{
    class LerpAnimation : uFrame.Kernel.uFrameComponent
    {
        RectTransform rect;
        public void animationEnd()
        {
            if (rect == null)
            {
                rect = GetComponent<RectTransform>();
            }
            StartCoroutine(AnimationScripts.posAnimation(rect, 0.8f, new Vector3() ));
        }
    }

}
