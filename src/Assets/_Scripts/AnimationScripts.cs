using System.Collections;
using UnityEngine;

namespace Assets._Scripts
{
    public static class AnimationScripts
    {
        public static IEnumerator posAnimation(Transform transform, float duration, Vector3 target)
        {
            Vector3 start = transform.localPosition;
            float time = 0f;
            while (time < duration)
            {
                time += Time.deltaTime;
                transform.localPosition = Vector3.Lerp(start, target, Mathf.Clamp01(time / duration));
                yield return null;
            }
            transform.localPosition = target;
        }

        public static IEnumerator spinner_rotAnimation(Transform transform, float degrees, Vector3 axis, float duration)
        {
            Vector3 start = transform.localEulerAngles;
            float time = 0f;
            while (time < duration)
            {
                time += Time.deltaTime;
                float t = Mathf.Clamp01(time / duration);
                float eased = 1f - (1f - t) * (1f - t);
                transform.localEulerAngles = start + axis * (degrees * eased);
                yield return null;
            }
            transform.localEulerAngles = start + axis * degrees;
        }
    }
}
