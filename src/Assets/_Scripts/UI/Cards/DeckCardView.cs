using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.UI.ValueSlider;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.Cards
{
    [RequireComponent(typeof(OnClickScaler))]
    public class DeckCardView : uFrameComponent, IButton
    {
        public CardView cardview;
        public SliderView sliderview;

        public PlayCard card;

        public void Setup(PlayCard card, int playerarenaid)
        {
            this.card = card;
            cardview.Setup(card, playerarenaid);
            sliderview.Setup(card);
            gameObject.SetActive(true);
        }

        public void startAction()
        {
            Publish(new ClickOnDeckCard(this));
        }
    }
}
