using Assets._Scripts.Entities.Cards;
using TMPro;
using uFrame.Kernel;
using UnityEngine.UI;

namespace Assets._Scripts.UI.YouGot
{
    public class YouGotCardView : uFrameComponent
    {
        public Image cardimage;
        public Image border;
        public TMP_Text count;

        public virtual void Setup(SingleChestCard card)
        {
            cardimage.sprite = card.card.Image;
            if (card.card.CardStyleItem != null)
            {
                border.sprite = card.card.CardStyleItem.Border;
            }
            count.text = (card.card is PlayCard ? "x" : "+") + card.Value;
            gameObject.SetActive(true);
        }
    }
}
