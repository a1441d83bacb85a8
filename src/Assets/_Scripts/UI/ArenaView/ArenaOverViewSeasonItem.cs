/*
 * Reduces a season item to its icon: removes the Animator, hides each direct child, then shows the
 * icon scaled to 1.2 and sets its parent's height to 400.
 */
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.ArenaView
{
    public class ArenaOverViewSeasonItem : uFrameComponent
    {
        public RectTransform seasionicon;

        public void setOnlyIcon()
        {
            Destroy(GetComponent<Animator>());
            foreach (Transform child in transform)
            {
                child.gameObject.SetActive(false);
            }

            // Reactivated after the loop because the icon may be one of the hidden children.
            seasionicon.gameObject.SetActive(true);
            seasionicon.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            (seasionicon.parent.transform as RectTransform).sizeDelta = new Vector2((seasionicon.parent.transform as RectTransform).sizeDelta.x, 400);
        }
    }
}
