/*
 * Shows one card in the arena overview, taking border and art from the card; a card without Pcard
 * is drawn with the shared gray material and its rarity mark is hidden.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Services.Utils;
using Assets._Scripts.UI.Cards;
using uFrame.Kernel;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ArenaView
{
    public class ArenaOverViewCardView : uFrameComponent
    {
        public Image cardimage;
        public CardRarityView cardRarityView;
        public Image border;

        public void Setup(PlayCard card, int playerarenaid)
        {
            border.sprite = card.CardStyleItem.Border;
            cardimage.sprite = card.Image;
            if (card.Pcard != null)
            {
                // Clearing the material removes a gray left by an earlier Setup when the view is
                // reused.
                cardimage.material = null;
                // The rarity view is optional, so both branches check it for null.
                if (cardRarityView != null)
                {
                    cardRarityView.Setup(card.Rarity, card.CardStyleItem);
                }
            }
            else
            {
                cardimage.material = MaterialService.Gray;
                if (cardRarityView != null)
                {
                    cardRarityView.setStatus(false);
                }
            }
            this.gameObject.SetActive(true);
        }
    }
}
