using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Events.StrikeView;
using Assets._Scripts.UI.YouGot;

namespace Assets._Scripts.UI.StrikeView
{
    public class StrikeYouGotCardView : YouGotCardView
    {
        public InvokeEventButton strikebutton;

        public override void Setup(SingleChestCard card)
        {
            base.Setup(card);
            strikebutton.resetEvents();
            strikebutton.gameObject.SetActive(card.card is PlayCard);
            strikebutton.events.AddListener(() =>
            {
                Publish(new StrikeCard(card, this));
            });
        }
    }
}
