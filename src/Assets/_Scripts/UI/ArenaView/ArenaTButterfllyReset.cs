/*
 * Puts the butterfly back at anchored position (54, 195) whenever the object is enabled or
 * disabled, replaying "reset" on enable and stopping the Animator on disable.
 */
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.ArenaView
{
    internal class ArenaTButterfllyReset : uFrameComponent
    {
        public RectTransform butterflypos;
        public Animator anim;

        public void OnEnable()
        {
            butterflypos.anchoredPosition = new Vector3(54, 195, 0);
            anim.enabled = true;
            anim.Play("reset");
        }
        public void OnDisable()
        {
            butterflypos.anchoredPosition = new Vector3(54, 195, 0);
            anim.enabled = false;
        }
    }
}
