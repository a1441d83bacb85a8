/*
 * Displays one common-style reward card: its image, count text, rarity background colour, a glow
 * for rare or epic cards and a progress slider. It keeps no state of its own; the owning view
 * calls the setters.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.UI.ValueSlider;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
namespace Assets._Scripts.UI.ChestOpening {
    public class SimpleCommonCardViewCard : uFrame.Kernel.uFrameComponent {
        public Image cardimage;
        public Image rarityback;
        public GlowEffect effect_rare;
        public GlowEffect effect_epic;
        public TMP_Text count;
        public SliderView sliderview;

        public void setCount(string text) {
            count.text = text;
        }
        public void setImage(Sprite image) {
            cardimage.sprite = image;
        }

        public void setRarityColor(Color32 color) {
            rarityback.color = color;
        }

        /// <summary>
        /// Only RARE and EPIC have a glow. Other rarities leave both effects as they were, so a
        /// glow from an earlier card stays on unless disableEffect runs first.
        /// </summary>
        public void setEffect(CARD_RARITY rarity) {
            if (rarity == CARD_RARITY.RARE) {
                effect_rare.show(true);
            } else if (rarity == CARD_RARITY.EPIC) {
                effect_epic.show(true);
            }
        }
        public void disableEffect() {
            effect_rare.show(false);
            effect_epic.show(false);
        }

        public void setUpSlider(PlayCard card) {
            sliderview.Setup(card);
        }
    }
}
