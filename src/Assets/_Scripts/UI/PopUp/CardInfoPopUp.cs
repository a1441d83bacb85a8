using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Cards.Attributes;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.UpgradeView;
using Assets._Scripts.Events.User;
using Assets._Scripts.UI.Cards;
using Assets._Scripts.UI.ValueSlider;
using I2.Loc;
using TMPro;

namespace Assets._Scripts.UI.PopUp
{
    public class CardInfoPopUp : PopUpPanel
    {
        public CardView cardview;
        public TMP_Text cardname;
        public TMP_Text rarity;
        public TMP_Text description;
        public SliderView sliderview;
        public CardAttributeItemView[] attributeviews;
        public InvokeEventButton upgradebutton;
        public InvokeEventButton sellbutton;

        public override void show(PlayCard card, PlayerService pservice)
        {
            cardview.Setup(card, pservice.getPlayerArena().getArenaId());
            cardname.text = card.getName();
            rarity.text = ScriptLocalization.Get("Rarity/" + card.Rarity.ToString().ToLower());
            description.text = card.getDescription();
            sliderview.Setup(card);

            List<ICardAttribute> attributes = card.Pcard != null ? card.Attributes.Where(x => x.isVisible).ToList() : new List<ICardAttribute>();
            for (int i = 0; i < attributeviews.Length; i++)
            {
                if (i < attributes.Count)
                {
                    attributeviews[i].Setup(attributes[i]);
                }
                else
                {
                    attributeviews[i].gameObject.SetActive(false);
                }
            }

            upgradebutton.gameObject.SetActive(card.canUpgrade());
            upgradebutton.resetEvents();
            upgradebutton.events.AddListener(() =>
            {
                hide();
                Publish(new SetupUpgradeCard(card));
            });

            sellbutton.gameObject.SetActive(card.isMaxLevel());
            sellbutton.resetEvents();
            sellbutton.events.AddListener(() =>
            {
                Publish(new SellMaxedCard(card));
            });

            open();
        }
    }
}
