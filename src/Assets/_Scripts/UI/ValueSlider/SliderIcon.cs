/*
 * Sets a sprite on the icon and, half a second later, sets the Animator's jump flag to the given
 * value; the Animator is looked up once and cached.
 */
using Assets._Scripts.Utils;
using System;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using uFrame.Kernel;

namespace Assets._Scripts.UI.ValueSlider
{
    public class SliderIcon : uFrameComponent
    {
        public Image icon;
        Animator animator;
        public void Setup(bool iconjump , Sprite iconsprite)
        {
            if (animator == null)
            {
                animator = GetComponent<Animator>();
            }
            icon.sprite = iconsprite;

            // Added to Disposer, so the pending timer is released through the component's
            // Disposer.
            Observable.Timer(TimeSpan.FromSeconds(0.5)).Subscribe(_ =>
            {
                animator.SetBool("jump", iconjump);
            }).AddTo(Disposer);
        }
    }
}
