/*
 * Shows a card's rarity mark with the sprite and color from its style item, turning on the color
 * swapper only for legendary cards.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Utils;
using uFrame.Kernel;
using UnityEngine.UI;

namespace Assets._Scripts.UI.Cards
{
    public class CardRarityView : uFrameComponent
    {
        public Image rarity;
        public SpriteColorSwapper colorswapper;

        public void Setup(CARD_RARITY cardrarity, CardStyleItem styleitem)
        {
            rarity.sprite = styleitem.Rarity;
            rarity.color = styleitem.Raritycolor;
            // The swapper is set in both branches, so a reused view doesn't keep it on after
            // showing a legendary card.
            if (cardrarity == CARD_RARITY.LEGENDARY)
            {
                colorswapper.enabled = true;
            }
            else
            {
                colorswapper.enabled = false;
            }

            setStatus(true);
        }

        public void setStatus(bool status)
        {
            gameObject.SetActive(status);
        }
    }
}
