/*
 * Holds the image, count text and slider of a single legendary card, and passes each value
 * straight to its UI component.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.UI.ValueSlider;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ChestOpening {
    public class SimpleLegendaryCardViewCard : uFrame.Kernel.uFrameComponent {
        public Image cardimage;
        public TMP_Text count;
        public SliderView sliderview;

        public void setCount(string text) {
            count.text = text;
        }
        public void setImage(Sprite image) {
            cardimage.sprite = image;
        }

        public void setUpSlider(PlayCard card) {
            sliderview.Setup(card);
        }
    }
}
