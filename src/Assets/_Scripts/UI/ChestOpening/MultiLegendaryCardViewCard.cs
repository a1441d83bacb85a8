/*
 * One side of the two-card choice: it shows a card's image, count and progress slider and wires
 * its button to the parent's choose callback. The parent calls these setters from setUpCard each
 * time a reward is shown.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.UI.ValueSlider;
using Assets._Scripts.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ChestOpening {
    public class MultiLegendaryCardViewCard : uFrame.Kernel.uFrameComponent {
        public Image cardimage;
        public TMP_Text count;
        public SliderView sliderview;
        public InvokeEventButton eventbutton;
        public void setCount(string text) {
            count.text = text;
        }
        public void setImage(Sprite image) {
            cardimage.sprite = image;
        }
        /// <summary>
        /// A PlayCard with a non-null Pcard goes through the slider's Setup; otherwise the slider's
        /// SetupNewCard path is used.
        /// </summary>
        public void setUpSlider(PlayCard card) {
            if (card.Pcard != null) {
                sliderview.Setup(card);
            } else {
                sliderview.SetupNewCard(card);
            }
        }

        private SingleChestCard currentcard;
        /// <summary>
        /// resetEvents drops the listener of an earlier reward, so one click fires one callback.
        /// The lambda reads currentcard at click time, so it reports the card most recently set
        /// here.
        /// </summary>
        public void setUpEventButton(SingleChestCard card, MultiLegendaryCardView.ChooseCard callback) {
            currentcard = card;
            eventbutton.resetEvents();
            eventbutton.events.AddListener(() => { callback(currentcard); });
        }

        public void hide() {
            this.gameObject.SetActive(false);
        }

        public void show() {
            this.gameObject.SetActive(true);
        }
    }
}
