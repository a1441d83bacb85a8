using Assets._Scripts.Entities.Cards;
using Assets._Scripts.UI.ValueSlider;
using I2.Loc;
using TMPro;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.ChestOpening {
    public class CardValueFieldView : uFrameComponent {
        public TMP_Text cardname;
        public TMP_Text rarity;
        public GameObject newcard;
        public SliderView sliderview;

        private SingleChestCard card;

        public void Setup(SingleChestCard card, ChestOpeningCardView view) {
            this.card = card;
            cardname.text = card.card.getName();
            var pcard = card.card as PlayCard;
            if (pcard != null) {
                rarity.text = ScriptLocalization.Get("Rarity/" + pcard.Rarity.ToString().ToLower());
                newcard.SetActive(pcard.Pcard == null);
                if (pcard.Pcard != null) {
                    sliderview.Setup(pcard);
                } else {
                    sliderview.SetupNewCard(pcard);
                }
            } else {
                rarity.text = "+" + card.Value;
                newcard.SetActive(false);
                sliderview.setSliderVisible(false);
            }
            gameObject.SetActive(false);
        }

        public void show() {
            gameObject.SetActive(true);
            var pcard = card.card as PlayCard;
            if (pcard != null) {
                sliderview.addToValue(pcard, card.Value);
            }
        }

        public void skip() {
            show();
        }

        public void hide() {
            gameObject.SetActive(false);
        }
    }
}
