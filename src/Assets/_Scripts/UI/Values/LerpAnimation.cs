using UnityEngine;

namespace Assets._Scripts.UI.Values
{
    class LerpAnimation : uFrame.Kernel.uFrameComponent
    {
        RectTransform transform;
        public void animationEnd()
        {
            if (transform == null)
            {
                transform = GetComponent<RectTransform>();
            }
            StartCoroutine(AnimationScripts.posAnimation(transform, 0.8f, new Vector3() ));
        }
    }

}
